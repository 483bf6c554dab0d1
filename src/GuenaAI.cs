/*
 * Controls one enemy fighter through a per-frame priority chain that starts once
 * StartTimer.fightStart is set: it reacts to a power hit, blocks the player, idles, attacks,
 * closes a round or dies. Choosing an attack only sets attackType, the trail colour and the
 * animation; Attack_01, Attack_02 and Power_Attack apply a blow's result when they are invoked.
 * AttackTimer counts each attack window. Once counter reaches MaxNumberofHits, the AI is stunned
 * if blockCounter reached it as well, or otherwise it rests behind a one-second block window;
 * either way the static counters are zeroed.
 */
using UnityEngine;
using System.Collections;

public class GuenaAI : MonoBehaviour {

    private AIAnimControl objAIAnimControl;
    private AIHealth objAIHealth;
    private GameObject objPlayer;

    private UserControl objUser;
    private UserHealth objUserHealth;
    private UserAnimControl objUserAnimControl;

    private CameraShake objCamera;

    //Variables Booleanas Ia

    public static Color colorSwordTrail; //Color Espada Enemigo

    public bool enemyBlock;
    public bool enemyHit;
    public bool enemyAttack;
    public bool canBlock;
    /// <summary>
    /// Static and shared; Start sets it to 5, which replaces this initializer. It serves as the
    /// limit for both counter and blockCounter.
    /// </summary>
    public static int MaxNumberofHits = 0; //Numero de Hits por Riv
    public bool canAttack;
    public bool isStunned;
    public bool isAttacking;
    public bool isBlocking;
    public bool isBlockHit;
    public bool isPowerHit;
    public int MaxAttackDelay;
    public int MaxStunnedTime;
    public int attackType;
    /// <summary>
    /// Static; AttackTimer increments it as each one-second window closes, and the stun and rest
    /// phases zero it.
    /// </summary>
    public static int counter; //Valor Enem.
    public static int blockCounter;
    public static bool drawWinScreen;
    public static bool gameWin;

    public AudioClip hitSword;
    private AudioSource audio;

    // Use this for initialization
    void Start()
    {
        //Get Object 
        objAIAnimControl = this.gameObject.GetComponent<AIAnimControl>();
        objAIHealth = this.gameObject.GetComponent<AIHealth>();
        objPlayer = GameObject.FindGameObjectWithTag("Player");
        objUser = GameObject.FindGameObjectWithTag("Player").GetComponent<UserControl>();
        objUserHealth = GameObject.FindGameObjectWithTag("Player").GetComponent<UserHealth>();
        objUserAnimControl = GameObject.FindGameObjectWithTag("Player").GetComponent<UserAnimControl>();
        objCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CameraShake>();
		drawWinScreen = false;

        //Recibe Numero de Hits por Batalla
        MaxNumberofHits = 5;

        counter = 0;
        blockCounter = 0;

        audio = GetComponent<AudioSource>();

        audio.clip = hitSword;
    }
    /// <summary>
    /// Because StartCoroutine runs the body until its first yield, canAttack turns false
    /// immediately, which limits Update to one new attack per second.
    /// </summary>
    IEnumerator AttackTimer()
    {
        if (isStunned == false && UserControl.isPowerAttack == false)
        {
            canAttack = false;
            yield return new WaitForSeconds(1);
            canAttack = true;
            counter++;
        }
    }
    /// <summary>
    /// Stuns the AI for MaxStunnedTime seconds. Afterwards the counters restart at 0 and the AI may
    /// attack straight away.
    /// </summary>
    IEnumerator StunnedTimer()
    {
        isBlocking = false;
        isBlockHit = false;
        canAttack = false;
        isStunned = true;

        yield return new WaitForSeconds(MaxStunnedTime);

        canAttack = true;
        isBlocking = true;
        isStunned = false;
        counter = 0;
        blockCounter = 0;
    }
    /// <summary>
    /// canBlock is raised only here, for one second; canAttack stays closed for 1 + MaxAttackDelay
    /// seconds, so a MaxAttackDelay of 3 gives 4 s.
    /// </summary>
    IEnumerator DelayBetweenAttacks()
    {
        if (isStunned == false && UserControl.isPowerAttack == false)
        {
            counter = 0;
            blockCounter = 0;
            canAttack = false;
            canBlock = true;
            yield return new WaitForSeconds(1);
            canBlock = false;
            yield return new WaitForSeconds(MaxAttackDelay);
            canAttack = true;
        }
    }
    /// <summary>
    /// Delay is one sixteenth of the player's layer-0 state length read at start; a 1.6 s state
    /// clears isBlockHit after 0.1 s.
    /// </summary>
    IEnumerator IsBlockHitAnim()
    {
        yield return new WaitForSeconds(objUserAnimControl.userAnimator.GetCurrentAnimatorStateInfo(0).length / 16);
        objUser.isBlockHit = false;
    }
    IEnumerator BlockTimer() // Deprecated
    {
        yield return new WaitForSeconds(1);
        isBlocking = false;
    }

