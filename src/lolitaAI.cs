/*
 * Runs one computer-controlled fighter once StartTimer.fightStart is set, using coroutine-timed
 * flags read each frame by Update. Attack rolls a strike and starts its animation, and a waitHIT
 * coroutine applies the strike half a second later through Attack_01, Attack_02 or Power_Attack.
 * AttackTimer counts the attacks. After MaxNumberofHits attacks, Stunned either stuns the fighter,
 * if the player blocked that many, or opens a block window and then pauses. Start must run first
 * so the cached references exist.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class LolitaAI : MonoBehaviour
{

    private AIAnimControl objAIAnimControl;
    private AIHealth objAIHealth;
    private GameObject objPlayer;
    private UserControl objUser;
    private UserHealth objUserHealth;
    private UserAnimControl objUserAnimControl;
    private CameraShake objCamera;
    /// <summary>
    /// Static, so every instance of this class shares one trail colour.
    /// </summary>
    public static Color colorSwordTrail;

    public bool enemyBlock, enemyHit, enemyAttack, canBlock, canAttack, isStunned, isAttacking, isBlocking, isBlockHit, isPowerHit;
    public int MaxAttackDelay, MaxStunnedTime, attackType;
    /// <summary>
    /// Static, so every instance shares these counts, and each Start resets them. Start sets
    /// MaxNumberofHits to 5. counter counts attacks; blockCounter counts strikes the player
    /// blocked.
    /// </summary>
    public static int MaxNumberofHits = 0, counter, blockCounter;
    public static bool drawWinScreen;

    /// <summary>
    /// Static. Update sets it false on every frame both fighters are alive and true after death, so
    /// AIDead starts once.
    /// </summary>
    public static bool gameWin;
    public AudioClip hitSword;
    AudioSource audio;

    // Use this for initialization
    void Start()
    {
        objAIAnimControl = this.gameObject.GetComponent<AIAnimControl>();
        objAIHealth = this.gameObject.GetComponent<AIHealth>();
        // The tag lookups run only once, here. Every later reference assumes the tagged objects
        // and these components exist.
        objPlayer = GameObject.FindGameObjectWithTag("Player");
        objUser = GameObject.FindGameObjectWithTag("Player").GetComponent<UserControl>();
        objUserHealth = GameObject.FindGameObjectWithTag("Player").GetComponent<UserHealth>();
        objUserAnimControl = GameObject.FindGameObjectWithTag("Player").GetComponent<UserAnimControl>();
        objCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CameraShake>();

        drawWinScreen = false;
        MaxNumberofHits = 5;

        counter = 0;
        blockCounter = 0;

        audio = GetComponent<AudioSource>();
        audio.clip = hitSword;
    }
    //////////////////////////////////////////////////////////////////////////
    IEnumerator AttackTimer()
    {
        // Does nothing while stunned or during the player's power attack. Otherwise canAttack
        // turns false before Update returns, which stops a second attack on the next frame.
        if (!isStunned && !UserControl.isPowerAttack)
        {
            canAttack = false;
            yield return new WaitForSeconds(1f);
            canAttack = true;
            // Counted even when the roll produced no strike. When this reaches MaxNumberofHits,
            // Update calls Stunned.
            counter++;
        }
    }
    //////////////////////////////////////////////////////////////////////////
    IEnumerator StunnedTimer()
    {
        // For MaxStunnedTime seconds the fighter can neither attack nor block. A pending waitHIT
        // strike is also dropped while isStunned is set.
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
            // seconds. Example: with MaxAttackDelay 2, there is no attack for 3 seconds.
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
        colorSwordTrail = Color.white;
        AttackSelection();
        StartCoroutine(AttackTimer());
    }
    //////////////////////////////////////////////////////////////////////////
    void AttackSelection()
    {
        float pickedAttack;
        // When the player has no health left, the roll is fixed at 0.
        if (objUserHealth.curHealth > 0)
        {
            // The int overload of Random.Range excludes the maximum, so the roll is 0, 1, 2 or 3,
            // each a quarter of the time.
            pickedAttack = Random.Range(0, 4);
        }else
        {
            pickedAttack = 0;
        }

        // A roll of 0 matches no branch, and neither does the forced 0. In that case no animation
        // or strike starts, but Attack still runs AttackTimer, so the attack is counted. Example:
        // a roll of 1 starts attack 1.
        if (pickedAttack <= 1 && pickedAttack>0)
        {
            attackType = 1;
            objAIAnimControl.Attack_01Anim();
            // The strike itself is applied half a second later by waitHIT1, not by this call.
            StartCoroutine(waitHIT1());
        }
        else if (pickedAttack > 1 && pickedAttack <= 2)
        {
            attackType = 2;
            objAIAnimControl.Attack_02Anim();
            StartCoroutine(waitHIT2());
           
        }
        else if (pickedAttack > 2 && pickedAttack <= 3)
        {
            // The power attack needs at least 100 AI mana. Otherwise the roll is repeated, and the
            // repeats end once a 0, 1 or 2 comes up.
            if (AIMana.mana >= 100)
            {
                attackType = 3;
                objAIAnimControl.Power_AttackAnim();
                StartCoroutine(waitHIT3());
                
            }
            else
            {
                AttackSelection();
            }
        }
    }
    /// <summary>
    /// Each strike lands 0.5 s after its animation starts, unless the opponent has been stunned
    /// or killed since.
    /// </summary>
    IEnumerator waitHIT1()
    {
        yield return new WaitForSeconds(0.5f);
        if (!objAIHealth.isDead && !isStunned)
        {
            Attack_01();
        }
    }
    IEnumerator waitHIT2()
    {
        yield return new WaitForSeconds(0.5f);
        if (!objAIHealth.isDead && !isStunned)
        {
            Attack_02();
        }

    }
    /// <summary>
    /// AI mana is reset only when Power_Attack runs. If the fighter dies or is stunned within the
    /// half second, the mana stays at 100 or more and the power attack can be rolled again.
    /// </summary>
    IEnumerator waitHIT3()
    {
        yield return new WaitForSeconds(0.5f);
        if (!objAIHealth.isDead && !isStunned)
        {
            Power_Attack();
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
        // On a clean hit with no player power attack, it deals 10 damage and gives 10 AI mana.
        // When blocked, it counts a block and gives the player 5 mana.
        audio.Play();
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
        // Deals 50 damage on a clean hit with no mana gain, or gives the player 20 mana when
        // blocked.
        audio.Play();
        if (!objUser.isBlocking)
        {
            if (!UserControl.isPowerAttack)
            {
                objUser.isHit = true;
                objCamera.Shake2();
                objUserAnimControl.Double_HitAnim();
                objUserHealth.AdjustCurrentHealth(-50);
            }
        }
        else
        {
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
        // AI mana goes to 0 in every case, even when the player's power attack stopped the damage.
        AIMana.mana = 0;
    }
    //////////////////////////////////////////////////////////////////////////
    void Block()
    {
        // A black trail marks blocking; Attack sets it back to white.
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
