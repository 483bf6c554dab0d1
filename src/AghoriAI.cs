/*
 * Runs one enemy fighter as a per-frame priority chain once StartTimer.fightStart is set: it
 * reacts to a power hit, blocks, idles, attacks, ends a round or dies. An attack rolls a move and
 * plays its animation, then resolves it against the player's stance half a second later, while
 * AttackTimer shuts the attack window for a second and counts it. After MaxNumberofHits counted
 * attacks, the AI is stunned if the player blocked that many hits, or else it rests with a short
 * block window; both paths zero the static counters.
 */
using UnityEngine;
using System.Collections;

public class AghoriAI : MonoBehaviour
{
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
    /// Static, so every instance shares it, and Start sets it to 5. A round ends when counter
    /// reaches it, and a stun follows when blockCounter has reached it too.
    /// </summary>
    public static int MaxNumberofHits = 0;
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
    /// Static count of the attack windows closed this round; AttackTimer adds one as each window
    /// closes, and the stun and rest phases zero it.
    /// </summary>
    public static int counter; //Valor Enem.
    public static int blockCounter;
    public static bool drawWinScreen;
    public static bool gameWin;

    public AudioClip hitSword;
    private AudioSource audio;

    void Start () {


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
    /// StartCoroutine runs the body up to its first yield at once, so canAttack is already false on
    /// the next frame and Update starts one attack per second, not one per frame. If the guard
    /// fails, nothing is counted and canAttack stays as it was.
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
    /// Update shows the stunned animation while this waits; afterwards both counters are zeroed and
    /// attacking resumes with no rest phase.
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
    /// Rest phase after a round that was not fully blocked. Example: with MaxAttackDelay 2, the AI
    /// can block for 1 s and attacks again 3 s after the round ends.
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
    /// Waits one sixteenth of the state length that layer 0 of the player's animator reports at the
    /// start, for example 0.05 s for a 0.8 s state.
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
            // When the player is at 0 health, neither outer branch runs and the AI takes no
            // action.
            if (objAIHealth.isDead == false && objUserHealth.curHealth > 0)
            {
                if (isPowerHit == true)
                {
                    // Instantiated prefabs carry the "(Clone)" suffix, so two player characters
                    // get the single hit reaction and all others get the double one.
                    if (objPlayer.name == "Koko(Clone)" || objPlayer.name == "Zahak(Clone)")
                        objAIAnimControl.Hit_1Anim();
                    else
                        objAIAnimControl.Double_HitAnim();
                }
                else if (objUser.isAttactacking == true && canAttack == false)
                {
                    // A stunned AI does nothing here. Otherwise it blocks only the player's
                    // AttackType 0, and only while canBlock is open.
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
                    StartCoroutine(AIDead());
                gameWin = true;
                objAIAnimControl.Die();
            }
            
            // Runs on every fight frame, alive or dead, so an isBlocking raised outside the
            // canBlock window, such as by StunnedTimer, is dropped on the next frame.
            if (canBlock == false)
                isBlocking = false;
        }
    }
    private void Attack()
    {
        colorSwordTrail = Color.white;
        AttackSelection();
        StartCoroutine(AttackTimer());
    }
    /// <summary>
    /// Random.Range with int arguments excludes its upper bound, so the roll is 0 to 3: 1 and 2
    /// pick the basic attacks, 3 picks the power attack and 0 picks nothing, though AttackTimer
    /// still counts that roll. A 3 rolled without 100 mana rolls again, so with low mana the
    /// results 0, 1 and 2 each come up a third of the time.
    /// </summary>
    private void AttackSelection()
    {
        float attackNo;

        if (objUserHealth.curHealth > 0)
            attackNo = Random.Range(0, 4);
        else
            attackNo = 0;
        
        if (attackNo <= 1 && attackNo > 0)
        {
            attackType = 1;
            objAIAnimControl.Attack_01Anim();
            StartCoroutine(waitHIT1());
        }
        else if (attackNo > 1 && attackNo <= 2)
        {
            attackType = 2;
            objAIAnimControl.Attack_02Anim();
            StartCoroutine(waitHIT2());
        }
        else if (attackNo > 2 && attackNo <= 3)
        {
            if (AIMana.mana >= 100)
            {
                attackType = 3;
                objAIAnimControl.Power_AttackAnim();
                StartCoroutine(waitHIT3());
            }
            else
                AttackSelection();
        }       
    }

    /// <summary>
    /// Skips the hit if the AI died or was stunned during the wait. The block is judged by the
    /// player's stance at this moment, not by the stance when the swing began.
    /// </summary>
    IEnumerator waitHIT1()
    {
        yield return new WaitForSeconds(0.5f);
        if (objAIHealth.isDead == false && isStunned == false)
            Attack_01();
    }

    IEnumerator waitHIT2()
    {
        yield return new WaitForSeconds(0.5f);
        if (objAIHealth.isDead == false && isStunned == false)
            Attack_02();
    }

    IEnumerator waitHIT3()
    {
        yield return new WaitForSeconds(0.5f);
        if (objAIHealth.isDead == false && isStunned == false)
            Power_Attack();
    }

    /// <summary>
    /// With the limit at 5, a round in which the player blocked 5 hits leads to StunnedTimer, and
    /// one with 4 blocks leads to the rest phase.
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

    private void Idle()
    {     
        objAIAnimControl.IdleAnim();
    }


    /// <summary>
    /// When the hit is unblocked, it deals 10 damage and gives the AI 10 mana; the mana check comes
    /// before the add, so 100 becomes 110. When it is blocked, it counts toward blockCounter and
    /// gives the player 5 mana.
    /// </summary>
    private void Attack_01()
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

    private void Attack_02()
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
    /// The AI's mana is zeroed whatever the outcome and this move adds none, so the next power
    /// attack needs 100 mana again, for example ten landed Attack_01 hits starting from 0.
    /// </summary>
    private void Power_Attack()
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
    /// A pending isBlockHit is consumed by this call instead of holding the block, so the hold
    /// resumes on the next frame that reaches Block.
    /// </summary>
    private void Block()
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
