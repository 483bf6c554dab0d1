/*
 * Runs one computer-controlled fighter once StartTimer.fightStart is set. Update reads flags each
 * frame and chooses between blocking, idling, attacking, stunning and dying, while coroutines
 * switch those flags on and off after fixed delays. AttackSelection rolls each attack and
 * AttackTimer counts it. After MaxNumberofHits attacks, Stunned either stuns the fighter, if the
 * player blocked that many strikes, or opens a one-second block window and then pauses. Attack_01,
 * Attack_02 and Power_Attack apply damage, shake, animation and mana to the player. Start must run
 * first so the cached references exist.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class KatyaAI : MonoBehaviour
{

    private AIAnimControl objAIAnimControl;
    private AIHealth objAIHealth;
    private GameObject objPlayer;
    private UserControl objUser;
    private UserHealth objUserHealth;
    private UserAnimControl objUserAnimControl;
    private CameraShake objCamera;
    /// <summary>
    /// Static, so every instance of this class shares one trail colour. It is set to white when an
    /// attack is chosen and to black by Block.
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
    /// <summary>
    /// Turns true one second after this fighter dies, set by AIDead.
    /// </summary>
    public static bool drawWinScreen;

    /// <summary>
    /// Static. Update sets it false on every frame both fighters are alive and true once this
    /// fighter is dead, which lets AIDead start only once.
    /// </summary>
    public static bool gameWin;
    public AudioClip hitSword;
    AudioSource audio;

    // Use this for initialization
    void Start()
    {
        objAIAnimControl = this.gameObject.GetComponent<AIAnimControl>();
        objAIHealth = this.gameObject.GetComponent<AIHealth>();
        // The tag lookups run only once, here. Later code assumes an object tagged Player with
        // these three components, and a MainCamera with CameraShake, exist when the fight starts.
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
        // This is the only clip; every strike method plays it.
        audio.clip = hitSword;
    }
    //////////////////////////////////////////////////////////////////////////
    IEnumerator AttackTimer()
    {
        // Does nothing while stunned or during the player's power attack, so no attack is counted
        // then. A coroutine runs up to its first yield at once, so canAttack is already false when
        // Update returns, and the next frame cannot start a second attack.
        if (!isStunned && !UserControl.isPowerAttack)
        {
            canAttack = false;
            yield return new WaitForSeconds(1f);
            canAttack = true;
            // When this reaches MaxNumberofHits, Update calls Stunned instead of Attack. Example:
            // with the limit 5, the window after the fifth attack goes to Stunned.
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

        // Both counters restart at zero, so a full new round of attacks follows. The isBlocking
        // set here lasts only while canBlock is true, because Update clears it otherwise.
        canAttack = true;
        isBlocking = true;
        isStunned = false;
        counter = 0;
        blockCounter = 0;
    }
    //////////////////////////////////////////////////////////////////////////
    IEnumerator DelayBetweenAttacks()
    {
        // When stunned or during the player's power attack nothing changes. canAttack and counter
        // keep their values, so Update calls Stunned again on the next frame until this condition
        // passes.
        if (!isStunned && !UserControl.isPowerAttack)
        {
            // Resets the counters for a new round and opens a one-second window in which Update
            // may block. It then waits MaxAttackDelay more seconds. Example: with MaxAttackDelay 2
            // the fighter cannot attack for 3 seconds.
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
        // before clearing the player's block-hit flag. Example: a 1.6 s state gives 0.1 s.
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
                // Branch order sets priority: being hit by a power attack first, then reacting to
                // a player attack, holding back, attacking, stunning and idling.
                if (isPowerHit)
                {
                    // Unity appends (Clone) to the names of instantiated objects, so this matches
                    // the spawned player character and chooses the hit animation for it.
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
        AttackSelection();
        StartCoroutine(AttackTimer());
    }
    //////////////////////////////////////////////////////////////////////////
    void AttackSelection()
    {
        // The int overload of Random.Range excludes the maximum, so the roll is 0, 1, 2 or 3.
        // Rolls 0 and 1 give attack 1 (half of all rolls), 2 gives attack 2 and 3 gives the power
        // attack.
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
            // The power attack needs at least 100 AI mana. Otherwise the roll is repeated, and the
            // repeats end once a 0, 1 or 2 comes up.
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
        // Light strike. When the player is not blocking and no player power attack is on, it deals
        // 10 damage and gives 10 AI mana. When blocked, it shakes the camera less, counts a block
        // and gives the player 5 mana.
        audio.Play();
        if (!objUser.isBlocking)
        {
            if (!UserControl.isPowerAttack)
            {
                objUser.isHit = true;
                objCamera.Shake2();
                objUserAnimControl.Hit_2Anim();
                objUserHealth.AdjustCurrentHealth(-10);
                // The check runs before the add, so mana can pass 100: at 100 it becomes 110.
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
        // AI mana goes to 0 in every case, even when the player's power attack stopped the damage,
        // so the next power attack needs a full 100 again.
        AIMana.mana = 0;
    }
    //////////////////////////////////////////////////////////////////////////
    void Block()
    {
        colorSwordTrail = Color.black;
        // When a blocked hit was flagged, this call only clears the flag instead of holding the
        // block. The next call holds it again.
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
