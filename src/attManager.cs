/*
 * Handles an attack animation event. In enemy mode, set by SetPlayerAsTarget, it either spawns an
 * effect that carries the attacks to the player through SwarmFx, or damages the player directly
 * when close enough. Otherwise it forwards the hit to the player.
 */
using UnityEngine;

public class attManager : MonoBehaviour
{
	[SerializeField]
	private PlayerOnLevelManager player;

	[SerializeField]
	private EnemyMovement enemy;

	private ENEMY_T enemyType;

	[SerializeField]
	private GameObject targetForBorn;

	[SerializeField]
	private GameObject prefFx;

	private bool enemyMode;

	private float speedFlow = 2.5f;

	private System.Collections.Generic.List<AttackData> attList = new System.Collections.Generic.List<AttackData>();

	private float distToDamage = 0.1f;

	public void SetPlayerAsTarget(PlayerOnLevelManager pl, System.Collections.Generic.List<AttackData> att, float distDet, ENEMY_T en_t)
	{
		// Copies the list so later changes to the caller's list do not alter these attacks.
		attList = new System.Collections.Generic.List<AttackData>(att);
		player = pl;
		enemyType = en_t;
		// The detection distance is scaled by 100 before comparison with Vector3.Distance: 0.02
		// becomes 2.
		distToDamage = distDet * 100f;
		enemyMode = true;
	}

	public void OnAttackAnim()
	{
		if (enemyMode)
		{
			if (player == null)
			{
				return;
			}
			if (prefFx != null)
			{
				GameObject fx = UnityEngine.Object.Instantiate(prefFx, targetForBorn.transform.position, Quaternion.identity);
				SwarmFx swarm = fx.GetComponent<SwarmFx>();
				if (swarm != null)
				{
					swarm.Setup(player, speedFlow, attList);
				}
				else
				{
					// A spawned effect without SwarmFx cannot deliver the attacks, so it is
					// removed at once.
					UnityEngine.Object.Destroy(fx);
				}
			}
			else
			{
				if (Vector3.Distance(transform.position, player.transform.position) < distToDamage)
				{
					player.OnDamage(attList, transform.position);
				}
			}
		}
		else if (player != null)
		{
			player.OnAttackHit();
		}
	}
}
