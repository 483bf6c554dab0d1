/*
 * Runs one computer-controlled fighter once StartTimer.fightStart is set, using coroutine-timed
 * flags read by Update. Attacks are rolled and counted, and after MaxNumberofHits attacks Stunned
 * either stuns the fighter, if the player blocked that many, or opens a block window and then
 * pauses. Each strike method also spawns an effect prefab at a point fixed in Start, then applies
 * damage, shake, animation and mana to the player. Start must run first so the references and
 * spawn points are set.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class KokoAI : MonoBehaviour {

    private AIAnimControl objAIAnimControl;
    private AIHealth objAIHealth;
    private GameObject objPlayer;
    private UserControl objUser;
    private UserHealth objUserHealth;
    private UserAnimControl objUserAnimControl;
    private CameraShake objCamera;
    /// <summary>
    /// Static, so every instance of this class shares one trail colour: white for attacks, black
    /// while blocking.
    /// </summary>
    public static Color colorSwordTrail;

    public bool enemyBlock, enemyHit, enemyAttack, canBlock, canAttack, isStunned, isAttacking, isBlocking, isBlockHit, isPowerHit;
    public int MaxAttackDelay, MaxStunnedTime, attackType;
    /// <summary>
    /// Static, so every instance shares these counts, and each Start resets them. Start sets
    /// MaxNumberofHits to 5. counter counts finished attacks; blockCounter counts strikes the
    /// player blocked.
    /// </summary>
    public static int MaxNumberofHits = 0, counter, blockCounter;
    public static bool drawWinScreen;

    /// <summary>
    /// Static. Update sets it false on every frame both fighters are alive and true after death, so
    /// AIDead starts once.
    /// </summary>
    public static bool gameWin;

    /// <summary>
    /// Effect prefabs spawned by the strike methods: Effect1 by Attack_01, Effect3 by Attack_02 and
    /// Effect2 by Power_Attack.
    /// </summary>
    public GameObject Effect1;
    public GameObject Effect2;
    public GameObject Effect3;
    public Vector3 effect1instantiatePos, effect2instantiatePos, effect3instantiatePos;
    public GameObject player;
    public AudioClip hitMagic;
    AudioSource audio;

    // Use this for initialization
    void Start () {
        objAIAnimControl = this.gameObject.GetComponent<AIAnimControl>();
        objAIHealth = this.gameObject.GetComponent<AIHealth>();
        // The player is looked up by tag here and cached in both player and objPlayer. Every later
        // reference assumes these objects and components exist.
        player = GameObject.FindGameObjectWithTag("Player");
        objPlayer = player;
        objUser = GameObject.FindGameObjectWithTag("Player").GetComponent<UserControl>();
        objUserHealth = GameObject.FindGameObjectWithTag("Player").GetComponent<UserHealth>();
        objUserAnimControl = GameObject.FindGameObjectWithTag("Player").GetComponent<UserAnimControl>();
        objCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CameraShake>();

        drawWinScreen = false;
        MaxNumberofHits = 5;

        counter = 0;
        blockCounter = 0;

        // The spawn points are computed once from the positions at start, so they do not follow
        // later movement. effect1 and effect3 sit 2 units back on x and z from the player. effect2
        // sits 5 back on x and z and 17 up from this fighter.
        effect1instantiatePos.x = player.transform.position.x - 2f;
        effect1instantiatePos.y = player.transform.position.y;
        effect1instantiatePos.z = player.transform.position.z - 2f;

        effect2instantiatePos.x = this.gameObject.transform.position.x-5f;
        effect2instantiatePos.y = this.gameObject.transform.position.y+17f;
        effect2instantiatePos.z = this.gameObject.transform.position.z-5f;

        effect3instantiatePos.x = player.transform.position.x - 2f;
        effect3instantiatePos.y = player.transform.position.y;
        effect3instantiatePos.z = player.transform.position.z - 2f;

        audio = GetComponent<AudioSource>();
        // This is the only clip; every strike method plays it.
        audio.clip = hitMagic;
    }
    //////////////////////////////////////////////////////////////////////////
    IEnumerator AttackTimer()
    {
        // Does nothing while stunned or during the player's power attack. Otherwise canAttack
        // turns false at once, before Update returns, which stops the next frame from starting
        // another attack.
        if (!isStunned && !UserControl.isPowerAttack)
        {
            canAttack = false;
            yield return new WaitForSeconds(1f);
            canAttack = true;
            // When this reaches MaxNumberofHits, Update calls Stunned instead of Attack. Example:
            // with 5, the window after the fifth attack goes to Stunned.
            counter++;
        }
    }
    //////////////////////////////////////////////////////////////////////////
    IEnumerator StunnedTimer()
    {
        // For MaxStunnedTime seconds the fighter can neither attack nor block, and Update only
        // plays the stunned animation.
        isBlocking = false;
        isBlockHit = false;

        canAttack = false;
        isStunned = true;

        yield return new WaitForSeconds(MaxStunnedTime);

        // Both counters restart, so a full new round follows. The isBlocking set here lasts only
        // while canBlock is true, because Update clears it otherwise.
        canAttack = true;
        isBlocking = true;
        isStunned = false;
        counter = 0;
        blockCounter = 0;
    }
    //////////////////////////////////////////////////////////////////////////
    IEnumerator DelayBetweenAttacks()
    {
        // When stunned or during the player's power attack nothing changes, so Update calls
        // Stunned again on the next frame.
        if (!isStunned && !UserControl.isPowerAttack)
        {
            // Resets the counters, allows blocking for one second, then waits MaxAttackDelay more
            // seconds. Example: with MaxAttackDelay 2 the fighter cannot attack for 3 seconds.
            counter = 0;
            blockCounter = 0;
            canAttack = false;
            canBlock = true;
            yield return new WaitForSeconds(1f);
            canBlock = false;
            yield return new WaitForSeconds(MaxAttackDelay);
            canAttack = true;
        }

    }
    //////////////////////////////////////////////////////////////////////////
    IEnumerator IsBlockHitAnim()
    {
        // Waits one sixteenth of the length of the player's current animator state on layer 0
        // before clearing the player's block-hit flag. Example: 1.6 s gives 0.1 s.
        yield return new WaitForSeconds(objUserAnimControl.userAnimator.GetCurrentAnimatorStateInfo(0).length / 16);
        objUser.isBlockHit = false;
    }
    //////////////////////////////////////////////////////////////////////////
    IEnumerator BlockTimer()
    {
        // Clears isBlocking one second after the coroutine starts.
        yield return new WaitForSeconds(1f);
        isBlocking = false;
    }
    //////////////////////////////////////////////////////////////////////////
    IEnumerator AIDead()
    {
        // Update keeps calling Die every frame after death. This coroutine adds the victory
        // animation and the win-screen flag one second later.
        objAIAnimControl.Die();
        yield return new WaitForSeconds(1f);
        objUserAnimControl.VictoryAnim();
        drawWinScreen = true;
    }
    //////////////////////////////////////////////////////////////////////////
    void Update()
    {
        if (StartTimer.fightStart == true)
        {
            // Normal behaviour runs only while both fighters are alive. If the player's health is
            // 0 while this fighter lives, neither branch runs.
            if (!objAIHealth.isDead && objUserHealth.curHealth > 0)
            {
                // Branch order sets priority: a power hit first, then reacting to a player attack,
                // holding back, attacking, stunning and idling.
                if (isPowerHit)
                {
                    // Unity appends (Clone) to instantiated objects' names, so this matches the
                    // spawned player character to choose the hit animation.
                    if (objPlayer.name == "Koko(Clone)" || objPlayer.name == "Zahak(Clone)")
                    {
                        objAIAnimControl.Hit_1Anim();
                    }
                    else
                    {
                        objAIAnimControl.Double_HitAnim();
                    }
                }
                else if (objUser.isAttactacking && !canAttack)
                {
                    if (!isStunned)
                    {
                        if (objUser.AttackType == 0)
                        {
                            if (canBlock)
                            {
                                Block();
                            }
                        }
                        else
                        {
                            Idle();
                        }
                    }
                }
                else if (canAttack && UserControl.isPowerAttack)
                {
                    Idle();
                }
                else if (canAttack && counter < MaxNumberofHits && !isStunned)
                {

                    Attack();

                }
                else if (canAttack && counter >= MaxNumberofHits)
                {

                    Stunned();

                }
                else if (isStunned)
                {
                    objAIAnimControl.StunnedAnim();
                }
                else
                {
                    Idle();
                }
                // Reset on every living frame so the death branch can start AIDead once.
                gameWin = false;

            }
            else if (objAIHealth.isDead && objUserHealth.curHealth > 0)
            {
                // gameWin is set right after this, so AIDead starts only on the first frame of
                // death.
                if (!gameWin)
                {
                    StartCoroutine(AIDead());
                }
                gameWin = true;
                objAIAnimControl.Die();
            }
            // Blocking never lasts longer than the window opened by DelayBetweenAttacks.
            if (!canBlock)
            {
                isBlocking = false;
            }
        }
    }
    //////////////////////////////////////////////////////////////////////////
    void Attack()
    {
        AttackSelection();
        StartCoroutine(AttackTimer());
    }
    //////////////////////////////////////////////////////////////////////////
    void AttackSelection()
    {
        // The int overload of Random.Range excludes the maximum, so the roll is 0 to 3. Rolls 0
        // and 1 give attack 1 (half of all rolls), 2 gives attack 2 and 3 gives the power attack.
        float pickedAttack = Random.Range(0, 4);
        if (pickedAttack <= 1)
        {
            colorSwordTrail = Color.white;
            attackType = 1;
            objAIAnimControl.Attack_01Anim();
        }
        else if (pickedAttack > 1 && pickedAttack <= 2)
        {
            colorSwordTrail = Color.white;
            attackType = 2;
            objAIAnimControl.Attack_02Anim();
           
        }
        else if (pickedAttack > 2 && pickedAttack <= 3)
        {
            // The power attack needs at least 100 AI mana. Otherwise the roll is repeated until a
            // 0, 1 or 2 comes up.
            if (AIMana.mana >= 100)
            {
                colorSwordTrail = Color.white;
                attackType = 3;
                objAIAnimControl.Power_AttackAnim();
                
            }
            else
            {
                AttackSelection();
            }
        }
    }
    //////////////////////////////////////////////////////////////////////////
    void Stunned()
    {
        if (isStunned)
        {
            objAIAnimControl.StunnedAnim();
        }
        else if (blockCounter >= MaxNumberofHits && !isStunned)
        {
            StartCoroutine(StunnedTimer());

        }
        else
        {
            StartCoroutine(DelayBetweenAttacks());
        }
    }
    //////////////////////////////////////////////////////////////////////////
    void Idle()
    {
        objAIAnimControl.IdleAnim();

    }
    //////////////////////////////////////////////////////////////////////////
    void Attack_01()
    {
        audio.Play();
        // Spawned before the block check, so the effect appears whether or not the strike is
        // blocked. It is placed at the effect2 point with this fighter's local rotation.
        Instantiate(Effect1, effect2instantiatePos, this.gameObject.transform.localRotation);
        // On a clean hit with no player power attack, it deals 10 damage and gives 10 AI mana.
        // When blocked, it counts a block and gives the player 5 mana.
        if (!objUser.isBlocking)
        {
            if (!UserControl.isPowerAttack)
            {
                objUser.isHit = true;
                objCamera.Shake2();
                objUserAnimControl.Hit_2Anim();
                objUserHealth.AdjustCurrentHealth(-10);
                // The check runs before the add, so mana can reach 110 from 100.
                if (AIMana.mana <= 100)
                {
                    AIMana.mana += 10;
                }
            }
        }
        else
        {
            objCamera.Shake1();
            objUser.isBlockHit = true;
            objUserAnimControl.Block_HitAnim();
            blockCounter++;
            StartCoroutine(IsBlockHitAnim());
            if (UserMana.mana <= 100)
            {
                UserMana.mana += 5;
            }
        }
    }
    //////////////////////////////////////////////////////////////////////////
    void Attack_02()
    {
        audio.Play();
        // Effect3 is also spawned at the effect2 point, before the block check.
        Instantiate(Effect3, effect2instantiatePos, this.gameObject.transform.localRotation);
        if (!objUser.isBlocking)
        {
            if (!UserControl.isPowerAttack)
            {
                objUser.isHit = true;
                objCamera.Shake2();
                objUserAnimControl.Hit_2Anim();
                // Puts the player's animator speed back to 1 on a clean hit. This strike deals 5
                // damage and gives 5 AI mana.
                objUserAnimControl.userAnimator.speed = 1f;
                objUserHealth.AdjustCurrentHealth(-5);
                if (AIMana.mana <= 100)
                {
                    AIMana.mana += 5;
                }
            }
        }
        else
        {
            objCamera.Shake1();
            objUser.isBlockHit = true;
            objUserAnimControl.Block_HitAnim();
            blockCounter++;
            StartCoroutine(IsBlockHitAnim());
            if (UserMana.mana <= 100)
            {
                UserMana.mana += 5;
            }
        }
    }
    //////////////////////////////////////////////////////////////////////////
    void Power_Attack()
    {
        audio.Play();
        // Effect2 is spawned at the effect1 point, near the player's starting position.
        Instantiate(Effect2, effect1instantiatePos, this.gameObject.transform.localRotation);
        if (!objUser.isBlocking)
        {
            if (!UserControl.isPowerAttack)
            {
                objUser.isHit = true;
                objCamera.Shake2();
                // Uses Hit_1Anim on the player, where the other strikes use Hit_2Anim. It deals 50
                // damage with no mana gain.
                objUserAnimControl.Hit_1Anim();
                objUserHealth.AdjustCurrentHealth(-50);
            }
        }
        else
        {
            // When blocked, the strongest shake plays and the player gains 20 mana.
            objCamera.Shake3();
            objUser.isBlockHit = true;
            objUserAnimControl.Block_HitAnim();
            blockCounter++;
            StartCoroutine(IsBlockHitAnim());
            if (UserMana.mana <= 100)
            {
                UserMana.mana += 20;
            }
        }
        // AI mana goes to 0 in every case, so the next power attack needs a full 100 again.
        AIMana.mana = 0;
    }
    //////////////////////////////////////////////////////////////////////////
    void Block()
    {
        colorSwordTrail = Color.black;
        // When a blocked hit was flagged, this call only clears the flag. The next call holds the
        // block again.
        if (!isBlockHit)
        {
            isBlocking = true;
            objAIAnimControl.Block_HoldAnim();
        }
        else
        {
            isBlockHit = false;
        }
    }
    //////////////////////////////////////////////////////////////////////////
}
