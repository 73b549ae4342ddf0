/*
 * Drives one enemy through a four-mode state machine (sleep, aggro, attack, dead) that Update
 * steps every frame, steering a NavMeshAgent and animating through the character component. Awake
 * copies the enemy's stats from the FabricEnemy template for initEnemyType, Start applies speed
 * and stopping distance, and a short coroutine then finds the player and switches to aggro. An
 * attack-reload timer gates both attacks and the walk back to spawn. OnDemage applies hits to the
 * shared ActorState; on a kill, onDead reports to the spawn manager and player, may grant a loot
 * key, and sinks and destroys the object. SetupSpawnInfo must run before a kill, because onDead
 * calls into spawnManager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;


[System.Serializable]
public struct BonusModel
{
    public BONUS_ID bID;
    public int bCost;
    public string bNameKey;
    public string bMemoKey;
    public string bPic;

    public BonusModel(BONUS_ID b_id, int cost,
        string name,
        string memo,
        string pic)
    {
        bID = b_id;
        bCost = cost;
        bNameKey = name;
        bMemoKey = memo;
        bPic = pic;
    }
}

public class EnemyMovement : MonoBehaviour
{
    [SerializeField] private GameObject demagePref;
    [SerializeField] private AudioSource _audioSource;
    [SerializeField] private AudioClip deadClip;
    [SerializeField] private AudioClip attackClip;
    [SerializeField] private AudioClip demageClip;        
    public ENEMY_T initEnemyType;
    /// <summary>
    /// Per-instance copy of the template stats, created in Awake; health, damage, speed and ranges
    /// are all read from it.
    /// </summary>
    private ActorState actorState;
    private string mEnemyName = string.Empty;
    public NavMeshAgent agent { get; private set; }
    public EnemyPersonCharacter character { get; private set; }
    /// <summary>
    /// Set by Update's reload timer and cleared when an attack fires; in sleep mode and in
    /// non-chasing aggro mode it also decides whether the enemy walks home or stands still.
    /// </summary>
    private bool readyToAttack;

    [SerializeField] AimTarget enemyTargetManager;
    
    /// <summary>
    /// Seconds accumulated since the last reset, compared against the actor's attack reload time.
    /// </summary>
    [SerializeField] private float attackdelta;
    [SerializeField] private EnemyMapMarker miniMapMarker;
    [SerializeField] private PlayerOnLevelManager playerTarget;
    [SerializeField] private attManager attackManager;
    [SerializeField] private EnemyAgrManager argManager;

    /// <summary>
    /// Recorded in Start and used as the point the enemy returns to when it is not chasing.
    /// </summary>
    [SerializeField] private Vector3 spawnPosition;

    [SerializeField] private int spawnSectorIndex;
    [SerializeField] private int spawnPointIndex;

    [SerializeField] private SpawnLevelManager spawnManager;
    
    /// <summary>
    /// Set from outside through AgrSet; while false, aggro mode walks home instead of chasing.
    /// </summary>
    [SerializeField] private bool isAgr;

    [SerializeField] private ENEMY_MODE_T mMode;

    /// <summary>
    /// Makes the dead-mode work in Update run on only one frame.
    /// </summary>
    private bool isDeadOneStepFlag;
    internal bool isLastMonsterOnTheLocation;
    
    public enum ENEMY_MODE_T
    {
        ENEMY_SLEEP,
        ENEMY_AGR,
        ENEMY_ATACK,
        ENEMY_DEAD
    }

    /// <summary>
    /// The sector and point indices are handed back to the spawn manager when this enemy dies.
    /// </summary>
    public void SetupSpawnInfo(SpawnLevelManager sm, int ssi, int spi)
    {
        spawnManager = sm;
        spawnSectorIndex = ssi;
        spawnPointIndex = spi;
    }
	
	public string EnemyName { 
		get => mEnemyName;
		set => mEnemyName = value; }
    
    public void SetAsTarget(bool val)
    {
        enemyTargetManager.SetAsTarget(val);
    }

    /// <summary>
    /// Damage fills val through the ref and returns true only for the killing hit; the damage popup
    /// spawns for every hit on a living enemy, and OnUpdateState runs even when the enemy was
    /// already dead.
    /// </summary>
    public void OnDemage(List<AttackData> att, Vector3 fromPoint)
    {
        

        if (!actorState.ActorIsDead())
        {
            int val = 0;
            if (actorState.Damage(att, ref val, false)==true)
            {
                _audioSource.PlayOneShot(deadClip);
                if (playerTarget != null) 
                {
                    playerTarget.OnDeadEventFromEnemy(initEnemyType);
                }
                onDead();
            }
            else
            {
                _audioSource.PlayOneShot(demageClip);
            }
            
            GameObject iGo = Instantiate(demagePref, transform.position, Quaternion.Euler(90f, 90f, 90f) );
            if (iGo != null) 
            {
                DemageValueManager dvm = iGo.GetComponent<DemageValueManager>();
                // The direction passed to the popup points from the enemy toward the source of the
                // hit.
                dvm.Setup(val,new Color(0.7f,0f,0f), Vector3.Normalize( fromPoint - transform.position)  );
            }
        }
        else
        {
            Debug.Log("Error");
        }
        OnUpdateState();
    }

    public void AgrSet(bool val)
    {
        isAgr = val;
    }

    public void SetAsAgrStay() 
    {
        if (playerTarget != null)
        {
            playerTarget.OnAgrFrom(this);
        }
    }

    public bool IsDead() 
    {
        return mMode == ENEMY_MODE_T.ENEMY_DEAD;
    }

    /// <summary>
    /// Both values are written through the refs by the actor state.
    /// </summary>
    public void GetEnemyHealth(ref float h, ref float hp) {
        actorState.GetActroHealth(ref h, ref hp);
    }

    public void OnUpdateState()
    {
        if (playerTarget != null) 
        {
            playerTarget.OnUpdateEnemyState(this);
        }
    }

    /// <summary>
    /// Waits 5 seconds, then moves down 0.03 units per second for deltaTime seconds before
    /// destroying the object; with the 30 seconds passed from onDead it sinks 0.9 units.
    /// </summary>
    IEnumerator floatEnemyEnterGround(float deltaTime) 
    {
        yield return new WaitForSeconds(5);
        var deltaT = deltaTime;
        while (deltaT > 0)
        {
        deltaT -= Time.deltaTime;
        transform.Translate(0.03f*Vector3.down*Time.deltaTime);
        yield return null;
        }
        Destroy(gameObject);
    }

    private void OnDestroy()
    {
        ReviveAdsPanel.OnRevive -= OnRevive;
    }

    /// <summary>
    /// Disabling the agent stops navigation; setting the dead mode last lets Update run the
    /// one-frame death animation on the next frame.
    /// </summary>
    private void onDead()
    {
        spawnManager.EnemyIsDeadFromSector(this, spawnSectorIndex, spawnPointIndex);
        miniMapMarker.gameObject.SetActive(false);
        character.Attack(false);
        agent.enabled = false;

        // Loot is only considered when the difficulty manager's current map index is not -1.
        if (DifficultyManager.instance.currentMapIndex != -1)
        {
            DropLoot();    
        }
        
        mMode = ENEMY_MODE_T.ENEMY_DEAD;
        StartCoroutine(floatEnemyEnterGround(30f));
    }
    
    
    private void DropLoot()
    {
        // Each kill has a 40% chance of loot, or is forced by the debug toggle.
        var monsterHasLoot = ChestDebugToggle.toggleValue || (UnityEngine.Random.value < 0.4f);
        print($"Has loot:{monsterHasLoot}, last - {isLastMonsterOnTheLocation}");
        
        // The shared flag is cleared on the first drop, so after that no enemy gives a key until
        // something else sets it again; the last monster on the location always drops while the
        // flag is still set.
        if (DifficultyManager.instance.monsterCanDropLoot)
        {
            if (isLastMonsterOnTheLocation || monsterHasLoot)
            {
                DifficultyManager.instance.monsterCanDropLoot = false;
                playerTarget.PickUpLoot(ITEM_ID.S_TREASURE_KEY);
            }
        }
    }
    
    /// <summary>
    /// Components are looked up in the children, except the attack manager, which must sit on this
    /// same object or an error is logged.
    /// </summary>
    private void Awake()
    {

        mMode = ENEMY_MODE_T.ENEMY_SLEEP;


        actorState = new ActorState();
        // The template for the chosen enemy type is cloned, so changes to this enemy's state do
        // not reach the shared table.
        actorState.Clone(FabricEnemy.enemyDic[initEnemyType]);
        actorState.RecalcActorStats(false, false);
        agent = GetComponentInChildren<NavMeshAgent>();

        miniMapMarker = GetComponentInChildren<EnemyMapMarker>();

        enemyTargetManager = GetComponentInChildren<AimTarget>();

        argManager = GetComponentInChildren<EnemyAgrManager>();

        character = GetComponentInChildren<EnemyPersonCharacter>();
        attackManager = GetComponent<attManager>(); 
        if (attackManager == null)
        {
            Debug.LogError("Error init att manager");
        }

        agent.updateRotation = true;
        agent.updatePosition = true;
   
    }

    
    void Start ()
    {   
        // Speed and attack distance are stored at a hundredth of world scale; an attack distance
        // of 0.02 becomes a stopping distance of 2 units.
        AplayState();
        _audioSource.volume = GameInstanceManager.giInstance.GetAudioManager().GetSoundFxVolume();
        spawnPosition = transform.position;
        StartCoroutine(findPlayer());

        // Uses the aggro distance from the actor state.
        argManager.SetupAgrMng(this,  actorState.GetAgrDistance() , true);
    }

    private IEnumerator findPlayer()
    {
        // The 0.3 second delay gives the player object time to exist; the component is looked for
        // on the tagged object first and then on its parents.
        yield return new WaitForSeconds(0.3f);
        var p_go = GameObject.FindGameObjectWithTag("PlayerRoot");
        if (p_go != null)
        {
            playerTarget = p_go.GetComponent<PlayerOnLevelManager>();
            if (playerTarget == null) 
            {
                playerTarget = p_go.GetComponentInParent<PlayerOnLevelManager>();
            }
        }

        if (playerTarget != null)
        {
            mMode = ENEMY_MODE_T.ENEMY_AGR;
        }
        else
        {
            // With no player found the coroutine simply ends and the enemy stays asleep.
            yield return null;
        }
    }

    void AplayState()
    {
        agent.speed = actorState.ActorSpeed() * 100.0f;
        agent.stoppingDistance = actorState.GetAttackDist() * 100.0f;
    }

    /// <summary>
    /// A false call only stops the attack animation; a true call does nothing unless the reload
    /// timer is ready and a living player is set, and it restarts the timer.
    /// </summary>
    void Attack(bool attack)
    {

        if (!attack)
        {
            character.Attack(attack);
        }
        else if (readyToAttack)
        {
            if (!playerTarget || playerTarget.IsDead())
            {
                return;
            }
            
            readyToAttack = false;
            _audioSource.PlayOneShot(attackClip);
            if (playerTarget && attackManager != null)
                attackManager.SetPlayerAsTarget(playerTarget, actorState.ActorAttacks(), FabricEnemy.enemyDic[initEnemyType].GetAttackDist(), initEnemyType);

            character.Attack(attack);
            readyToAttack = false;
            attackdelta = 0.0f;
        }
        
    }

    void OnRevive() {
        mMode = ENEMY_MODE_T.ENEMY_AGR;
    }
    

    void Update()
    {
        // Example: with a reload of 1.5 seconds, readyToAttack turns true after 1.5 seconds of
        // accumulated frame time.
        if (!readyToAttack)
        {
            attackdelta += Time.deltaTime;
            if (attackdelta >= actorState.GetAttackReload())
            {
                attackdelta = 0.0f;
                readyToAttack = true;
            }
        }

        switch (mMode)
        {
            case ENEMY_MODE_T.ENEMY_SLEEP:
                // In sleep mode readyToAttack is never consumed, so once the timer fires the enemy
                // keeps walking toward its spawn every frame.
                if (readyToAttack)
                {
                    agent.SetDestination(spawnPosition);

                    character.Move(agent.desiredVelocity, false, false);
                }
                else 
                {
                    character.Move(Vector3.zero, false, false);
                }

                break;
            case ENEMY_MODE_T.ENEMY_AGR:

                if (!isAgr) 
                {              
                    if (readyToAttack)
                    {
                        agent.SetDestination(spawnPosition);

                        character.Move(agent.desiredVelocity, false, false);
                    }
                    else
                    {
                        character.Move(Vector3.zero, false, false);
                    }
                    break;
                }

                if (playerTarget != null)
                {
                    agent.SetDestination(playerTarget.transform.position);
                    // A dead or nearly dead player makes the enemy give up and fall back to sleep
                    // mode.
                    if (playerTarget.IsDead() || playerTarget.isAlmostDead)
                    {
                        isAgr = false;
                        mMode = ENEMY_MODE_T.ENEMY_SLEEP;
                        Attack(false);
                        character.Move(Vector3.zero, false, false);
                    }
                    else
                    {
                        if (readyToAttack)
                        {

                            float dis_a = actorState.GetAttackDist() * 100.0f;
                            float dis_c = Vector3.Distance(transform.position, playerTarget.transform.position);

                            // Once the player is inside the scaled attack range, movement stops
                            // and attack mode takes over next frame.
                            if (dis_a > dis_c)
                            {
                            
                                character.Move(Vector3.zero, false, false);
                                mMode = ENEMY_MODE_T.ENEMY_ATACK;

                            }
                            else
                            {
                                // Otherwise it walks along the agent's path until it is within the
                                // stopping distance.
                                if (agent.remainingDistance > agent.stoppingDistance)
                                {
                                
                                    character.Move(agent.desiredVelocity, false, false);

                                }
                                else
                                {
                                    character.Move(Vector3.zero, false, false);
                                }
                            }
                            
                        }
                    }
                }
                break;
            case ENEMY_MODE_T.ENEMY_ATACK:

                if (readyToAttack)
                {
                    Vector3 tvep = Vector3.zero;
                    if (playerTarget != null)
                    {
                        // These mode changes take effect on the next frame; the range check and
                        // attack below still run on this one.
                        if (playerTarget.IsDead())
                        {
                            mMode = ENEMY_MODE_T.ENEMY_SLEEP;
                        }

                        if (playerTarget.isAlmostDead)
                        {
                            mMode = ENEMY_MODE_T.ENEMY_AGR;
                        }

                        agent.SetDestination(playerTarget.transform.position);
                        tvep = playerTarget.transform.position - transform.position;                        
                    }

                    var dis_a = actorState.GetAttackDist() * 100.0f;
                    var dis_c = Vector3.Distance(transform.position, playerTarget.transform.position);
                    
                    // If the player has moved out of range, the enemy returns to aggro mode to
                    // chase again.
                    if (dis_a < dis_c)
                    {
                        if (readyToAttack) 
                        {
                            agent.SetDestination(playerTarget.transform.position);
                        }
                        character.Move(Vector3.zero, false, false);
                        mMode = ENEMY_MODE_T.ENEMY_AGR;
                    }
                    else
                    {
                        // Faces the player before starting the attack.
                        character.Turn(tvep);
                        character.Move(Vector3.zero, false, false);
                        Attack(true);
                    }
                }

                break;

            case ENEMY_MODE_T.ENEMY_DEAD:
                // Plays the death animation once and clears the target, so later calls to
                // OnUpdateState no longer reach the player.
                if (!isDeadOneStepFlag) 
                {
                    character.Dead(true);
                    isDeadOneStepFlag = true;
                    character.Move(Vector3.zero, false, false);
                    SetTarget(null);
                }
                    
                break;
        }
    }

    /// <summary>
    /// Passing null detaches the enemy from the player, which the death handling in Update relies
    /// on.
    /// </summary>
    public void SetTarget(PlayerOnLevelManager target)
    {
        playerTarget = target;
    }

}
