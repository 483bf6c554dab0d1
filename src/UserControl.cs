/*
 * Drives the player fighter in a one-on-one duel: Update turns mouse presses on four on-screen
 * buttons (block, two attacks and a power attack) into animation calls and state flags, and OnGUI
 * draws those same buttons. Start reads the scene name once and binds the single enemy AI
 * component that matches it. Attack_01, Attack_02, Power_Attack and AIPowerHitTimer later branch
 * on that same name, so they only touch the reference that was bound. Hits and blocks move enemy
 * health, the two static mana pools and the camera shake. Coroutines release the block, attack and
 * hit states after fractions of the current animation length. Statics such as the AI win flags,
 * drawDeadScreen and counterPowerAttack are reset in Start, because static values survive scene
 * loads.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

/// <summary>
/// Needs a UserHealth component on this object and one object tagged Player that carries
/// UserAnimControl. It also needs one object tagged Enemy with AIHealth and AIAnimControl, and a
/// MainCamera with CameraShake and CameraMovement. Start looks each of these up once, and later
/// code uses them directly.
/// </summary>
public class UserControl : MonoBehaviour
{

    //For animations
    public UserAnimControl animControl;
    /// <summary>
    /// Read every frame in Update; a current health of zero or below marks the player dead.
    /// </summary>
    private UserHealth objUserHealth;

    //For UI
    private Texture blockTexture = new Texture();
    /// <summary>
    /// Each button has a normal texture, a hover texture and a screen rectangle. Start replaces
    /// these new Texture() initialisers with Resources.Load results. Because of the as cast, an
    /// asset that fails to load leaves the field null.
    /// </summary>
    private Texture blockTextureHover = new Texture();
    /// <summary>
    /// The rectangles use GUI coordinates with the origin at the top left. They are sized from
    /// Screen in Start, so they keep the resolution that was current at that moment.
    /// </summary>
    private Rect blockTextureRect;
    private Texture attack01Texture = new Texture();
    private Texture attack01TextureHover = new Texture();
    private Rect attack01TextureRect;
    private Texture attack02Texture = new Texture();
    private Texture attack02TextureHover = new Texture();
    private Rect attack02TextureRect;
    private Texture powerAttackTexture = new Texture();
    private Texture powerAttackTextureHover = new Texture();
    private Rect powerAttackTextureRect;
    /// <summary>
    /// Drawn over the power button whenever UserMana.mana is below 100.
    /// </summary>
    private Texture texPowerAttackDisabled = new Texture();

    /// <summary>
    /// Cursor position converted to GUI space in Update; OnGUI reuses it for the hover test in the
    /// same frame.
    /// </summary>
    private Vector2 mouse;

    //For AI status
    private KatyaAI objKatyaAI;
    /// <summary>
    /// Start assigns only one of these nine references, the one whose level name matches
    /// loadedLevel. The rest stay null, and every later use sits behind the same level-name test.
    /// </summary>
    private GuenaAI objGuenaAI;
    private MitraAI objMitraAI;
    private KokoAI objKokoAI;
    private GuepardoAI objGuepardoAI;
    private ZahakAI objZahakAI;
    private ShainaAI objShainaAI;
    private LolitaAI objLolitaAI;
    private AghoriAI objAghoriAI;
    /// <summary>
    /// Enemy health and enemy animation go through these shared components, whichever AI type the
    /// level uses.
    /// </summary>
    private AIHealth objAIHealth;
    private AIAnimControl objAIAnimControl;

    //For AI Effect
    private CameraShake objCamera;
    private CameraMovement objCameraMovement;
    /// <summary>
    /// Static, so it can be read without a reference to this object. It is set to black while the
    /// block button is used and to white when an attack starts.
    /// </summary>
    public static Color colorSwordTrail;
    /// <summary>
    /// Cleared when any attack begins and set again only at the end of AttackFinish, so attack
    /// presses during a running attack are ignored.
    /// </summary>
    public bool canAttack = true;
    public bool counterRunning = true;
    /// <summary>
    /// True from an attack press until AttackFinish completes.
    /// </summary>
    public bool isAttactacking;
    public bool isBlocking;
    public bool isHit;
    public bool isBlockHit;
    /// <summary>
    /// While this is true, Update re-issues the power attack animation every frame, after the idle
    /// call has run.
    /// </summary>
    public bool animPARun;
    /// <summary>
    /// 0 for both normal attacks and 1 for the power attack; AttackFinish chooses its timing and
    /// camera work from this value.
    /// </summary>
    public int AttackType;
    /// <summary>
    /// Set once health reaches zero or below; nothing in this class clears it again.
    /// </summary>
    public bool isDead;
    public bool revive;
    /// <summary>
    /// Scene name captured in Start. Every per-enemy branch compares against it.
    /// </summary>
    private string loadedLevel = string.Empty;
    /// <summary>
    /// Static flag set by PlayerDeadScreen two seconds after the player dies.
    /// </summary>
    public static bool drawDeadScreen;

    //PowerAttack
    public static bool isPowerAttack = false;
    /// <summary>
    /// Counts power attacks in the current fight. Start sets it back to 0.
    /// </summary>
    public static int counterPowerAttack;

    //Effects
    public GameObject EffectKoko1;
    public GameObject EffectKoko2;
    public GameObject EffectKoko3;
    public GameObject EffectZahak1;
    public GameObject EffectZahak2;
    public GameObject EffectZahak3;
    /// <summary>
    /// Spawn points for the effect prefabs, computed once in Start from the positions at that
    /// moment; later movement does not update them.
    /// </summary>
    public Vector3 effect1instantiatePos;
    public Vector3 effect2instantiatePos;
    public Vector3 effect3instantiatePos;
    /// <summary>
    /// Filled in Start from the Enemy tag; its position anchors the effect spawn points.
    /// </summary>
    public GameObject Enemy;

    //Sounds
    public AudioClip hitMagic;
    /// <summary>
    /// Each clip has its own AudioSource, so the sounds can overlap without cutting each other off.
    /// </summary>
    private AudioSource audioMagic;
    public AudioClip hitKick1;
    public AudioClip hitKick2;
    private AudioSource audioKick1;
    private AudioSource audioKick2;
    public AudioClip hitSword;
    private AudioSource audioSword;

    // Use this for initialization
    void Start()
    {
        // Reads the active scene's name once. That name decides which AI type is bound below and
        // which branch each attack method takes.
        loadedLevel = Application.loadedLevelName;
        animControl = GameObject.FindWithTag("Player").GetComponent<UserAnimControl>();
        objUserHealth = gameObject.GetComponent<UserHealth>();

        // The else-if chain binds exactly one AI reference. For a scene name outside Level_01 to
        // Level_09, none is bound, and the per-level enemy reactions in the attack methods are
        // then skipped.
        if (loadedLevel == "Level_01")
        {
            objKatyaAI = GameObject.FindGameObjectWithTag("Enemy").GetComponent<KatyaAI>();
        }

        else if (loadedLevel == "Level_02")
        {
            objGuenaAI = GameObject.FindGameObjectWithTag("Enemy").GetComponent<GuenaAI>();
        }

        else if (loadedLevel == "Level_03")
        {
            objMitraAI = GameObject.FindGameObjectWithTag("Enemy").GetComponent<MitraAI>();
        }

        else if (loadedLevel == "Level_04")
        {
            objKokoAI = GameObject.FindGameObjectWithTag("Enemy").GetComponent<KokoAI>();
        }

        else if (loadedLevel == "Level_05")
        {
            objGuepardoAI = GameObject.FindGameObjectWithTag("Enemy").GetComponent<GuepardoAI>();
        }

        else if (loadedLevel == "Level_06")
        {
            objZahakAI = GameObject.FindGameObjectWithTag("Enemy").GetComponent<ZahakAI>();
        }

        else if (loadedLevel == "Level_07")
        {
            objShainaAI = GameObject.FindGameObjectWithTag("Enemy").GetComponent<ShainaAI>();
        }

        else if (loadedLevel == "Level_08")
        {
            objLolitaAI = GameObject.FindGameObjectWithTag("Enemy").GetComponent<LolitaAI>();
        }

        else if (loadedLevel == "Level_09")
        {
            objAghoriAI = GameObject.FindGameObjectWithTag("Enemy").GetComponent<AghoriAI>();
        }

        //AI
        Enemy = GameObject.FindGameObjectWithTag("Enemy");
        objAIHealth = GameObject.FindGameObjectWithTag("Enemy").GetComponent<AIHealth>();
        objAIAnimControl = GameObject.FindGameObjectWithTag("Enemy").GetComponent<AIAnimControl>();
        // Both camera components come from the MainCamera-tagged object. The attack methods use
        // its Shake calls, and the power attack uses its movement calls.
        objCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CameraShake>();
        objCameraMovement = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CameraMovement>();

        //For UI
        blockTexture =
        Resources.Load("UI Elements/In Game/block") as Texture;
        blockTextureHover =
        Resources.Load("UI Elements/In Game/block_hover") as Texture;
        attack01Texture =
        Resources.Load("UI Elements/In Game/attack_01") as Texture;
        attack01TextureHover =
        Resources.Load("UI Elements/In Game/attack_01_hover") as Texture;
        attack02Texture =
        Resources.Load("UI Elements/In Game/attack_02") as Texture;
        attack02TextureHover =
        Resources.Load("UI Elements/In Game/attack_02_hover") as Texture;
        powerAttackTexture =
        Resources.Load("UI Elements/In Game/power_attack") as Texture;
        powerAttackTextureHover =
        Resources.Load("UI Elements/In Game/power_attack_hover") as Texture;
        texPowerAttackDisabled = Resources.Load("UI Elements/In Game/power_attack_hover") as Texture;
        // Example at 1920x1080: Screen.width / 18 is integer division, giving 106, so the block
        // rect is (106, 720, 320, 270) in the lower left of the screen.
        blockTextureRect = new Rect(Screen.width / 18, Screen.height / 1.5f, Screen.width / 6f, Screen.height / 4f);
        // At 1920x1080 the first attack rect is about (1280, 831, 213, 196), near the bottom
        // right.
        attack01TextureRect = new Rect(Screen.width / 1.5f, Screen.height / 1.3f, Screen.width / 9f, Screen.height / 5.5f);
        // At 1920x1080 this is about (1600, 548, 213, 196), above and to the right of the first
        // attack button.
        attack02TextureRect = new Rect(Screen.width / 1.2f, Screen.height / 1.97f, Screen.width / 9f, Screen.height / 5.5f);
        // At 1920x1080 this is about (1536, 771, 320, 270). At that size none of the three attack
        // rects overlap, so the else-if order in Update never has to choose between two of them.
        powerAttackTextureRect = new Rect(Screen.width / 1.25f, Screen.height / 1.4f, Screen.width / 6f, Screen.height / 4f);

        //Counter for PowerAttack
        counterPowerAttack = 0;

        //AI winning condition
        KatyaAI.drawWinScreen = false;
        // The win flags on all nine AI types are static and are cleared here whatever the level.
        // Otherwise, a win left over from an earlier fight would keep OnGUI from drawing the
        // buttons.
        KatyaAI.gameWin = false;
        GuenaAI.drawWinScreen = false;
        GuenaAI.gameWin = false;
        MitraAI.drawWinScreen = false;
        MitraAI.gameWin = false;
        KokoAI.drawWinScreen = false;
        KokoAI.gameWin = false;
        GuepardoAI.drawWinScreen = false;
        GuepardoAI.gameWin = false;
        ZahakAI.drawWinScreen = false;
        ZahakAI.gameWin = false;
        ShainaAI.drawWinScreen = false;
        ShainaAI.gameWin = false;
        LolitaAI.drawWinScreen = false;
        LolitaAI.gameWin = false;
        AghoriAI.drawWinScreen = false;
        AghoriAI.gameWin = false;

        //Player dead condition
        drawDeadScreen = false;

        //Player dead condition
        drawDeadScreen = false;

        //Effects
        //EffectKoko 
        //Player
        effect1instantiatePos.x = Enemy.transform.position.x + 1;
        // Offset (1, 0, 1) from the enemy at Start. Power_Attack spawns the Koko and Zahak effects
        // here.
        effect1instantiatePos.y = Enemy.transform.position.y;
        effect1instantiatePos.z = Enemy.transform.position.z + 1;

        //Enemy
        effect2instantiatePos.x = gameObject.transform.position.x + 5;
        // Offset (5, 17, 5) from this object. Attack_01 and Attack_02 spawn their Koko and Zahak
        // effects here.
        effect2instantiatePos.y = gameObject.transform.position.y + 17;
        effect2instantiatePos.z = gameObject.transform.position.z + 5;

        //EffectZahak
        effect3instantiatePos.x = Enemy.transform.position.x + 2;
        // Offset (2, 0, 2) from the enemy, taken at Start like the other two.
        effect3instantiatePos.y = Enemy.transform.position.y;
        effect3instantiatePos.z = Enemy.transform.position.z + 2;

        //Sounds
        audioMagic = GetComponent<AudioSource>();
        // The other three clips get sources of their own, so each Play() below sounds its own
        // clip.
        audioKick1 = gameObject.AddComponent<AudioSource>();
        audioKick2 = gameObject.AddComponent<AudioSource>();
        audioSword = gameObject.AddComponent<AudioSource>();
        // audioMagic uses an AudioSource that must already be on this object. If there is none,
        // GetComponent returns null and this assignment throws.
        audioMagic.clip = hitMagic;
        audioKick1.clip = hitKick1;
        audioKick2.clip = hitKick2;
        audioSword.clip = hitSword;
    }


    //Timer for the animation to stay 
    IEnumerator BlockFinish()
    {
        // Waits half the length of the animator state that is current when the coroutine starts,
        // for example 0.6 s for a 1.2 s clip, then releases the block. Holding the button sets
        // isBlocking again each frame in Update.
        yield return new WaitForSeconds(animControl.userAnimator.GetCurrentAnimatorStateInfo(0).length / 2);
        isBlocking = false;
    }

    //Timer for the animation to finish
    IEnumerator AttackFinish()
    {
        // A normal attack frees the player after a third of the current state's length, for
        // example 0.4 s for a 1.2 s clip.
        if (AttackType == 0)
        {
            yield return new WaitForSeconds(animControl.userAnimator.GetCurrentAnimatorStateInfo(0).length / 3);
        }
        else if (AttackType == 1)
        {
            // WaitForSeconds counts scaled time. At 0.3 the next wait stretches in real time: a
            // clip length of 2 s takes about 6.7 s of real time.
            Time.timeScale = 0.3f;
            objCameraMovement.PowerAttackMove();
            // animPARun makes Update replay Power_AttackAnim every frame, so the idle call Update
            // makes while canAttack is false does not replace it during the slow motion.
            animPARun = true;
            animControl.Power_AttackAnim();
            // The length is read just after Power_AttackAnim, from whatever state the animator
            // reports at that point.
            yield return new WaitForSeconds(animControl.userAnimator.GetCurrentAnimatorStateInfo(0).length);
            // The camera move out is started at normal speed one second before its phase is reset
            // below.
            objCameraMovement.PowerAttackMoveOut();
            // Normal time is restored before the last wait, so that wait lasts one real second.
            Time.timeScale = 1;
            yield return new WaitForSeconds(1);
            // Resets the camera phase, isPowerAttack and animPARun together once the power
            // attack's camera pass is over.
            objCameraMovement.camerPhase = 0;
            isPowerAttack = false;
            animPARun = false;
        }
        // Both attack types end here. Restoring canAttack is what allows the next attack press in
        // Update.
        isAttactacking = false;
        canAttack = true;
    }

    IEnumerator IdleTimer()
    {
        // After a quarter of the current state's length (0.3 s for a 1.2 s clip), this restores
        // normal animator speed, returns to idle and clears both hit flags.
        yield return new WaitForSeconds(animControl.userAnimator.GetCurrentAnimatorStateInfo(0).length / 4);
        animControl.userAnimator.speed = 1;
        animControl.IdleAnim();
        isHit = false;
        isBlockHit = false;
    }


    // Update is called once per frame
    void Update()
    {

        Debug.Log(objUserHealth.curHealth);
        // Nothing below runs until StartTimer.fightStart is true. The cursor's y is flipped
        // because Input.mousePosition counts from the bottom of the screen while GUI rects count
        // from the top; at a height of 1080, a cursor at y 100 becomes 980.
        if (StartTimer.fightStart)
        {

            //For UI
            mouse = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);

            //Player still alive
            if (objUserHealth.curHealth > 0)
            {
                //Player block;
                if (blockTextureRect.Contains(mouse) && Input.GetMouseButtonDown(0))
                {
                    //For sword trails color
                    colorSwordTrail = Color.black;

                    //Playing the transition block animation
                    animControl.Block_HoldAnim();
                    // The first frame of a press sets isBlocking and starts BlockFinish. Later
                    // frames of the same hold take the next branch instead.
                    isBlocking = true;

                    StartCoroutine(BlockFinish());
                }

                else if (blockTextureRect.Contains(mouse) && Input.GetMouseButton(0) && !isBlockHit)
                {
                    //For sword trails color
                    colorSwordTrail = Color.black;

                    // While the button is held, the block is kept up each frame unless isBlockHit
                    // is set. In that case the isBlockHit check at the end of Update keeps
                    // isBlocking on instead.
                    animControl.Block_HoldAnim();
                    isBlocking = true;
                }


                //Player is unblocking
                else
                {
                    // Any frame without the block button clears isBlocking, including the frame
                    // after a power attack sets it.
                    isBlocking = false;
                }

                //Player not blocking but attacks 
                if (!isBlocking)
                {

                    //Player attacks very fast
                    if (attack01TextureRect.Contains(mouse) && Input.GetMouseButtonDown(0) && canAttack)
                    {
                        //For sword trails color
                        colorSwordTrail = Color.white;

                        // Both normal attacks use type 0, the short release in AttackFinish. Only
                        // the animation starts here; enemy damage and mana are applied separately
                        // by Attack_01 and Attack_02.
                        AttackType = 0;

                        animControl.Attack_01Anim();
                        isAttactacking = true;
                        // Clearing canAttack here blocks the other two attack branches until
                        // AttackFinish restores it.
                        canAttack = false;

                        StartCoroutine(AttackFinish());
                    }

                    //Player attacks very fast
                    else if (attack02TextureRect.Contains(mouse) && Input.GetMouseButtonDown(0) && canAttack)
                    {
                        //For sword trails color
                        colorSwordTrail = Color.white;

                        // Same flow as the first attack, but with Attack_02Anim; Attack_02 applies
                        // the damage for this one.
                        AttackType = 0;

                        animControl.Attack_02Anim();
                        isAttactacking = true;
                        canAttack = false;

                        StartCoroutine(AttackFinish());
                    }

                    //Player attacks and power browzer attack begins
                    else if (powerAttackTextureRect.Contains(mouse) && Input.GetMouseButtonDown(0) && UserMana.mana >= 100 && canAttack)
                    {
                        // The power button needs at least 100 mana as well as canAttack. No
                        // animation starts here: AttackFinish starts it after switching to slow
                        // motion.
                        isPowerAttack = true;

                        //For sword trails color
                        colorSwordTrail = Color.white;

                        AttackType = 1;
                        // isBlocking is set for this frame only; the next frame's block test
                        // clears it unless the block button is pressed.
                        isBlocking = true;

                        isAttactacking = true;
                        canAttack = false;

                        StartCoroutine(AttackFinish());
                    }


                    //Player is doing neither block nor attack, player is idle
                    else
                    {
                        // Reached when the player is not blocking and no attack started this
                        // frame. This includes every frame of an attack already running, since
                        // canAttack is then false.
                        Idle();
                    }
                }
            }

            //Die animation
            else
            {
                Debug.Log("jiokjss");
                // Health at zero or below marks the player dead, and the flag is then kept.
                isDead = true;
            }

            //If player is dead
            if (isDead)
            {
                // While isDead stays true, this block runs every frame. It re-issues the death and
                // enemy victory animations and starts another PlayerDeadScreen coroutine each
                // time.
                Debug.Log("dead" + isDead);
                animControl.IdleAnim();
                animControl.Die_SitAnim();

                //Triggering AI victory animation
                objAIAnimControl.VictoryAnim();
                StartCoroutine(PlayerDeadScreen());

            }

            // Nothing in this class sets isBlockHit to true. While it is true, the guard-hit
            // animation plays and isBlocking is forced on, overriding the clear above, until
            // IdleTimer resets it.
            if (isBlockHit)
            {
                animControl.Block_HitAnim();
                isBlocking = true;
            }

            // Runs after the Idle call above, so the power attack animation wins over idle during
            // AttackFinish's slow motion.
            if (animPARun){
                animControl.Power_AttackAnim();
            }
        }
    }

    /// <summary>
    /// Sets the static drawDeadScreen after two seconds of scaled time.
    /// </summary>
    IEnumerator PlayerDeadScreen(){


        yield return new WaitForSeconds(2);
        drawDeadScreen = true;
    }

    void OnGUI()
    {
        // Buttons are drawn only during a fight that is not paused, not won by any AI type and not
        // lost. All nine static gameWin flags are checked because any one of the AI types may be
        // the enemy.
        if (StartTimer.fightStart && !Pause.gamePaused && !KatyaAI.gameWin && !GuenaAI.gameWin && !MitraAI.gameWin
            && !KokoAI.gameWin && !GuepardoAI.gameWin && !ZahakAI.gameWin && !ShainaAI.gameWin && !LolitaAI.gameWin
            && !AghoriAI.gameWin && !isDead)
        {

            // The block button shows its hover texture for as long as the left button is held
            // inside it.
            if (blockTextureRect.Contains(mouse) && Input.GetMouseButton(0))
            {
                GUI.DrawTexture(blockTextureRect, blockTextureHover, ScaleMode.StretchToFill, true, 1);
            }

            else
            {
                GUI.DrawTexture(blockTextureRect, blockTexture, ScaleMode.StretchToFill, true, 1);
            }

            // Each attack button shows its hover texture on the frame of the press and while held
            // inside it; otherwise it shows the normal texture.
            if (attack01TextureRect.Contains(mouse) && Input.GetMouseButtonDown(0))
            {
                GUI.DrawTexture(attack01TextureRect, attack01TextureHover, ScaleMode.StretchToFill, true, 1);
            }

            else if (attack01TextureRect.Contains(mouse) && Input.GetMouseButton(0))
            {
                GUI.DrawTexture(attack01TextureRect, attack01TextureHover, ScaleMode.StretchToFill, true, 1);
            }

            else
            {
                GUI.DrawTexture(attack01TextureRect, attack01Texture, ScaleMode.StretchToFill, true, 1);
            }


            if (attack02TextureRect.Contains(mouse) && Input.GetMouseButtonDown(0))
            {
                GUI.DrawTexture(attack02TextureRect, attack02TextureHover, ScaleMode.StretchToFill, true, 1);
            }

            else if (attack02TextureRect.Contains(mouse) && Input.GetMouseButton(0))
            {
                GUI.DrawTexture(attack02TextureRect, attack02TextureHover, ScaleMode.StretchToFill, true, 1);
            }

            else
            {
                GUI.DrawTexture(attack02TextureRect, attack02Texture, ScaleMode.StretchToFill, true, 1);
            }


            if (powerAttackTextureRect.Contains(mouse) && Input.GetMouseButtonDown(0))
            {
                GUI.DrawTexture(powerAttackTextureRect, powerAttackTextureHover, ScaleMode.StretchToFill, true, 1);
            }

            else if (powerAttackTextureRect.Contains(mouse) && Input.GetMouseButton(0))
            {
                GUI.DrawTexture(powerAttackTextureRect, powerAttackTextureHover, ScaleMode.StretchToFill, true, 1);
            }

            else
            {
                GUI.DrawTexture(powerAttackTextureRect, powerAttackTexture, ScaleMode.StretchToFill, true, 1);
            }

             // Drawn after the power button, so it covers that button until mana reaches 100, the
             // same threshold Update uses to allow the attack.
             if (UserMana.mana < 100)
            {
                GUI.DrawTexture(powerAttackTextureRect, texPowerAttackDisabled, ScaleMode.StretchToFill, true, 1);
            }
        }
    }


    //Attack_01
    void Attack_01()
    {
        // Sound and effect are picked by this object's instance name; Instantiate appends (Clone)
        // to names. Koko and Zahak spawn a magic effect at effect2instantiatePos, other listed
        // names only play a sound, and an unlisted name plays nothing.
        if (gameObject.name == "Koko(Clone)"){
            audioMagic.Play();
            Instantiate(EffectKoko1, effect2instantiatePos, Quaternion.identity);
        }

        else if (gameObject.name == "Zahak(Clone)"){
            audioMagic.Play();
            Instantiate(EffectZahak1, effect2instantiatePos, Quaternion.identity);
        }

        else if (gameObject.name == "Katya(Clone)" || gameObject.name == "Guena(Clone)" || gameObject.name == "Shaina(Clone)"){
            audioSword.Play();
        }

        else if (gameObject.name == "Mitra(Clone)" || gameObject.name == "Guepardo(Clone)"){
            audioKick1.Play();
        }
        //Enemy hit animation
        if (loadedLevel == "Level_01")
        {
            // An unguarded hit shakes the camera harder, costs the enemy 10 health and gives the
            // player 5 mana. A guarded hit instead uses the lighter shake, flags the enemy's
            // isBlockHit and gives the AI 5 mana.
            if (!objKatyaAI.isBlocking)
            {
                //Camera shaking when being hit
                objCamera.Shake2();
                objAIAnimControl.Hit_2Anim();

                //Adjust enemy current health
                objAIHealth.AdjustCurrentHealth(-10);

                //Adding mana bar increment
                if (UserMana.mana <= 100)
                {
                    // The test comes before the increment, so 100 passes and becomes 105, while
                    // 105 fails; mana therefore stops at 105 at most.
                    UserMana.mana += 5;
                }
            }

            else
            {
                objCamera.Shake1();
                // Marks the blocked hit on the enemy's own AI component; together with
                // Block_HitAnim, this replaces the damage path.
                objKatyaAI.isBlockHit = true;
                objAIAnimControl.Block_HitAnim();

                //AI receives excess mana becuase player blocked his attack
                if (AIMana.mana <= 100)
                {
                    // Same pattern as the player's mana: AI mana at 100 becomes 105, and nothing
                    // higher is reached from here.
                    AIMana.mana += 5;
                }
            }
        }

        else if (loadedLevel == "Level_02")
        {
            // Level_02 repeats the Level_01 rule, checking GuenaAI's blocking state.
            if (!objGuenaAI.isBlocking)
            {
                //Camera shaking when being hit
                objCamera.Shake2();
                objAIAnimControl.Hit_2Anim();

                //Adjust enemy current health
                objAIHealth.AdjustCurrentHealth(-10);

                //Adding mana bar increment
                if (UserMana.mana <= 100)
                {
                    UserMana.mana += 5;
                }
            }

            else
            {
                objCamera.Shake1();
                objGuenaAI.isBlockHit = true;
                objAIAnimControl.Block_HitAnim();

                //AI receives excess mana becuase player blocked his attack
                if (AIMana.mana <= 100)
                {
                    AIMana.mana += 5;
                }
            }
        }

        else if (loadedLevel == "Level_03")
        {
            // Level_03 applies the same rule to MitraAI.
            if (!objMitraAI.isBlocking)
            {
                //Camera shaking when being hit
                objCamera.Shake2();
                objAIAnimControl.Hit_2Anim();

                //Adjust enemy current health
                objAIHealth.AdjustCurrentHealth(-10);

                //Adding mana bar increment
                if (UserMana.mana <= 100)
                {
                    UserMana.mana += 5;
                }
            }

            else
            {
                objCamera.Shake1();
                objMitraAI.isBlockHit = true;
                objAIAnimControl.Block_HitAnim();

                //AI receives excess mana becuase player blocked his attack
                if (AIMana.mana <= 100)
                {
                    AIMana.mana += 5;
                }
            }
        }

        else if (loadedLevel == "Level_04")
        {
            // Level_04 applies it to KokoAI.
            if (!objKokoAI.isBlocking)
            {
                //Camera shaking when being hit
                objCamera.Shake2();
                objAIAnimControl.Hit_2Anim();

                //Adjust enemy current health
                objAIHealth.AdjustCurrentHealth(-10);

                //Adding mana bar increment
                if (UserMana.mana <= 100)
                {
                    UserMana.mana += 5;
                }
            }

            else
            {
                objCamera.Shake1();
                objKokoAI.isBlockHit = true;
                objAIAnimControl.Block_HitAnim();

                //AI receives excess mana becuase player blocked his attack
                if (AIMana.mana <= 100)
                {
                    AIMana.mana += 5;
                }
            }
        }

        else if (loadedLevel == "Level_05")
        {
            // Level_05 applies it to GuepardoAI.
            if (!objGuepardoAI.isBlocking)
            {
                //Camera shaking when being hit
                objCamera.Shake2();
                objAIAnimControl.Hit_2Anim();

                //Adjust enemy current health
                objAIHealth.AdjustCurrentHealth(-10);

                //Adding mana bar increment
                if (UserMana.mana <= 100)
                {
                    UserMana.mana += 5;
                }
            }

            else
            {
                objCamera.Shake1();
                objGuepardoAI.isBlockHit = true;
                objAIAnimControl.Block_HitAnim();

                //AI receives excess mana becuase player blocked his attack
                if (AIMana.mana <= 100)
                {
                    AIMana.mana += 5;
                }
            }
        }

        else if (loadedLevel == "Level_06")
        {
            // Level_06 applies it to ZahakAI.
            if (!objZahakAI.isBlocking)
            {
                //Camera shaking when being hit
                objCamera.Shake2();
                objAIAnimControl.Hit_2Anim();

                //Adjust enemy current health
                objAIHealth.AdjustCurrentHealth(-10);

                //Adding mana bar increment
                if (UserMana.mana <= 100)
                {
                    UserMana.mana += 5;
                }
            }

            else
            {
                objCamera.Shake1();
                objZahakAI.isBlockHit = true;
                objAIAnimControl.Block_HitAnim();

                //AI receives excess mana becuase player blocked his attack
                if (AIMana.mana <= 100)
                {
                    AIMana.mana += 5;
                }
            }
        }

        else if (loadedLevel == "Level_07")
        {
            // Level_07 applies it to ShainaAI.
            if (!objShainaAI.isBlocking)
            {
                //Camera shaking when being hit
                objCamera.Shake2();
                objAIAnimControl.Hit_2Anim();

                //Adjust enemy current health
                objAIHealth.AdjustCurrentHealth(-10);

                //Adding mana bar increment
                if (UserMana.mana <= 100)
                {
                    UserMana.mana += 5;
                }
            }

            else
            {
                objCamera.Shake1();
                objShainaAI.isBlockHit = true;
                objAIAnimControl.Block_HitAnim();

                //AI receives excess mana becuase player blocked his attack
                if (AIMana.mana <= 100)
                {
                    AIMana.mana += 5;
                }
            }
        }

        else if (loadedLevel == "Level_08")
        {
            // Level_08 applies it to LolitaAI.
            if (!objLolitaAI.isBlocking)
            {
                //Camera shaking when being hit
                objCamera.Shake2();
                objAIAnimControl.Hit_2Anim();

                //Adjust enemy current health
                objAIHealth.AdjustCurrentHealth(-10);

                //Adding mana bar increment
                if (UserMana.mana <= 100)
                {
                    UserMana.mana += 5;
                }
            }

            else
            {
                objCamera.Shake1();
                objLolitaAI.isBlockHit = true;
                objAIAnimControl.Block_HitAnim();

                //AI receives excess mana becuase player blocked his attack
                if (AIMana.mana <= 100)
                {
                    AIMana.mana += 5;
                }
            }
        }

        else if (loadedLevel == "Level_09")
        {
            // Level_09 applies it to AghoriAI; any other scene name leaves the enemy untouched.
            if (!objAghoriAI.isBlocking)
            {
                //Camera shaking when being hit
                objCamera.Shake2();
                objAIAnimControl.Hit_2Anim();

                //Adjust enemy current health
                objAIHealth.AdjustCurrentHealth(-10);

                //Adding mana bar increment
                if (UserMana.mana <= 100)
                {
                    UserMana.mana += 5;
                }
            }

            else
            {
                objCamera.Shake1();
                objAghoriAI.isBlockHit = true;
                objAIAnimControl.Block_HitAnim();

                //AI receives excess mana becuase player blocked his attack
                if (AIMana.mana <= 100)
                {
                    AIMana.mana += 5;
                }
            }
        }
    }

    //Attack_02
    void Attack_02()
    {
        // Same structure as Attack_01, but it spawns the third Koko or Zahak effect turned by this
        // object's local rotation, and its kick sound is the second clip.
        if (gameObject.name == "Koko(Clone)"){
            audioMagic.Play();
            Instantiate(EffectKoko3, effect2instantiatePos, gameObject.transform.localRotation);
        }

        else if (gameObject.name == "Zahak(Clone)"){
            audioMagic.Play();
            Instantiate(EffectZahak3, effect2instantiatePos, gameObject.transform.localRotation);
        }

        else if (gameObject.name == "Katya(Clone)" || gameObject.name == "Guena(Clone)" || gameObject.name == "Shaina(Clone)"){
            audioSword.Play();
        }

        else if (gameObject.name == "Mitra(Clone)" || gameObject.name == "Guepardo(Clone)"){
            audioKick2.Play();
        }

        //Enemy hit animation
        if (loadedLevel == "Level_01")
        {
            // Unguarded, this hit takes 5 health with the lighter Hit_1Anim, half of Attack_01's
            // 10, yet still gives the player the same 5 mana.
            if (!objKatyaAI.isBlocking)
            {
                //Camera shaking when being hit
                objCamera.Shake2();
                objAIAnimControl.Hit_1Anim();

                //Adjust enemy current health
                objAIHealth.AdjustCurrentHealth(-5);

                //Adding mana bar increment
                if (UserMana.mana <= 100)
                {
                    UserMana.mana += 5;
                }

            }

            else
            {
                // A guarded hit here is treated exactly as in Attack_01: light shake, enemy block
                // flag and 5 AI mana.
                objCamera.Shake1();
                objKatyaAI.isBlockHit = true;
                objAIAnimControl.Block_HitAnim();

                //AI receives excess mana becuase player blocked his attack
                if (AIMana.mana <= 100)
                {
                    AIMana.mana += 5;
                }
            }
        }


        else if (loadedLevel == "Level_02")
        {
            // Level_02 uses GuenaAI's blocking state for the same split.
            if (!objGuenaAI.isBlocking)
            {
                //Camera shaking when being hit
                objCamera.Shake2();
                objAIAnimControl.Hit_1Anim();

                //Adjust enemy current health
                objAIHealth.AdjustCurrentHealth(-5);

                //Adding mana bar increment
                if (UserMana.mana <= 100)
                {
                    UserMana.mana += 5;
                }

            }

            else
            {
                objCamera.Shake1();
                objGuenaAI.isBlockHit = true;
                objAIAnimControl.Block_HitAnim();

                //AI receives excess mana becuase player blocked his attack
                if (AIMana.mana <= 100)
                {
                    AIMana.mana += 5;
                }
            }
        }

        else if (loadedLevel == "Level_03")
        {
            // Level_03 applies the split to MitraAI.
            if (!objMitraAI.isBlocking)
            {
                //Camera shaking when being hit
                objCamera.Shake2();
                objAIAnimControl.Hit_1Anim();

                //Adjust enemy current health
                objAIHealth.AdjustCurrentHealth(-5);

                //Adding mana bar increment
                if (UserMana.mana <= 100)
                {
                    UserMana.mana += 5;
                }

            }

            else
            {
                objCamera.Shake1();
                objMitraAI.isBlockHit = true;
                objAIAnimControl.Block_HitAnim();

                //AI receives excess mana becuase player blocked his attack
                if (AIMana.mana <= 100)
                {
                    AIMana.mana += 5;
                }
            }
        }

        else if (loadedLevel == "Level_04")
        {
            // Level_04 applies it to KokoAI.
            if (!objKokoAI.isBlocking)
            {
                //Camera shaking when being hit
                objCamera.Shake2();
                objAIAnimControl.Hit_1Anim();

                //Adjust enemy current health
                objAIHealth.AdjustCurrentHealth(-5);

                //Adding mana bar increment
                if (UserMana.mana <= 100)
                {
                    UserMana.mana += 5;
                }

            }

            else
            {
                objCamera.Shake1();
                objKokoAI.isBlockHit = true;
                objAIAnimControl.Block_HitAnim();

                //AI receives excess mana becuase player blocked his attack
                if (AIMana.mana <= 100)
                {
                    AIMana.mana += 5;
                }
            }
        }

        else if (loadedLevel == "Level_05")
        {
            // Level_05 applies it to GuepardoAI.
            if (!objGuepardoAI.isBlocking)
            {
                //Camera shaking when being hit
                objCamera.Shake2();
                objAIAnimControl.Hit_1Anim();

                //Adjust enemy current health
                objAIHealth.AdjustCurrentHealth(-5);

                //Adding mana bar increment
                if (UserMana.mana <= 100)
                {
                    UserMana.mana += 5;
                }

            }

            else
            {
                objCamera.Shake1();
                objGuepardoAI.isBlockHit = true;
                objAIAnimControl.Block_HitAnim();

                //AI receives excess mana becuase player blocked his attack
                if (AIMana.mana <= 100)
                {
                    AIMana.mana += 5;
                }
            }
        }

        else if (loadedLevel == "Level_06")
        {
            // Level_06 applies it to ZahakAI.
            if (!objZahakAI.isBlocking)
            {
                //Camera shaking when being hit
                objCamera.Shake2();
                objAIAnimControl.Hit_1Anim();

                //Adjust enemy current health
                objAIHealth.AdjustCurrentHealth(-5);

                //Adding mana bar increment
                if (UserMana.mana <= 100)
                {
                    UserMana.mana += 5;
                }

            }

            else
            {
                objCamera.Shake1();
                objZahakAI.isBlockHit = true;
                objAIAnimControl.Block_HitAnim();

                //AI receives excess mana becuase player blocked his attack
                if (AIMana.mana <= 100)
                {
                    AIMana.mana += 5;
                }
            }
        }

        else if (loadedLevel == "Level_07")
        {
            // Level_07 applies it to ShainaAI.
            if (!objShainaAI.isBlocking)
            {
                //Camera shaking when being hit
                objCamera.Shake2();
                objAIAnimControl.Hit_1Anim();

                //Adjust enemy current health
                objAIHealth.AdjustCurrentHealth(-5);

                //Adding mana bar increment
                if (UserMana.mana <= 100)
                {
                    UserMana.mana += 5;
                }

            }

            else
            {
                objCamera.Shake1();
                objShainaAI.isBlockHit = true;
                objAIAnimControl.Block_HitAnim();

                //AI receives excess mana becuase player blocked his attack
                if (AIMana.mana <= 100)
                {
                    AIMana.mana += 5;
                }
            }
        }

        else if (loadedLevel == "Level_08")
        {
            // Level_08 applies it to LolitaAI.
            if (!objLolitaAI.isBlocking)
            {
                //Camera shaking when being hit
                objCamera.Shake2();
                objAIAnimControl.Hit_1Anim();

                //Adjust enemy current health
                objAIHealth.AdjustCurrentHealth(-5);

                //Adding mana bar increment
                if (UserMana.mana <= 100)
                {
                    UserMana.mana += 5;
                }

            }

            else
            {
                objCamera.Shake1();
                objLolitaAI.isBlockHit = true;
                objAIAnimControl.Block_HitAnim();

                //AI receives excess mana becuase player blocked his attack
                if (AIMana.mana <= 100)
                {
                    AIMana.mana += 5;
                }
            }
        }

        else if (loadedLevel == "Level_09")
        {
            // Level_09 applies it to AghoriAI.
            if (!objAghoriAI.isBlocking)
            {
                //Camera shaking when being hit
                objCamera.Shake2();
                objAIAnimControl.Hit_1Anim();

                //Adjust enemy current health
                objAIHealth.AdjustCurrentHealth(-5);

                //Adding mana bar increment
                if (UserMana.mana <= 100)
                {
                    UserMana.mana += 5;
                }

            }

            else
            {
                objCamera.Shake1();
                objAghoriAI.isBlockHit = true;
                objAIAnimControl.Block_HitAnim();

                //AI receives excess mana becuase player blocked his attack
                if (AIMana.mana <= 100)
                {
                    AIMana.mana += 5;
                }
            }
        }



    }

    //Timer to insure Enemy's full power attack recovery
    IEnumerator AIPowerHitTimer()
    {
        // Waits the length of the enemy animator's current state, read when the coroutine starts.
        // It then clears isPowerHit on the level's AI, closing the window that Power_Attack
        // opened.
        yield return new WaitForSeconds(objAIAnimControl.aiAnimator.GetCurrentAnimatorStateInfo(0).length);

        if (loadedLevel == "Level_01")
        {
            objKatyaAI.isPowerHit = false;
        }

        else if (loadedLevel == "Level_02")
        {
            objGuenaAI.isPowerHit = false;
        }

        else if (loadedLevel == "Level_03")
        {
            objMitraAI.isPowerHit = false;
        }

        else if (loadedLevel == "Level_04")
        {
            objKokoAI.isPowerHit = false;
        }

        else if (loadedLevel == "Level_05")
        {
            objGuepardoAI.isPowerHit = false;
        }

        else if (loadedLevel == "Level_06")
        {
            objZahakAI.isPowerHit = false;
        }

        else if (loadedLevel == "Level_07")
        {
            objShainaAI.isPowerHit = false;
        }

        else if (loadedLevel == "Level_08")
        {
            objLolitaAI.isPowerHit = false;
        }

        else if (loadedLevel == "Level_09")
        {
            objAghoriAI.isPowerHit = false;
        }
    }

    /// <summary>
    /// Koko and Zahak deal 100 damage, with a magic effect spawned near the enemy at
    /// effect1instantiatePos; every other name deals 50 with the double-hit reaction. Enemy
    /// blocking is not checked here, so the damage lands either way. At the end all mana is spent:
    /// 105 becomes 0, for example.
    /// </summary>
    void Power_Attack()
    {
        if (gameObject.name == "Koko(Clone)"){
            audioMagic.Play();
            Instantiate(EffectKoko2, effect1instantiatePos, gameObject.transform.localRotation);
            objAIAnimControl.Hit_1Anim();
            objAIHealth.AdjustCurrentHealth(-100);
        }

        else if (gameObject.name == "Zahak(Clone)"){
            audioMagic.Play();
            Instantiate(EffectZahak2, effect1instantiatePos, gameObject.transform.localRotation);
            objAIAnimControl.Hit_1Anim();
            objAIHealth.AdjustCurrentHealth(-100);
        }

        else{

            if (gameObject.name == "Katya(Clone)" || gameObject.name == "Guena(Clone)" || gameObject.name == "Shaina(Clone)"){
                audioSword.Play();
            }

            else if (gameObject.name == "Mitra(Clone)" || gameObject.name == "Guepardo(Clone)"){
                audioKick1.Play();
            }

            objAIHealth.AdjustCurrentHealth(-50);
            objAIAnimControl.Double_HitAnim();
        }
        // Counted whichever damage branch ran.
        counterPowerAttack++;

        // The strongest of the three camera shakes is used only by the power attack.
        objCamera.Shake3();

        //For all AI enemyes
        if (loadedLevel == "Level_01")
        {
            // Marks the enemy as power-hit until AIPowerHitTimer clears it. It also sets both of
            // the AI type's static counters to MaxNumberofHits and gives the enemy back canAttack,
            // unless it is stunned.
            objKatyaAI.isPowerHit = true;
            StartCoroutine(AIPowerHitTimer());

            //Check condition for blocking
            KatyaAI.blockCounter = KatyaAI.MaxNumberofHits;

            //Check condition for attacking
            KatyaAI.counter = KatyaAI.MaxNumberofHits;

            //If AI isn't in a stun lock
            if (!objKatyaAI.isStunned)
            {
                objKatyaAI.canAttack = true;
            }
        }

        // These are separate if statements rather than else-if, but loadedLevel equals at most one
        // of the names, so at most one block runs.
        if (loadedLevel == "Level_02")
        {
            objGuenaAI.isPowerHit = true;
            StartCoroutine(AIPowerHitTimer());

            //Check condition for blocking
            GuenaAI.blockCounter = GuenaAI.MaxNumberofHits;

            //Check condition for attacking
            GuenaAI.counter = GuenaAI.MaxNumberofHits;

            //If AI isn't in a stun lock
            if (!objGuenaAI.isStunned)
            {
                objGuenaAI.canAttack = true;
            }
        }

        if (loadedLevel == "Level_03")
        {
            // MitraAI receives the same power-hit window, counter values and attack permission.
            objMitraAI.isPowerHit = true;
            StartCoroutine(AIPowerHitTimer());

            //Check condition for blocking
            MitraAI.blockCounter = MitraAI.MaxNumberofHits;

            //Check condition for attacking
            MitraAI.counter = MitraAI.MaxNumberofHits;

            //If AI isn't in a stun lock
            if (!objMitraAI.isStunned)
            {
                objMitraAI.canAttack = true;
            }
        }

        if (loadedLevel == "Level_04")
        {
            // KokoAI receives the same treatment.
            objKokoAI.isPowerHit = true;
            StartCoroutine(AIPowerHitTimer());

            //Check condition for blocking
            KokoAI.blockCounter = KokoAI.MaxNumberofHits;

            //Check condition for attacking
            KokoAI.counter = KokoAI.MaxNumberofHits;

            //If AI isn't in a stun lock
            if (!objKokoAI.isStunned)
            {
                objKokoAI.canAttack = true;
            }
        }

        if (loadedLevel == "Level_05")
        {
            // GuepardoAI receives the same treatment.
            objGuepardoAI.isPowerHit = true;
            StartCoroutine(AIPowerHitTimer());

            //Check condition for blocking
            GuepardoAI.blockCounter = GuepardoAI.MaxNumberofHits;

            //Check condition for attacking
            GuepardoAI.counter = GuepardoAI.MaxNumberofHits;

            //If AI isn't in a stun lock
            if (!objGuepardoAI.isStunned)
            {
                objGuepardoAI.canAttack = true;
            }
        }

        if (loadedLevel == "Level_06")
        {
            // ZahakAI receives the same treatment.
            objZahakAI.isPowerHit = true;
            StartCoroutine(AIPowerHitTimer());

            //Check condition for blocking
            ZahakAI.blockCounter = ZahakAI.MaxNumberofHits;

            //Check condition for attacking
            ZahakAI.counter = ZahakAI.MaxNumberofHits;

            //If AI isn't in a stun lock
            if (!objZahakAI.isStunned)
            {
                objZahakAI.canAttack = true;
            }
        }

        if (loadedLevel == "Level_07")
        {
            // ShainaAI receives the same treatment.
            objShainaAI.isPowerHit = true;
            StartCoroutine(AIPowerHitTimer());

            //Check condition for blocking
            ShainaAI.blockCounter = ShainaAI.MaxNumberofHits;

            //Check condition for attacking
            ShainaAI.counter = ShainaAI.MaxNumberofHits;

            //If AI isn't in a stun lock
            if (!objShainaAI.isStunned)
            {
                objShainaAI.canAttack = true;
            }
        }

        if (loadedLevel == "Level_08")
        {
            // LolitaAI receives the same treatment.
            objLolitaAI.isPowerHit = true;
            StartCoroutine(AIPowerHitTimer());

            //Check condition for blocking
            LolitaAI.blockCounter = LolitaAI.MaxNumberofHits;

            //Check condition for attacking
            LolitaAI.counter = LolitaAI.MaxNumberofHits;

            //If AI isn't in a stun lock
            if (!objLolitaAI.isStunned)
            {
                objLolitaAI.canAttack = true;
            }
        }

        if (loadedLevel == "Level_09")
        {
            // AghoriAI receives the same treatment; an unmatched scene name skips all of these
            // blocks.
            objAghoriAI.isPowerHit = true;
            StartCoroutine(AIPowerHitTimer());

            //Check condition for blocking
            AghoriAI.blockCounter = AghoriAI.MaxNumberofHits;

            //Check condition for attacking
            AghoriAI.counter = AghoriAI.MaxNumberofHits;

            //If AI isn't in a stun lock
            if (!objAghoriAI.isStunned)
            {
                objAghoriAI.canAttack = true;
            }
        }

        //Reset value
        UserMana.mana = 0;
    }

    /// <summary>
    /// Called each frame the player neither blocks nor starts an attack. While isHit is true,
    /// another IdleTimer starts every such frame until the first one clears the flag, so several
    /// may be pending at once. Otherwise the idle animation is requested directly.
    /// </summary>
    void Idle()
    {
        isBlocking = false;
        if (isHit)
        {
            StartCoroutine(IdleTimer());
        }

        else
        {
            animControl.IdleAnim();
        }
    }
}
