/*
 * Holds one actor's combat and survival stats. fillStats sets the base values and the base attack
 * and defence dictionaries. RecalcActorStats rebuilds the current values from those bases,
 * optionally adding equipped items. Health, energy and temperature are live values that change
 * through UpdateSkillFromList, Heal, Damage and ChangeEnergyTick. Damage maps each attack to its
 * defence type, and isDead stays set until Heal or a reset. Every speed getter is scaled by
 * current energy.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ActorState
{
	/// <summary>
	/// Groups five integer amounts, which the constructor assigns in the order p, r, m, h, c.
	/// </summary>
	public struct Curse
	{
		public int Pioson;

		public int Radiation;

		public int Myst;

		public int Heat;

		public int Cold;

		public Curse(int p, int r, int m, int h, int c)
		{
			Pioson = p;
			Radiation = r;
			Myst = m;
			Heat = h;
			Cold = c;
		}
	}

	/// <summary>
	/// Base energy change per ChangeEnergyTick. It is negative, so each tick drains energy, and
	/// more so the further temperature drifts from mDefTemp.
	/// </summary>
	private float deltaEnergy = -0.0015f;

	/// <summary>
	/// Damage uses this map to find the defence type for each incoming attack. An attack type
	/// missing here makes the indexer throw KeyNotFoundException.
	/// </summary>
	private Dictionary<ATTACK_T, DEFEND_T> attToDefType = new Dictionary<ATTACK_T, DEFEND_T>
	{
		{
			ATTACK_T.ATT_PHIS,
			DEFEND_T.DEF_PHIS
		},
		{
			ATTACK_T.ATT_WEAPON,
			DEFEND_T.DEF_WEAPON
		},
		{
			ATTACK_T.ATT_MYST,
			DEFEND_T.DEF_MYST
		},
		{
			ATTACK_T.ATT_FIRE,
			DEFEND_T.DEF_FIRE
		},
		{
			ATTACK_T.ATT_COLD,
			DEFEND_T.DEF_COLD
		},
		{
			ATTACK_T.ATT_POISON,
			DEFEND_T.DEF_POISON
		},
		{
			ATTACK_T.ATT_RAD,
			DEFEND_T.DEF_RAD
		}
	};

	private ActorState.Curse mCurse;

	private bool isDead;

	/// <summary>
	/// The base values below are the maxima and defaults that RecalcActorStats restores from;
	/// fillStats overwrites most of them.
	/// </summary>
	private float mDefHealth = 1f;

	private float mDefEnergy = 1f;

	private float mDefTemp = 0.36f;

	private float mDefSpeed = 0.02f;

	private float mDefLucky;

	private float mDefSearchDist;

	private float mDefAgrDist = 0.06f;

	private float mDefAttDist = 0.02f;

	private float mDefAttReload = 0.5f;

	/// <summary>
	/// Base attack and defence entries. Only fillStats fills them, and recalculation starts from
	/// copies of them.
	/// </summary>
	private Dictionary<ATTACK_T, AttackData> attDef = new Dictionary<ATTACK_T, AttackData>();

	private Dictionary<DEFEND_T, DefendData> defDef = new Dictionary<DEFEND_T, DefendData>();

	/// <summary>
	/// Current entries: base plus item bonuses, rebuilt on every RecalcActorStats.
	/// </summary>
	private Dictionary<ATTACK_T, AttackData> att = new Dictionary<ATTACK_T, AttackData>();

	private Dictionary<DEFEND_T, DefendData> def = new Dictionary<DEFEND_T, DefendData>();

	private float mHealth;

	private float mEnergy;

	private float mTemp;

	private float mSpeedSerch;

	private float mSpeedWeap;

	private float mLucky;

	private float mSearchDist;

	private float mAgrDist;

	private float mAttDist;

	private float mAttReload = 0.5f;

	[SerializeField]
	private float respawnTimeout = 1.5f;

	[SerializeField]
	private float deadOutTime = 1f;

	public static Action OnHeal;

	public Action<float> OnPoisonAttack;

	public ActorState()
	{
	}

	public ActorState(List<ExtSkillData> exIn, List<AttackData> attIn, List<DefendData> defIn, float agrDist)
	{
		fillStats(exIn, attIn, defIn, agrDist);
	}

	/// <summary>
	/// Sets attack range and reload to the largest aDist and aReload among current attacks. Both
	/// start at zero, so an empty att leaves them at 0 until the caller's 0.65 reload floor.
	/// </summary>
	private void updateAttDefFromSkills()
	{
		mAttDist = 0f;
		mAttReload = 0f;
		foreach (KeyValuePair<ATTACK_T, AttackData> item in att)
		{
			if (mAttDist < item.Value.aDist)
			{
				mAttDist = item.Value.aDist;
			}
			if (mAttReload < item.Value.aReload)
			{
				mAttReload = item.Value.aReload;
			}
		}
	}

	/// <summary>
	/// Walks seven body slots and skips empty ones. Each equipped item's extra skills add to speed,
	/// luck or search distance. Its attack and defence entries merge into att and def by type.
	/// Range and reload only rise from the defaults RecalcActorStats set. An item type absent from
	/// FabricItems.itemInfoFromKey throws.
	/// </summary>
	private void updateInventorySkillToState()
	{
		List<INVENTORY_T> bodySlots = new List<INVENTORY_T>
		{
			INVENTORY_T.INV_BODY_HEAD,
			INVENTORY_T.INV_BODY_UP,
			INVENTORY_T.INV_BODY_DOWN,
			INVENTORY_T.INV_BODY_FOOT,
			INVENTORY_T.INV_BODY_HANDWEAP,
			INVENTORY_T.INV_BODY_HANDDET,
			INVENTORY_T.INV_BODY_NECK
		};
		PlayerStateManager playerStateManager = GameInstanceManager.giInstance.GetPlayerStateManager();
		SaveInvCell cell = default(SaveInvCell);
		// Restarts from the base dictionaries, so bonuses are added onto base values rather than
		// onto earlier bonuses.
		att = new Dictionary<ATTACK_T, AttackData>(attDef);
		def = new Dictionary<DEFEND_T, DefendData>(defDef);
		foreach (INVENTORY_T slot in bodySlots)
		{
			if (!playerStateManager.GetInventoryCell(slot, 0, -1, ref cell))
			{
				continue;
			}
			ItemModel itemModel = FabricItems.itemInfoFromKey[cell.itemType];
			foreach (ExtSkillData iExtSkill in itemModel.iExtSkills)
			{
				// Speed from the weapon hand raises only weapon speed, and from the detector hand
				// only search speed. Any other slot raises both.
				if (iExtSkill.mType == EXTSKILL_T.EXT_SPEED)
				{
					if (slot == INVENTORY_T.INV_BODY_HANDWEAP)
					{
						mSpeedWeap += iExtSkill.mVal;
					}
					else if (slot == INVENTORY_T.INV_BODY_HANDDET)
					{
						mSpeedSerch += iExtSkill.mVal;
					}
					else
					{
						mSpeedSerch += iExtSkill.mVal;
						mSpeedWeap += iExtSkill.mVal;
					}
				}
				else if (iExtSkill.mType == EXTSKILL_T.EXT_LUCKY)
				{
					mLucky += iExtSkill.mVal;
				}
				else if (iExtSkill.mType == EXTSKILL_T.EXT_SDIST)
				{
					mSearchDist += iExtSkill.mVal;
				}
				else
				{
					UnityEngine.Debug.LogError(" no det skill type: " + iExtSkill.mType);
				}
			}
			foreach (AttackData iAttSkill in itemModel.iAttSkills)
			{
				// An existing type keeps its own range and reload and only sums power: base fire
				// 0.1 plus item fire 0.05 gives 0.15. Actor-wide range and reload still take the
				// maximum.
				if (att.TryGetValue(iAttSkill.aType, out var value))
				{
					value.aPower += iAttSkill.aPower;
					if (mAttDist < iAttSkill.aDist)
					{
						mAttDist = iAttSkill.aDist;
					}
					if (mAttReload < iAttSkill.aReload)
					{
						mAttReload = iAttSkill.aReload;
					}
					att[iAttSkill.aType] = value;
					continue;
				}
				att.Add(iAttSkill.aType, iAttSkill);
				if (mAttDist < iAttSkill.aDist)
				{
					mAttDist = iAttSkill.aDist;
				}
				if (mAttReload < iAttSkill.aReload)
				{
					mAttReload = iAttSkill.aReload;
				}
			}
			foreach (DefendData iDefSkill in itemModel.iDefSkills)
			{
				if (def.TryGetValue(iDefSkill.dType, out var value))
				{
					value.dVal += iDefSkill.dVal;
					def[iDefSkill.dType] = value;
				}
				else
				{
					def.Add(iDefSkill.dType, iDefSkill);
				}
			}
		}
	}

	/// <summary>
	/// With reset, health, energy and temperature return to base and death is cleared. Without it
	/// those live values carry over. Derived stats are always rebuilt, either from inventory or
	/// from the att entries alone. The final floor raises a reload of 0.5 to 0.65.
	/// </summary>
	public void RecalcActorStats(bool reset, bool useInventory = true)
	{
		if (reset)
		{
			mHealth = mDefHealth;
			mEnergy = mDefEnergy;
			mTemp = mDefTemp;
			isDead = false;
		}
		mSpeedWeap = mDefSpeed;
		mSpeedSerch = mDefSpeed;
		mLucky = mDefLucky;
		mSearchDist = mDefSearchDist;
		mAgrDist = mDefAgrDist;
		mAttDist = mDefAttDist;
		mAttReload = mDefAttReload;
		att = new Dictionary<ATTACK_T, AttackData>(attDef);
		def = new Dictionary<DEFEND_T, DefendData>(defDef);
		if (useInventory)
		{
			updateInventorySkillToState();
		}
		else
		{
			updateAttDefFromSkills();
		}
		mAttReload = Mathf.Max(mAttReload, 0.65f);
	}

	public float GetSearchDistance()
	{
		return mSearchDist;
	}

	public float GetAgrDistance()
	{
		return mAgrDist;
	}

	/// <summary>
	/// Applies consumable effects in order. Heal and energy are capped at their base maxima: health
	/// 0.8 plus 0.5 with max 1 gives 1. Fire adds to temperature, and cold subtracts. A null list
	/// does nothing, and the result is always true.
	/// </summary>
	public bool UpdateSkillFromList(List<ExtSkillData> exIn)
	{
		if (exIn != null)
		{
			string skillLog = string.Empty;
			foreach (ExtSkillData item in exIn)
			{
				skillLog = skillLog + "  " + item.mType + " : " + item.mVal + " \n";
				switch (item.mType)
				{
				case EXTSKILL_T.EXT_HEAL:
					mHealth = Mathf.Min(mHealth + item.mVal, mDefHealth);
					if (OnHeal != null)
					{
						OnHeal();
					}
					break;
				case EXTSKILL_T.EXT_ENERGY:
					mEnergy = Mathf.Min(mEnergy + item.mVal, mDefEnergy);
					break;
				case EXTSKILL_T.EXT_FIRE:
					mTemp += item.mVal;
					break;
				case EXTSKILL_T.EXT_COLD:
					mTemp -= item.mVal;
					break;
				default:
					UnityEngine.Debug.Log("Error cast init value");
					break;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// Reports current values in the form fillStats accepts, with speed as the average of weapon
	/// and search speed. Heal and energy are current values, not maxima.
	/// </summary>
	public bool GetAllStat(ref Dictionary<EXTSKILL_T, ExtSkillData> e, ref Dictionary<ATTACK_T, AttackData> a, ref Dictionary<DEFEND_T, DefendData> d)
	{
		e = new Dictionary<EXTSKILL_T, ExtSkillData>
		{
			{
				EXTSKILL_T.EXT_HEAL,
				new ExtSkillData(EXTSKILL_T.EXT_HEAL, mHealth)
			},
			{
				EXTSKILL_T.EXT_ENERGY,
				new ExtSkillData(EXTSKILL_T.EXT_ENERGY, mEnergy)
			},
			{
				EXTSKILL_T.EXT_SPEED,
				new ExtSkillData(EXTSKILL_T.EXT_SPEED, (mSpeedWeap + mSpeedSerch) / 2f)
			},
			{
				EXTSKILL_T.EXT_LUCKY,
				new ExtSkillData(EXTSKILL_T.EXT_LUCKY, mLucky)
			},
			{
				EXTSKILL_T.EXT_SDIST,
				new ExtSkillData(EXTSKILL_T.EXT_SDIST, mSearchDist)
			}
		};
		a = new Dictionary<ATTACK_T, AttackData>(att);
		d = new Dictionary<DEFEND_T, DefendData>(def);
		return true;
	}

	public List<AttackData> ActorAttacks()
	{
		return new List<AttackData>(att.Values);
	}

	public bool ActorIsDead()
	{
		return isDead;
	}

	/// <summary>
	/// Multiplies by 1 - 0.25 × (1 - mEnergy), using the field. Energy 1 gives full speed, 0.6
	/// gives 90%, and 0 gives 75%.
	/// </summary>
	private float speedWithEnergy(float sp, float en = 1f)
	{
		float maxSlowdown = 0.25f;
		float t = 1f - maxSlowdown * (1f - mEnergy);
		return sp * t;
	}

	public float ActorSpeed()
	{
		return speedWithEnergy((mSpeedWeap + mSpeedSerch) / 2f, mEnergy);
	}

	public float ActorSpeedSerc()
	{
		return speedWithEnergy(mSpeedSerch, mEnergy);
	}

	public float ActorSpeedWeap()
	{
		return speedWithEnergy(mSpeedWeap, mEnergy);
	}

	public float GetAttackReload()
	{
		return mAttReload;
	}

	public float GetLucky()
	{
		UnityEngine.Debug.Log("Lucky : " + mLucky);
		return mLucky;
	}

	public float GetAttackDist()
	{
		return mAttDist;
	}

	/// <summary>
	/// The percent divides by the base maximum, so a zero mDefHealth yields infinity or NaN.
	/// </summary>
	public void GetActroHealth(ref float HealthVal, ref float HealthPercent)
	{
		HealthVal = mHealth;
		HealthPercent = mHealth / mDefHealth;
	}

	public void GetActroEnergy(ref float EnergyVal, ref float EnergyPercent)
	{
		EnergyVal = mEnergy;
		EnergyPercent = mEnergy / mDefEnergy;
	}

	/// <summary>
	/// The factor is 1 + 0.1 × max(10, |mDefTemp - mTemp|), never below 2. At base temperature a
	/// tick changes energy by -0.003; a gap of 20 gives -0.0045. The result is clamped to [0,
	/// mDefEnergy].
	/// </summary>
	public void ChangeEnergyTick()
	{
		float b = deltaEnergy + deltaEnergy * 0.1f * Mathf.Max(10f, Mathf.Abs(mDefTemp - mTemp));
		mEnergy = Mathf.Min(mDefEnergy, Mathf.Max(0f, mEnergy + b));
	}

	/// <summary>
	/// Unlike EXT_HEAL, this adds without a cap at mDefHealth, and it always clears death.
	/// </summary>
	public void Heal(float value)
	{
		mHealth += value;
		isDead = false;
	}

	/// <summary>
	/// For each attack, the matching defence scales power by 1 - min(1, dVal). Defended fire and
	/// cold change only temperature and deal no health damage. With no defence, every type,
	/// including fire and cold, deals full power. Poison is halved, and the handler gets the halved
	/// amount before the difficulty multiplier. Example: physical 0.3 against defence 0.5 gives
	/// 0.15, plus undefended poison 0.2 gives 0.1, for decHealth 25.
	/// </summary>
	public bool Damage(List<AttackData> attacks, ref int decHealth, bool hasMultiplier = false)
	{
		float totalDamage = 0f;
		string damageLog = "  Demege   ";
		foreach (AttackData attack in attacks)
		{
			damageLog = damageLog + attack.aType + " : " + attack.aPower + " \n";
			float damage = 0f;
			DEFEND_T key = attToDefType[attack.aType];
			if (def.TryGetValue(key, out var value))
			{
				switch (attack.aType)
				{
				case ATTACK_T.ATT_FIRE:
					mTemp += attack.aPower * (1f - Mathf.Min(1f, value.dVal));
					break;
				case ATTACK_T.ATT_COLD:
					mTemp -= attack.aPower * (1f - Mathf.Min(1f, value.dVal));
					break;
				default:
					damage = attack.aPower * (1f - Mathf.Min(1f, value.dVal));
					break;
				}
			}
			else
			{
				damage = attack.aPower;
			}
			if (attack.aType == ATTACK_T.ATT_POISON)
			{
				damage /= 2f;
				UnityEngine.Debug.Log("Poison attack");
				if (OnPoisonAttack != null)
				{
					OnPoisonAttack(damage);
				}
			}
			if (hasMultiplier)
			{
				damage *= DifficultyManager.instance.GetAttackMultiplierForCurrentMap();
			}
			totalDamage += damage;
		}
		decHealth = Mathf.RoundToInt(totalDamage * 100f);
		mHealth = Mathf.Max(0f, mHealth - totalDamage);
		if (mHealth <= 0f)
		{
			isDead = true;
		}
		// This stays true on later calls once set, even when total damage is zero.
		return isDead;
	}

	/// <summary>
	/// Copies through GetAllStat, so the other actor's current health and energy become this
	/// actor's base maxima too. Health 0.4 of 1 gives a clone with maximum 0.4.
	/// </summary>
	public void Clone(ActorState other)
	{
		Dictionary<ATTACK_T, AttackData> a = new Dictionary<ATTACK_T, AttackData>();
		Dictionary<DEFEND_T, DefendData> d = new Dictionary<DEFEND_T, DefendData>();
		Dictionary<EXTSKILL_T, ExtSkillData> exIn = new Dictionary<EXTSKILL_T, ExtSkillData>();
		other.GetAllStat(ref exIn, ref a, ref d);
		fillStats(new List<ExtSkillData>(exIn.Values), new List<AttackData>(a.Values), new List<DefendData>(d.Values), other.GetAgrDistance());
	}

	/// <summary>
	/// Skills absent from exIn keep their previous base and current values. A repeated attack or
	/// defence type makes Add throw.
	/// </summary>
	private void fillStats(List<ExtSkillData> exIn, List<AttackData> attIn, List<DefendData> defIn, float agrDist)
	{
		if (exIn != null)
		{
			foreach (ExtSkillData item in exIn)
			{
				switch (item.mType)
				{
				case EXTSKILL_T.EXT_HEAL:
					mDefHealth = item.mVal;
					mHealth = item.mVal;
					break;
				case EXTSKILL_T.EXT_ENERGY:
					mDefEnergy = item.mVal;
					mEnergy = item.mVal;
					break;
				case EXTSKILL_T.EXT_SPEED:
					mDefSpeed = item.mVal;
					mSpeedWeap = item.mVal;
					mSpeedSerch = item.mVal;
					break;
				case EXTSKILL_T.EXT_LUCKY:
					mDefLucky = item.mVal;
					mLucky = item.mVal;
					break;
				case EXTSKILL_T.EXT_SDIST:
					mDefSearchDist = item.mVal;
					mSearchDist = item.mVal;
					break;
				default:
					UnityEngine.Debug.Log("Error cast init value");
					break;
				}
			}
		}
		att.Clear();
		attDef.Clear();
		mAttDist = 0f;
		// Reload starts at 0.5 and only rises with attack reloads. mDefAttDist and mDefAttReload
		// are untouched, so RecalcActorStats later takes those from the mDef fields or from att.
		mAttReload = 0.5f;
		if (attIn != null)
		{
			foreach (AttackData attack in attIn)
			{
				att.Add(attack.aType, attack);
				attDef.Add(attack.aType, attack);
				if (mAttDist < attack.aDist)
				{
					mAttDist = attack.aDist;
				}
				if (mAttReload < attack.aReload)
				{
					mAttReload = attack.aReload;
				}
			}
		}
		def.Clear();
		defDef.Clear();
		if (defIn != null)
		{
			foreach (DefendData defence in defIn)
			{
				def.Add(defence.dType, defence);
				defDef.Add(defence.dType, defence);
			}
		}
		// Temperature returns to its base, and aggro distance sets both its current and base
		// value.
		mTemp = mDefTemp;
		mAgrDist = agrDist;
		mDefAgrDist = agrDist;
	}

	/// <summary>
	/// The new modifier hides object.ToString, so a call through an object reference uses the
	/// default text instead.
	/// </summary>
	public new string ToString()
	{
		return $"mHealth {mHealth}, mEnergy {mEnergy}, mTemp {mTemp}, mSpeedSerch {mSpeedSerch}, mSpeedWeap {mSpeedWeap}, mLucky {mLucky}"
			+ $" mSearchDist {mSearchDist}, mAgrDist {mAgrDist}, mAttDist {mAttDist}, mAttReload {mAttReload}";
	}
}
