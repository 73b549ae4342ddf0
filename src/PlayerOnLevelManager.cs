/*
 * Runs the player's side of a level: it switches between search, battle and dead modes, and for
 * each mode sets which detector is active, which meshes are shown and how fast the character
 * moves, then pushes health, energy, enemy and dig-range values to the level UI. Update runs a
 * one-second tick that wears down items, applies ground damage and energy change, and refreshes
 * the bars. Between ticks it paces the detector sound by how close the current underground item
 * is. Detectors and enemies call in through StayItem, SetEnemyAsTarget, OnDamage and OnAttackHit.
 * Pickups add to a level-only diamond count that reaches the player state only when OnGameOver
 * runs without a death. Awake must run before Start, because Start relies on the player state, UI
 * and ground manager that Awake finds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlayerOnLevelManager : MonoBehaviour {
	/// <summary>
	/// Modes handled by SetPlayerState; CHAR_UNK and CHAR_DEAD both turn off the item and aim
	/// detectors and show no hand or weapon mesh.
	/// </summary>
	public enum CHAR_MODE_T {
		CHAR_UNK = 0,
		CHAR_SEARCH,
		CHAR_BATTLE,
		CHAR_DEAD,
	};

	public static System.Action OnAllArtefactsCollected = null;

	[SerializeField] GameObject demagePref;

	[SerializeField] CharacterWaveManager charWave;
	/// <summary>
	/// detectTimeCompare is the gap in seconds between detector pings; StayItem recomputes it as
	/// Lerp(detectTimeMin, detectTimeMax, distPercentToItem), so with the defaults and a closeness
	/// of 0.5 it becomes 0.55.
	/// </summary>
	[SerializeField] float detectTimeCompare = 1.5f, detectTimeMin = 0.1f, detectTimeMax = 1.0f;
	[SerializeField] float detectTimeDelta;

	/// <summary>
	/// Closeness to the current underground item, from 0 to 1, set in StayItem; above 0.5 it
	/// enables digging and picks the near ping sound.
	/// </summary>
	float distPercentToItem = 0f;

	ActorMeshManager mMeshManager;
	[SerializeField] PlayLevelUIManager mUIManager;
	[SerializeField] GroundManager mGroundManager;
	[SerializeField] ExThirdPersonUserControl character = null;
	[SerializeField] CharacterItemDetector mItemDetector = null;
	[SerializeField] CharacterTargetDetector mAimDetector = null;
	[SerializeField] EnemyMovement mEnemyTarget = null;
	[SerializeField] UndergroundItem mUnGrItem = null;

	[SerializeField] Text infoLog;
	[SerializeField] bool isSlowMoveOnDetect = true;
	[SerializeField] float speedUppp = 10.0f;
	[SerializeField] float minDistToUppp = 0.5f;
	[SerializeField] float maxDetDist = 1f;
	[SerializeField] Vector3 bDet, bItem;

	[SerializeField] bool isAutoPickUp = false;
	[SerializeField] float rangeVal = 0.0f;

	[SerializeField] PlayerOnLevelManager.CHAR_MODE_T mMode = PlayerOnLevelManager.CHAR_MODE_T.CHAR_SEARCH;

	/// <summary>
	/// One attack entry that is applied on every poison tick through OnDamage, so poison shows
	/// damage numbers and can kill.
	/// </summary>
	List<AttackData> poisonAfterAttack = new List<AttackData>() { new AttackData(ATTACK_T.ATT_PHIS, 0.01f, 200f, 1f) };
	WaitForSeconds poisonAttackReloadTime = new WaitForSeconds(1f);

	[SerializeField] AudioClip audioGameOver;
	[SerializeField] AudioClip
		audioPickUp,
		audioDetect,
		audioDetectNear;
	[SerializeField] private AudioSource audioPlayer = null;

	GameInstanceManager gm;
	internal PlayerStateManager playerStateManager;
	/// <summary>
	/// While this is not above zero, Update calls character.OffAttack on every frame.
	/// </summary>
	float delyaAttack = 0.0f;

	public int totalTimer = 0;
	/// <summary>
	/// Accumulates frame time and is drained in one-second steps, so a leftover fraction carries
	/// into the next tick.
	/// </summary>
	float dx = 0f;
	/// <summary>
	/// When true, damage that the player state reports as lethal does not trigger OnDead.
	/// </summary>
	public bool isAlmostDead = false;

	public bool IsDead() {
		return mMode == PlayerOnLevelManager.CHAR_MODE_T.CHAR_DEAD;
	}

	public void OnAgrFrom(EnemyMovement enemy) {
		GameInstanceManager.giInstance.GetAudioManager().SetAgr(true);
	}

	/// <summary>
	/// Acts only when the reported enemy is the current target; passing null while there is no
	/// target hides the enemy bar, and a target that has died is dropped.
	/// </summary>
	public void OnUpdateEnemyState(EnemyMovement enemy) {
		if (enemy == mEnemyTarget) {
			if (enemy != null) {
				float v = 0f, m = 0f;
				mEnemyTarget.GetEnemyHealth(ref v, ref m);
				mUIManager.SetEnemyHealth(m, v * 100f, true);
				mUIManager.SetEnemyName(enemy.EnemyName);
				if (enemy.IsDead()) {
					SetEnemyAsTarget(null);
				}
			} else {
				mUIManager.SetEnemyHealth(0f, 0f, false);
			}
		}
	}

	Transform _cameraTransform = null;

	/// <summary>
	/// The Unity null check also treats a destroyed transform as missing, so the "CameraArm" object
	/// is looked up again after it is gone.
	/// </summary>
	Transform cameraTransform {
		get {
			if (!_cameraTransform) {
				_cameraTransform = GameObject.Find ("CameraArm").transform;
			}

			return _cameraTransform;
		}

		set {
			_cameraTransform = value;
		}
	}

	/// <summary>
	/// Runs the overridable local hook before reporting the kill to the player state.
	/// </summary>
	public void OnDeadEventFromEnemy(ENEMY_T e) {
		localKillEnemy(e);
		playerStateManager.ReportKillOnMap (e);
	}

	protected virtual void localKillEnemy(ENEMY_T eT) {
	}

	/// <summary>
	/// Damage lands only if the target is alive, closer than the attack distance times 100, and the
	/// player stands inside the level square.
	/// </summary>
	public void OnAttackHit() {
		mMeshManager.ShowWeaponFx();
		if (mEnemyTarget != null && !mEnemyTarget.IsDead()) {
			float dist = Vector3.Distance(mEnemyTarget.transform.position, transform.position);
			if (dist < playerStateManager.actorPlayerState.GetAttackDist() * 100f) {
				if (PlayerIsInsideLocation()) {
					mEnemyTarget.OnDemage (playerStateManager.actorPlayerState.ActorAttacks (), transform.position);
				} else {
					print ("Outside location with position " + transform.position);
				}
			}
		}
		// Hit target on attack
	}

	/// <summary>
	/// Inclusive square of ±24 on x and z; height is ignored.
	/// </summary>
	bool PlayerIsInsideLocation() {
		
		Vector3 pos = transform.position;
		return pos.x <= 24f && pos.x >= -24f && pos.z <= 24f && pos.z >= -24f;

	}

	/// <summary>
	/// The player state's Damage returns true on a lethal hit and writes the shown amount into val.
	/// A damage number is then spawned at the camera arm's origin, pointing from the player toward
	/// the source.
	/// </summary>
	public void OnDamage(List<AttackData> att, Vector3 fromPoint) {
		if (playerStateManager != null) {
			if (!IsDead ()) {
				int val = 0;
				if (playerStateManager.actorPlayerState.Damage (att, ref val, true) && !isAlmostDead) {
					OnDead ();
				} 

				GameObject aGO = GameObject.Instantiate (demagePref, transform.position, Quaternion.identity);
				if (aGO != null) {
					aGO.transform.parent = cameraTransform;
					aGO.transform.localRotation = Quaternion.Euler (0f, 0f, 0f);
					aGO.transform.localPosition = Vector3.zero;
					DemageValueManager dm = aGO.GetComponent<DemageValueManager> ();
					dm.Setup (val, new Color (1f, 0.3f, 0.2f), Vector3.Normalize (fromPoint - transform.position));
				}

				UpdateValRange ();
			}
		} else {
			Debug.Log ("Error");
		}
	}

    /// <summary>
    /// The damage value times 100 sets the tick count, and the float loop rounds any fraction up:
    /// 0.025 gives 2.5, so i runs 0, 1 and 2, which is three ticks a second apart.
    /// </summary>
    void OnPoisonAttack(float damage) {
        StartCoroutine(PoisonAttackCoroutine(damage * 100));
    }

    IEnumerator PoisonAttackCoroutine(float damage) {
        for (int i = 0; i < damage; i++) {
            Debug.Log("Poison after attack");
            OnDamage(poisonAfterAttack, Vector3.zero);
            yield return poisonAttackReloadTime;
        }
    }

    /// <summary>
    /// After entering dead mode, the game-over call is delayed by two seconds; it passes true, so
    /// the level's diamonds are not transferred.
    /// </summary>
    protected virtual void OnDead () {
		SetPlayerState (CHAR_MODE_T.CHAR_DEAD);
		StartCoroutine (onWaitToOver ());
		GameInstanceManager.giInstance.GetAudioManager().SetDie(true);
		character.Dead (true);
		ReviveAdsPanel.cantRevive = false;
		character.Attack (false, null);
	}

	IEnumerator onWaitToOver() {
		yield return new WaitForSeconds (2f);
		OnGameOver (true);
	}

	/// <summary>
	/// On a living exit, tempDiamonds is zeroed after the transfer so a repeated call adds nothing
	/// more.
	/// </summary>
	public void OnGameOver(bool playerIsDead = false) {
		if (!playerIsDead) {
			playerStateManager.TransferDiamonds (tempDiamonds);
			tempDiamonds = 0;
			playerStateManager.OnMapExit ();
		}
		mGroundManager.OnGameOver ();
	}

	int tempDiamonds = 0;

	/// <summary>
	/// Static copy of the item closeness for other readers; Update sets it to zero when there is
	/// neither an item nor a target.
	/// </summary>
	public static float closeToItem = 0f;

	public void OnShowExitWindow(bool allArtefactsCollected = false) {
		mUIManager.OnShowOut (tempDiamonds, mGroundManager.PickupBonus (), mGroundManager.TotalBonus (), allArtefactsCollected);
	}
	// Use this for initialization
	void Awake () {
		gm = GameInstanceManager.giInstance;
		playerStateManager = gm.GetPlayerStateManager ();
		playerStateManager.actorPlayerState.RecalcActorStats (true);
		// Paired with the unsubscribe in OnDestroy.
		playerStateManager.actorPlayerState.OnPoisonAttack += OnPoisonAttack;
		mMeshManager = GetComponent<ActorMeshManager> ();

		if (playerStateManager == null) {
			Debug.Log ("Error init");
		}
		// These lookups replace any inspector values with components found on this object and its
		// children.
		mUIManager = GetComponent<PlayLevelUIManager> ();
		if (mUIManager != null) {
			mUIManager.SetPlayerMan (this);
		} else {
			Debug.LogError ("Error init");
		}
		character = GetComponent<ExThirdPersonUserControl> ();
		mItemDetector = GetComponentInChildren<CharacterItemDetector> ();
		mAimDetector = GetComponentInChildren<CharacterTargetDetector> ();

		// The leading slash makes Transform.Find search from the scene root rather than below this
		// object.
		Transform borderGO = this.transform.Find("/LevelBorder");
		if (borderGO != null) {
			mGroundManager = borderGO.GetComponent<GroundManager> ();
		} else {
			Debug.LogError ("Error init");
		}

	}

	/// <summary>
	/// SetPlayerState already stores the mode; the extra step refreshes either the range bars or
	/// the enemy bar.
	/// </summary>
	public void SetPlayerMode(PlayerOnLevelManager.CHAR_MODE_T mode) {
		mMode = mode;
		SetPlayerState (mode);
		if (mMode == CHAR_MODE_T.CHAR_SEARCH) {
			UpdateValRange ();
		} else if (mMode == CHAR_MODE_T.CHAR_BATTLE) {
			OnUpdateEnemyState (mEnemyTarget);
		}
	}

	public void OnCloseCharPanel() {
		// Reapplies the current mode so inventory changes made in the panel show on the mesh,
		// speed and buttons.
		SetPlayerState (mMode);
		OnUpdateEnemyState (mEnemyTarget);
	}

	/// <summary>
	/// Flips only between search and battle; in dead or unknown mode it does nothing.
	/// </summary>
	public void TogglePlayerMode() {
		if (mMode == CHAR_MODE_T.CHAR_SEARCH) {
			SetPlayerState (CHAR_MODE_T.CHAR_BATTLE);
			OnUpdateEnemyState (mEnemyTarget);
		} else if (mMode == CHAR_MODE_T.CHAR_BATTLE) {
			SetPlayerState (CHAR_MODE_T.CHAR_SEARCH);
			UpdateValRange ();
		}
	}

	// Use this for initialization
	void Start () {
		// Clears the aggro and death music flags.
		GameInstanceManager.giInstance.GetAudioManager().SetAgr(false);
		GameInstanceManager.giInstance.GetAudioManager().SetDie(false);
		audioPlayer.volume = GameInstanceManager.giInstance.GetAudioManager().GetSoundFxVolume();
		SetupPlayerData ();
		SetPlayerState (mMode);
		UpdateValRange ();
		// Deferred by 0.3 seconds before the first coin display.
		Invoke("showInfo", 0.3f);
	}

	/// <summary>
	/// When every bonus on a non-empty map has been picked up, this adds the all-items bonus, opens
	/// the exit window and raises difficulty; pickups call this again.
	/// </summary>
	void showInfo() {
		mUIManager.ShowCoinsAndCount (tempDiamonds, mGroundManager.PickupBonus (), mGroundManager.TotalBonus ());
		if (mGroundManager.PickupBonus () == mGroundManager.TotalBonus () && mGroundManager.TotalBonus () != 0) {
			tempDiamonds += DifficultyManager.instance.GetMapBonusForAllItems();
			print ("We got everything!!");
			OnShowExitWindow(true);
			DifficultyManager.instance.LevelUp ();
		}
	}

	protected virtual void localUseInv() {
		if (playerStateManager.IfCanUseToAplay (INVENTORY_T.INV_BODY_USE, 0, -1)) {
			SetPlayerState (mMode);
			OnUpdateEnemyState (mEnemyTarget);
		}
	}

	public void UseInventory() {
		localUseInv ();
	}

	/// <summary>
	/// Stat speeds are scaled by 100; dead mode stops movement.
	/// </summary>
	void updateSpeedToController() {
		if (mMode == CHAR_MODE_T.CHAR_SEARCH) {
			character.SetSpeedMult (playerStateManager.actorPlayerState.ActorSpeedSerc () * 100f);
		} else {
			if (mMode == CHAR_MODE_T.CHAR_DEAD) {
				character.SetSpeedMult (0f);
			} else {
				character.SetSpeedMult (playerStateManager.actorPlayerState.ActorSpeedWeap () * 100f);
			}
		}
	}

	/// <summary>
	/// The search-mode flag tells the player state which items to wear. A true result means
	/// something changed, so stats and the mode are reapplied. isRepl drives the UI alert.
	/// </summary>
	void updateItemDestroy() {
		bool isRepl = false;
		if (playerStateManager.DestroyTackt (mMode == CHAR_MODE_T.CHAR_SEARCH, out isRepl)) {
			playerStateManager.actorPlayerState.RecalcActorStats (false);
			SetPlayerState (mMode);
		}

		mUIManager.SetAlertDestroyItem (isRepl);

		OnUpdateEnemyState (mEnemyTarget);
	}

	/// <summary>
	/// The return value of Damage is ignored, so ground damage here never calls OnDead.
	/// </summary>
	void updatePlayerDemageFromEnv() {
		if (!IsDead ()) {
			List<AttackData> allHurt = new List<AttackData> ();
			mGroundManager.GroundAttack (ref allHurt);
			int val = 0;
			playerStateManager.actorPlayerState.Damage (allHurt, ref val, false);
			playerStateManager.actorPlayerState.ChangeEnergyTick ();
			updateSpeedToController ();
		}
	}
	// Update is called once per frame
	void Update () {
		// Example: frames of 0.4 s give 0.4, 0.8 and then 1.2, which fires a tick and leaves 0.2.
		dx += Time.deltaTime;
		if (delyaAttack > 0f) {
			delyaAttack -= Time.deltaTime;
		} else {
			character.OffAttack ();
		}
		detectTimeDelta += Time.deltaTime;
		if (dx >= 1f) {
			updateItemDestroy ();
			updatePlayerDemageFromEnv ();
			dx -= 1.0f;
			totalTimer++;
			UpdateValRange ();
		}

		// An item still buried gets paced pings; an item already up is cleared; otherwise a dead
		// enemy target is dropped.
		if (mUnGrItem != null && !mUnGrItem.isUp) {
			if (detectTimeDelta > detectTimeCompare) {
				detectTimeDelta = 0f;
				audioPlayer.Stop ();
				charWave.Setup ();
				if (distPercentToItem > 0.5) {
					audioPlayer.PlayOneShot(audioDetectNear);
				} else {
					audioPlayer.PlayOneShot(audioDetect);
				}
			}

			UpdateValRange ();
			closeToItem = distPercentToItem;
		} else if (mUnGrItem != null) {
			resetMaining ();
		} else if (mEnemyTarget != null) {
			if (mEnemyTarget.IsDead ()) {
				SetEnemyAsTarget (null); // Reset enemy Target on dead
			}
		} else {
			closeToItem = 0f;
		}
	}

	/// <summary>
	/// In the else branch enemy is null, so the enemy bar is hidden.
	/// </summary>
	public void SetEnemyAsTarget(EnemyMovement enemy) {
		if (mEnemyTarget != null && mEnemyTarget.IsDead ()) {
			mEnemyTarget = null;
		}
		mEnemyTarget = enemy;
		if (mEnemyTarget != null) {
			OnUpdateEnemyState (mEnemyTarget);
			mUIManager.SetEnemyName (enemy.EnemyName);
		} else {
			mUIManager.SetEnemyHealth (0f, 0f, enemy != null);
		}
	}

	/// <summary>
	/// Closeness is max(0, 1 - 2·dist / range), with range equal to the search distance times 100.
	/// A range of 4 at distance 1 gives 0.5, and from distance 2 on it is 0, so digging needs dist
	/// below a quarter of the range.
	/// </summary>
	public void StayItem(UndergroundItem other, Vector3 posDetector) {
		if (mUnGrItem != other) {
			mUnGrItem = other;
			updateFpsController ();
			UpdateValRange ();
		}
		if (mUnGrItem != null) {
			Vector2 poses = new Vector2(other.transform.position.x, other.transform.position.z);
			float dist = Vector2.Distance ((Vector2)posDetector, poses);
			distPercentToItem = 0f;
			if (playerStateManager.actorPlayerState.GetSearchDistance () * 100f > 0f) {
				distPercentToItem = Mathf.Max (0f, 1f - ((dist * 2) / (playerStateManager.actorPlayerState.GetSearchDistance () * 100f)));
			}
			detectTimeCompare = Mathf.Lerp (detectTimeMin, detectTimeMax, distPercentToItem);
		}
	}

	private bool isAttacking = false;

	/// <summary>
	/// Works only in battle mode; clearing stopAttack lets a loop that is still waiting keep going.
	/// </summary>
	public void AttackEnemy() {
		if (mMode == CHAR_MODE_T.CHAR_BATTLE) {
			stopAttack = false;
			// isAttacking stops a second loop from starting while one is already waiting out its
			// reload; that loop then goes on.
			if (!isAttacking) {
				this.AttackCoroutine = StartCoroutine (AttackRoutine ());
			}
		}
	}

	/// <summary>
	/// The loop checks this flag after its reload wait, so the current wait finishes and no further
	/// swing starts.
	/// </summary>
	public void StopAttack() {
		stopAttack = true;
	}

	Coroutine AttackCoroutine = null;
	private bool stopAttack = false;

	/// <summary>
	/// Each pass swings at the target, or at nothing when there is none, then lets the player state
	/// wear the weapon. When that returns true, stats and the UI are refreshed before the reload
	/// wait.
	/// </summary>
	IEnumerator AttackRoutine() {
		while (!stopAttack) {
			isAttacking = true;
			// The reload is read on every pass, so stat changes apply to the next wait.
			WaitForSeconds WS = new WaitForSeconds (playerStateManager.actorPlayerState.GetAttackReload ());

			if (mEnemyTarget != null) {
                character.Attack(true, mEnemyTarget.gameObject.transform);
			}else {
				character.Attack (true, null);
			}
			if (playerStateManager.DestroyWeaponTackt ()) {
				playerStateManager.actorPlayerState.RecalcActorStats (false);
				SetPlayerState (mMode);
				OnUpdateEnemyState (mEnemyTarget);
			}
			yield return WS;
			isAttacking = false;
		}
	}

	/// <summary>
	/// Chests pay the chest bonus and are registered with the ground manager. Other items are
	/// marked up, registered by index, and pay their coins plus the map difficulty coin bonus.
	/// </summary>
	public void PickUpItemFree(BonusItem freeBI) {
		if (freeBI.bi == BONUS_ID.B_TREASURE_CHEST) {
			int coinsa = DifficultyManager.instance.GetTreasureChestBonus ();
			playerStateManager.ReportPickupOnMap (freeBI.bi, coinsa);
			tempDiamonds += coinsa;
			mUIManager.SetShowChestBonus (coinsa);
			mGroundManager.registryChestPickup (freeBI.bi);
		} else {
			int itemIndex = freeBI.itemIndex;
			freeBI.SetAsUp ();
			audioPlayer.PlayOneShot (audioPickUp);
			ITEM_ID dropItem = ITEM_ID.S_NONE;
			BONUS_ID contID = BONUS_ID.B_TRASH;
			int coins = mGroundManager.registryFreePickUpItemForIndex (itemIndex, ref contID, ref dropItem);
			tempDiamonds += coins + DifficultyManager.instance.GetMapDifficultyCoinsBonus ();
			playerStateManager.ReportPickupOnMap (contID, coins);
			mUIManager.SetShowBonus (contID);
			if (dropItem != ITEM_ID.S_NONE) {
				mUIManager.SetShowPickupItem (dropItem);
			}
		}
		showInfo ();
		resetMaining ();
	}

	internal void PickUpLoot (ITEM_ID itemId)
	{
		this.mUIManager.SetShowPickupItem (itemId);
		this.localPickupUniqItem (itemId);
	}

	protected virtual void localPickupUniqItem(ITEM_ID mId) {
		playerStateManager.OnPurchaseItem (mId);
	}

	/// <summary>
	/// Works on the item the detector currently holds. Chests are only marked up here; bonus items
	/// pay coins without the difficulty bonus; unique items go to the player state.
	/// </summary>
	public void PickUpItem() {
		if (mUnGrItem == null) {
			return;
		}
		mUnGrItem.SetAsUp ();
		if (mUnGrItem is BonusItem && (mUnGrItem as BonusItem).bi == BONUS_ID.B_TREASURE_CHEST) {
		} else if (mUnGrItem is BonusItem) {
			BONUS_ID contID = BONUS_ID.B_TRASH;
			ITEM_ID dropItem = ITEM_ID.S_NONE;
			int itemIndex = mUnGrItem.itemIndex;
			int coins = mGroundManager.registryPickUpItemForIndex (itemIndex, ref contID, ref dropItem);
			tempDiamonds += coins;
			showInfo ();
			playerStateManager.ReportPickupOnMap (contID, coins);
			mUIManager.SetShowBonus (contID);
			if (dropItem != ITEM_ID.S_NONE) {
				mUIManager.SetShowPickupItem (dropItem);
			}
		} else if (mUnGrItem is UniqItem) {
			UniqItem mUniqIt = (mUnGrItem as UniqItem);
			if (mUniqIt != null) {
				ITEM_ID mId = mUniqIt.GetItemId ();
				localPickupUniqItem (mId);
				mUIManager.SetShowPickupItem (mId);
			}
		}
		resetMaining ();
		audioPlayer.PlayOneShot (audioPickUp);
		// Outside auto pickup, the dig button is turned off until UpdateValRange enables it again.
		if (!isAutoPickUp) {
			mUIManager.SetCanDig (false);
		}
	}

	/// <summary>
	/// Picks the weapon's animator index from the shop table, falling back to 0 for unarmed or
	/// unknown weapons. Each mode then sets which detectors are active and which hand slots get
	/// meshes.
	/// </summary>
	void SetPlayerState(PlayerOnLevelManager.CHAR_MODE_T newMode) {
		mMode = newMode;
		ITEM_ID head, faceO, faceT, body, hand, handWp, legs;
		SaveInvCell dataUse = new SaveInvCell();
		playerStateManager.GetInventoryCell(INVENTORY_T.INV_BODY_USE, 0, -1, ref dataUse);
		playerStateManager.GetMeshedInventoryId(out head, out faceO, out faceT, out body, out hand, out handWp, out legs);
		int indexAnimType = 0; // Set defautl animator for unarmed
		if (handWp != ITEM_ID.S_NONE) {
			if (!FabricShop.indexAnimForWeapon.TryGetValue(handWp, out indexAnimType)) {
				indexAnimType = 0;
			}
		}
		character.CharAttackIndex (indexAnimType);

		mUIManager.SetupButtonUse(dataUse);
		switch (newMode) {
		case CHAR_MODE_T.CHAR_UNK:
			mItemDetector.SetActiveDetector (false);
			mAimDetector.SetActiveDetector (false);
			mMeshManager.SetCharMesh (head, faceO, faceT, body, ITEM_ID.S_NONE, ITEM_ID.S_NONE, legs);
			resetMaining ();
			break;
		case CHAR_MODE_T.CHAR_BATTLE:
			mItemDetector.SetActiveDetector (false);
			mAimDetector.SetActiveDetector (true);
			updateSpeedToController ();
			mMeshManager.SetCharMesh (head, faceO, faceT, body, ITEM_ID.S_NONE, handWp, legs);
			resetMaining ();
			break;
		case CHAR_MODE_T.CHAR_SEARCH:
			resetMaining ();
			updateSpeedToController ();
			mItemDetector.SetActiveDetector (true);
			mItemDetector.SetColliderSize (playerStateManager.actorPlayerState.GetSearchDistance () * 100f);
			mAimDetector.SetActiveDetector (false);
			mMeshManager.SetCharMesh (head, faceO, faceT, body, hand, ITEM_ID.S_NONE, legs);
			break;
		case CHAR_MODE_T.CHAR_DEAD:
			resetMaining ();
			mItemDetector.SetActiveDetector (false);
			mAimDetector.SetActiveDetector (false);
			character.Dead (true);
			mMeshManager.SetCharMesh (head, faceO, faceT, body, ITEM_ID.S_NONE, ITEM_ID.S_NONE, legs);
		break;
		default:
			break;
		}
		// Every named mode calls resetMaining above, so for those modes the item flag here is
		// false.
		mUIManager.SetUIMode (mMode, mUnGrItem != null, mEnemyTarget != null);
	}

	/// <summary>
	/// Health is scaled by 100 for the UI. The search bar and dig button update only in search
	/// mode, with digging allowed above 0.5 closeness.
	/// </summary>
	void UpdateValRange() {
		float v1 = 0f, m1 = 0f;
		float v2 = 0f, m2 = 0f;
		if (playerStateManager != null) {
			playerStateManager.actorPlayerState.GetActroHealth (ref v1, ref m1);
			playerStateManager.actorPlayerState.GetActroEnergy (ref v2, ref m2);
		}
		if (mMode == CHAR_MODE_T.CHAR_SEARCH) {
			mUIManager.SetRangeSearchBar (distPercentToItem, 1, mUnGrItem != null);
			if (mUnGrItem != null) {
				mUIManager.SetCanDig (distPercentToItem > 0.5f);
			} else {
				mUIManager.SetCanDig (false);
			}
		}
		mUIManager.SetPlayerHealth (m1, v1 * 100f, m2);
	}

	/// <summary>
	/// Clearing the item before UpdateValRange turns off digging, and updateFpsController then ends
	/// slow movement; distPercentToItem keeps its old value.
	/// </summary>
	void resetMaining() {
		mUnGrItem = null;
		rangeVal = 0f;
		UpdateValRange ();
		updateFpsController ();
	}

	void updateFpsController() {
		if (isSlowMoveOnDetect) {
			character.SlowMoveHV (mUnGrItem != null);
		}
	}

	/// <summary>
	/// Runs in Start and overrides whatever the inspector set for these fields.
	/// </summary>
	void SetupPlayerData() {
		speedUppp = 0.8f;
		minDistToUppp = 1f;
		maxDetDist = 2f;
		isSlowMoveOnDetect = true;
		isAutoPickUp = false;
	}

	/// <summary>
	/// Stops the poison, attack and game-over coroutines, and removes the poison handler added in
	/// Awake.
	/// </summary>
	void OnDestroy() {
		Debug.Log ("OnDestroy");
        StopAllCoroutines();
        playerStateManager.actorPlayerState.OnPoisonAttack -= OnPoisonAttack;
	}
}