    IEnumerator AIDead()
    {
        objAIAnimControl.Die();
        yield return new WaitForSeconds(1);
        objUserAnimControl.VictoryAnim();
        drawWinScreen = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (StartTimer.fightStart == true)
        {
            if (objAIHealth.isDead == false && objUserHealth.curHealth > 0)
            {
                if (isPowerHit == true)
                {
                    // Unity appends "(Clone)" to instantiated objects, so this matches two player
                    // prefabs for the lighter reaction.
                    if (objPlayer.name == "Koko(Clone)" || objPlayer.name == "Zahak(Clone)")
                        objAIAnimControl.Hit_1Anim();
                    else
                        objAIAnimControl.Double_HitAnim();
                }
                else if (objUser.isAttactacking == true && canAttack == false)
                {
                    // When stunned, this branch plays no animation. Only AttackType 0 can be
                    // blocked, and only inside the canBlock window.
                    if (isStunned == false)
                    {
                        //Bloqueo
                        if (objUser.AttackType == 0)
                        {
                            if (canBlock == true)
                                Block();
                        }
                        else
                            Idle();
                    }
                }
                else if (canAttack == true && UserControl.isPowerAttack == true)
                {
                    Idle();
                }
                else if (canAttack == true && counter < MaxNumberofHits && isStunned == false)
                {
                    Attack();
                }
                else if (canAttack == true && counter >= MaxNumberofHits)
                {
                    // Reached with counter at or past the limit; Stunned chooses between stun and
                    // rest from blockCounter.
                    Stunned();
                }
                else if (isStunned == true)
                {
                    objAIAnimControl.StunnedAnim();
                }
                else
                    Idle();

                gameWin = false;
            }
            else if (objAIHealth.isDead == true && objUserHealth.curHealth > 0)
            {
                // Started once, on the first frame of the death.
                if (gameWin == false)
                {
                    StartCoroutine(AIDead());
                }
                gameWin = true;
                objAIAnimControl.Die();
            }
            
            // Dropping isBlocking whenever canBlock is false limits the AI's block stance to the
            // rest phase's first second.
            if (canBlock == false)
                isBlocking = false;
        }
    }
    void Attack()
    {
        AttackSelection();
        StartCoroutine(AttackTimer());
    }
    /// <summary>
    /// The int overload of Random.Range returns 0 to 3, so both 0 and 1 fall in the first branch:
    /// Attack_01 comes up half the time, Attack_02 a quarter, and the power attack a quarter only
    /// with 100 mana. Without enough mana a 3 rerolls, which turns the odds into two thirds
    /// Attack_01 and one third Attack_02.
    /// </summary>
    void AttackSelection()
    {
        float attackNo = Random.Range(0, 4);        
        if (attackNo <= 1)
        {
            colorSwordTrail = Color.white;
            attackType = 1;
            objAIAnimControl.Attack_01Anim();
        }
        else if (attackNo > 1 && attackNo <= 2)
        {
            colorSwordTrail = Color.white;
            attackType = 2;
            objAIAnimControl.Attack_02Anim();
        }
        else if (attackNo > 2 && attackNo <= 3)
        {            
            if (AIMana.mana >= 100)
            {
                colorSwordTrail = Color.white;
                attackType = 3;
                objAIAnimControl.Power_AttackAnim();
            }
            else
                AttackSelection();
        }
    }
    /// <summary>
    /// For example, if the player blocked 5 of this round's hits, StunnedTimer runs; if they
    /// blocked 3, DelayBetweenAttacks runs.
    /// </summary>
    private void Stunned()
    {
        if (isStunned == true)
            objAIAnimControl.StunnedAnim();
        else if (blockCounter >= MaxNumberofHits && isStunned == false)
            StartCoroutine(StunnedTimer());
        else
            StartCoroutine(DelayBetweenAttacks());
    }
    void Idle()
    {
        objAIAnimControl.IdleAnim();
    }
    /// <summary>
    /// When the player is neither blocking nor power attacking, the hit costs 10 health and gives
    /// the AI 10 mana, and mana at exactly 100 still passes the check and reaches 110. When
    /// blocked, it adds one to blockCounter and gives the player 5 mana. When unblocked during a
    /// player power attack, it only plays the sound.
    /// </summary>
    void Attack_01()
    {
        audio.Play();
        if (objUser.isBlocking == false)
        {
            if (UserControl.isPowerAttack == false)
            {
                objUser.isHit = true;
                objCamera.Shake2();
                objUserAnimControl.Hit_2Anim();
                objUserHealth.AdjustCurrentHealth(-10);
                if (AIMana.mana <= 100)
                    AIMana.mana += 10;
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
    /// <summary>
    /// Lands for 5 damage and 5 AI mana, and sets the player's animator speed back to 1; a blocked
    /// hit pays like Attack_01.
    /// </summary>
    void Attack_02()
    {
        audio.Play();
        if (objUser.isBlocking == false)
        {
            if (UserControl.isPowerAttack == false)
            {
                objUser.isHit = true;
                objCamera.Shake2();
                objUserAnimControl.Hit_2Anim();
                objUserAnimControl.userAnimator.speed = 1;
                objUserHealth.AdjustCurrentHealth(-5);
                if (AIMana.mana <= 100)
                    AIMana.mana += 5;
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
    /// <summary>
    /// Deals 50 damage on a clean hit, or the heaviest shake plus 20 player mana when blocked. The
    /// AI's mana ends at 0 in every case, so the next power attack needs a full 100 again.
    /// </summary>
    void Power_Attack()
    {
        audio.Play();
        if (objUser.isBlocking == false)
        {
            if (UserControl.isPowerAttack == false)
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
        AIMana.mana = 0;
    }
    /// <summary>
    /// Shows the black block trail; a set isBlockHit is cleared on this call instead of raising
    /// isBlocking.
    /// </summary>
    void Block()
    {
        colorSwordTrail = Color.black;
        if (isBlockHit == false)
        {
            isBlocking = true;
            objAIAnimControl.Block_HoldAnim();
        }
        else
            isBlockHit = false;
    }

}
