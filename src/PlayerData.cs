/*
 * Keeps the player's progress in static fields and persists it with PlayerPrefs: level, coins,
 * three gem counts, a playerCharacter integer per character, and for each character its health,
 * defense, attack and three level values. Awake keeps the object across scene loads and reads
 * every saved key, passing the field's current value as the default, so a first run starts from
 * the initializers. Other code changes the statics and sets saveData; the next Update writes every
 * value back, calls PlayerPrefs.Save and clears the flag. The cost fields and the AI stat sets are
 * neither loaded nor saved here.
 */
using UnityEngine;

public class PlayerData : MonoBehaviour {

    /// <summary>
    /// Starts at 1 only until Awake finds a saved playerLevel key.
    /// </summary>
    public static int playerLevel = 1;
    /// <summary>
    /// Katya and Guena default to 1 and every other playerCharacter value to 0; these defaults
    /// apply only where no saved key exists.
    /// </summary>
    public static int playerCharacterKatya = 1;
    public static int playerCharacterGuena = 1;

    /// <summary>
    /// Player-side stats: Awake replaces them with saved values and Update writes them back
    /// whenever saveData is set.
    /// </summary>
    public static float healthKatya = 650;
    public static float defenseKatya = 50;
    public static float attackKatya = 40;


    /// <summary>
    /// Costs are never loaded or saved, so every run of the application starts from these
    /// initializers.
    /// </summary>
    public static float costKatya = 5000;
    /// <summary>
    /// The level fields have no initializer, so they are 0 until Awake loads a saved value.
    /// </summary>
    public static float levelHealthKatya;
    public static float levelAttackKatya;
    public static float levelDefenseKatya;


    /// <summary>
    /// AI stats are not persisted; changes to them last only as long as the process, since statics
    /// are not reset by scene loads.
    /// </summary>
    public static float healthKatyaAI = 650;
    public static float defenseKatyaAI = 50;
    public static float attackKatyaAI = 40;
   


    public static float healthGuena = 700;
    public static float defenseGuena = 70;
    public static float attackGuena = 50;
    

    public static float costGuena = 10000; 
    public static float levelHealthGuena;
    public static float levelAttackGuena;
    public static float levelDefenseGuena;


    public static float healthGuenaAI = 700;
    public static float defenseGuenaAI = 70;
    public static float attackGuenaAI = 50;
 

    public static int playerCharacterMitra = 0;

    public static float healthMitra = 600;
    public static float defenseMitra = 60;
    public static float attackMitra = 60;

   
    public static float costMitra = 15000;
    public static float levelHealthMitra;
    public static float levelAttackMitra;
    public static float levelDefenseMitra;


    public static float healthMitraAI = 600;
    public static float defenseMitraAI = 60;
    public static float attackMitraAI = 60;
    

    public static int playerCharacterKoko = 0; 
    public static float healthKoko = 650;
    public static float defenseKoko = 50;
    public static float attackKoko = 75;


    public static float costKoko = 20000; //20000
    public static float levelHealthKoko;
    public static float levelAttackKoko;
    public static float levelDefenseKoko;


    public static float healthKokoAI = 650;
    public static float defenseKokoAI = 50;
    public static float attackKokoAI = 75;
   


    public static int playerCharacterGuepardo = 0;
    public static float healthGuepardo = 600;
    public static float defenseGuepardo = 40;
    public static float attackGuepardo = 80;

  
    public static float costGuepardo = 25000; //25000
    public static float levelHealthGuepardo;
    public static float levelAttackGuepardo;
    public static float levelDefenseGuepardo;

   
    public static float healthGuepardoAI = 600;
    public static float defenseGuepardoAI = 40;
    public static float attackGuepardoAI = 80;


    public static int playerCharacterZahak = 0;
    public static float healthZahak = 700;
    public static float defenseZahak = 35;
    public static float attackZahak = 75;

   
    public static float costZahak = 30000; //30000
    public static float levelHealthZahak;
    public static float levelAttackZahak;
    public static float levelDefenseZahak;

   
    public static float healthZahakAI = 700;
    public static float defenseZahakAI = 35;
    public static float attackZahakAI = 75;
    

    public static int playerCharacterShaina = 0;
    public static float healthShaina = 750;
    public static float defenseShaina = 60;
    public static float attackShaina = 70;

   
    public static float costShaina = 35000; //35000
    public static float levelHealthShaina;
    public static float levelAttackShaina;
    public static float levelDefenseShaina;


    public static float healthShainaAI = 750;
    public static float defenseShainaAI = 60;
    public static float attackShainaAI = 70;


    public static int playerCharacterLolita = 0;
    public static float healthLolita = 650;
    public static float defenseLolita = 50;
    public static float attackLolita = 75;

   
    public static float costLolita = 35000; //35000
    public static float levelHealthLolita;
    public static float levelAttackLolita;
    public static float levelDefenseLolita;


    public static float healthLolitaAI = 750;
    public static float defenseLolitaAI = 60;
    public static float attackLolitaAI = 70;

    public static int playerCharacterAghori = 0;

    public static float healthAghori = 650;
    public static float defenseAghori = 50;
    public static float attackAghori = 80;

    
    public static float costAghori = 36000;
    public static float levelHealthAghori;
    public static float levelAttackAghori;
    public static float levelDefenseAghori;

    public static float healthAghoriAI = 750;
    public static float defenseAghoriAI = 60;
    public static float attackAghoriAI = 70;

    /// <summary>
    /// A save request: PlayerDead sets it when leaving the defeat screen, and Update clears it
    /// after one write, so several requests before the next Update lead to a single save.
    /// </summary>
    public static bool saveData = false;

    /// <summary>
    /// Coins are a float, read and written with GetFloat and SetFloat, while the gem counts are
    /// ints; a float keeps whole numbers exact only up to 16,777,216.
    /// </summary>
    public static float playerCoins = 0;
    public static int playerWhiteGem = 0;
    public static int playerBlueGem = 0;
    public static int playerYellowGem = 0;

    // Use this for initialization
    void Awake ()
    {
        // The object stays across scene loads, so Update serves every scene and the saves are
        // read once.
        DontDestroyOnLoad(gameObject);

        // Each getter takes the field itself as the default, so a missing key leaves the
        // initializer in place: on a fresh install playerCoins stays 0, playerCharacterKatya stays
        // 1 and playerCharacterMitra stays 0.
        playerCoins = PlayerPrefs.GetFloat("playerCoins", playerCoins);
        playerWhiteGem = PlayerPrefs.GetInt("playerWhiteGem", playerWhiteGem);
        playerBlueGem = PlayerPrefs.GetInt("playerBlueGem", playerBlueGem);
        playerYellowGem = PlayerPrefs.GetInt("playerYellowGem", playerYellowGem);
        // Each key string must match the one Update writes exactly; a mismatch in either place
        // makes this read return the default on every run.
        playerLevel = PlayerPrefs.GetInt("playerLevel", playerLevel);
        // Awake runs for each new instance, for example if the scene holding this object is loaded
        // again; it then refills the statics from the last save, dropping changes not yet saved,
        // and that copy also survives later scene loads.
        playerCharacterKatya = PlayerPrefs.GetInt("playerCharacterKatya", playerCharacterKatya);
        playerCharacterGuena = PlayerPrefs.GetInt("playerCharacterGuena", playerCharacterGuena);
        playerCharacterMitra = PlayerPrefs.GetInt("playerCharacterMitra", playerCharacterMitra);
        playerCharacterKoko = PlayerPrefs.GetInt("playerCharacterKoko", playerCharacterKoko);
        playerCharacterGuepardo = PlayerPrefs.GetInt("playerCharacterGuepardo", playerCharacterGuepardo);
        playerCharacterZahak = PlayerPrefs.GetInt("playerCharacterZahak", playerCharacterZahak);
        playerCharacterShaina = PlayerPrefs.GetInt("playerCharacterShaina", playerCharacterShaina);
        playerCharacterLolita = PlayerPrefs.GetInt("playerCharacterLolita", playerCharacterLolita);
        playerCharacterAghori = PlayerPrefs.GetInt("playerCharacterAghori", playerCharacterAghori);


        // Each key is read with the same type Update writes it with, float for stats and levels
        // and int for the counters above, since PlayerPrefs keeps the type each key was stored
        // with.
        healthKatya = PlayerPrefs.GetFloat("healthKatya", healthKatya);
        defenseKatya = PlayerPrefs.GetFloat("defenseKatya", defenseKatya);
        attackKatya = PlayerPrefs.GetFloat("attackKatya", attackKatya);


        levelHealthKatya = PlayerPrefs.GetFloat("levelHealthKatya", levelHealthKatya);
        levelDefenseKatya = PlayerPrefs.GetFloat("levelDefenseKatya", levelDefenseKatya);
        levelAttackKatya = PlayerPrefs.GetFloat("levelAttackKatya", levelAttackKatya);


        healthGuena = PlayerPrefs.GetFloat("healthGuena", healthGuena);
        defenseGuena = PlayerPrefs.GetFloat("defenseGuena", defenseGuena);
        attackGuena = PlayerPrefs.GetFloat("attackGuena", attackGuena);

        levelHealthGuena = PlayerPrefs.GetFloat("levelHealthGuena", levelHealthGuena);
        levelDefenseGuena = PlayerPrefs.GetFloat("levelDefenseGuena", levelDefenseGuena);
        levelAttackGuena = PlayerPrefs.GetFloat("levelAttackGuena", levelAttackGuena);

        healthMitra = PlayerPrefs.GetFloat("healthMitra", healthMitra);
        defenseMitra = PlayerPrefs.GetFloat("defenseMitra", defenseMitra);
        attackMitra = PlayerPrefs.GetFloat("attackMitra", attackMitra);

        levelHealthMitra = PlayerPrefs.GetFloat("levelHealthMitra", levelHealthMitra);
        levelDefenseMitra = PlayerPrefs.GetFloat("levelDefenseMitra", levelDefenseMitra);
        levelAttackMitra = PlayerPrefs.GetFloat("levelAttackMitra", levelAttackMitra);

        healthKoko = PlayerPrefs.GetFloat("healthKoko", healthKoko);
        defenseKoko = PlayerPrefs.GetFloat("defenseKoko", defenseKoko);
        attackKoko = PlayerPrefs.GetFloat("attackKoko", attackKoko);

        // Some characters read attack before defense and others defense before attack; the order
        // has no effect, since each key is independent.
        levelHealthKoko = PlayerPrefs.GetFloat("levelHealthKoko", levelHealthKoko);
        levelAttackKoko = PlayerPrefs.GetFloat("levelAttackKoko", levelAttackKoko);
        levelDefenseKoko = PlayerPrefs.GetFloat("levelDefenseKoko", levelDefenseKoko);

        healthGuepardo = PlayerPrefs.GetFloat("healthGuepardo", healthGuepardo);
        defenseGuepardo = PlayerPrefs.GetFloat("defenseGuepardo", defenseGuepardo);
        attackGuepardo = PlayerPrefs.GetFloat("attackGuepardo", attackGuepardo);

        levelHealthGuepardo = PlayerPrefs.GetFloat("levelHealthGuepardo", levelHealthGuepardo);
        levelAttackGuepardo = PlayerPrefs.GetFloat("levelAttackGuepardo", levelAttackGuepardo);
        levelDefenseGuepardo = PlayerPrefs.GetFloat("levelDefenseGuepardo", levelDefenseGuepardo);

        healthZahak = PlayerPrefs.GetFloat("healthZahak", healthZahak);
        defenseZahak = PlayerPrefs.GetFloat("defenseZahak", defenseZahak);
        attackZahak = PlayerPrefs.GetFloat("attackZahak", attackZahak);

        levelHealthZahak = PlayerPrefs.GetFloat("levelHealthZahak", levelHealthZahak);
        levelAttackZahak = PlayerPrefs.GetFloat("levelAttackZahak", levelAttackZahak);
        levelDefenseZahak = PlayerPrefs.GetFloat("levelDefenseZahak", levelDefenseZahak);

        healthShaina = PlayerPrefs.GetFloat("healthShaina", healthShaina);
        defenseShaina = PlayerPrefs.GetFloat("defenseShaina", defenseShaina);
        attackShaina = PlayerPrefs.GetFloat("attackShaina", attackShaina);

        levelHealthShaina = PlayerPrefs.GetFloat("levelHealthShaina", levelHealthShaina);
        levelAttackShaina = PlayerPrefs.GetFloat("levelAttackShaina", levelAttackShaina);
        levelDefenseShaina = PlayerPrefs.GetFloat("levelDefenseShaina", levelDefenseShaina);

        healthLolita = PlayerPrefs.GetFloat("healthLolita", healthLolita);
        defenseLolita = PlayerPrefs.GetFloat("defenseLolita", defenseLolita);
        attackLolita = PlayerPrefs.GetFloat("attackLolita", attackLolita);

        levelHealthLolita = PlayerPrefs.GetFloat("levelHealthLolita", levelHealthLolita);
        levelDefenseLolita = PlayerPrefs.GetFloat("levelDefenseLolita", levelDefenseLolita);
        levelAttackLolita = PlayerPrefs.GetFloat("levelAttackLolita", levelAttackLolita);

        healthAghori = PlayerPrefs.GetFloat("healthAghori", healthAghori);
        defenseAghori = PlayerPrefs.GetFloat("defenseAghori", defenseAghori);
        attackAghori = PlayerPrefs.GetFloat("attackAghori", attackAghori);

        levelHealthAghori = PlayerPrefs.GetFloat("levelHealthAghori", levelHealthAghori);
        levelDefenseAghori = PlayerPrefs.GetFloat("levelDefenseAghori", levelDefenseAghori);
        levelAttackAghori = PlayerPrefs.GetFloat("levelAttackAghori", levelAttackAghori);


    }
	
	// Update is called once per frame
	void Update ()
    {

        // Saving is polled once per frame rather than called directly, so a request takes effect
        // in the next Update of a live PlayerData instance; with none loaded, nothing is written.
        if(saveData)
        {
            // Every persisted value is rewritten on each save, not only changed ones; a new saved
            // field needs a matching Set here and Get in Awake, or it is either never stored or
            // never read back.
            PlayerPrefs.SetFloat("playerCoins", playerCoins);
            PlayerPrefs.SetInt("playerWhiteGem", playerWhiteGem);
            PlayerPrefs.SetInt("playerBlueGem", playerBlueGem);
            PlayerPrefs.SetInt("playerYellowGem", playerYellowGem);
            PlayerPrefs.SetInt("playerLevel", playerLevel);
            // playerCharacter values are written as whatever integers other code has set; nothing
            // here limits them to a range.
            PlayerPrefs.SetInt("playerCharacterKatya", playerCharacterKatya);
            PlayerPrefs.SetInt("playerCharacterGuena", playerCharacterGuena);
            PlayerPrefs.SetInt("playerCharacterMitra", playerCharacterMitra);
            PlayerPrefs.SetInt("playerCharacterKoko", playerCharacterKoko);
            PlayerPrefs.SetInt("playerCharacterGuepardo", playerCharacterGuepardo);
            PlayerPrefs.SetInt("playerCharacterZahak", playerCharacterZahak);
            PlayerPrefs.SetInt("playerCharacterShaina", playerCharacterShaina);
            PlayerPrefs.SetInt("playerCharacterLolita", playerCharacterLolita);
            PlayerPrefs.SetInt("playerCharacterAghori", playerCharacterAghori);

            PlayerPrefs.SetFloat("healthKatya", healthKatya);
            PlayerPrefs.SetFloat("attackKatya", attackKatya);
            PlayerPrefs.SetFloat("defenseKatya", defenseKatya);

            PlayerPrefs.SetFloat("levelHealthKatya", levelHealthKatya);
            PlayerPrefs.SetFloat("levelAttackKatya", levelAttackKatya);
            PlayerPrefs.SetFloat("levelDefenseKatya", levelDefenseKatya);

            PlayerPrefs.SetFloat("healthGuena", healthGuena);
            PlayerPrefs.SetFloat("attackGuena", attackGuena);
            PlayerPrefs.SetFloat("defenseGuena", defenseGuena);

            PlayerPrefs.SetFloat("levelHealthGuena", levelHealthGuena);
            PlayerPrefs.SetFloat("levelAttackGuena", levelAttackGuena);
            PlayerPrefs.SetFloat("levelDefenseGuena", levelDefenseGuena);

            PlayerPrefs.SetFloat("healthMitra", healthMitra);
            PlayerPrefs.SetFloat("attackMitra", attackMitra);
            PlayerPrefs.SetFloat("defenseMitra", defenseMitra);

            PlayerPrefs.SetFloat("levelHealthMitra", levelHealthMitra);
            PlayerPrefs.SetFloat("levelAttackMitra", levelAttackMitra);
            PlayerPrefs.SetFloat("levelDefenseMitra", levelDefenseMitra);

            PlayerPrefs.SetFloat("healthKoko", healthKoko);
            PlayerPrefs.SetFloat("attackKoko", attackKoko);
            PlayerPrefs.SetFloat("defenseKoko", defenseKoko);

            PlayerPrefs.SetFloat("levelHealthKoko", levelHealthKoko);
            PlayerPrefs.SetFloat("levelAttackKoko", levelAttackKoko);
            PlayerPrefs.SetFloat("levelDefenseKoko", levelDefenseKoko);

            PlayerPrefs.SetFloat("healthGuepardo", healthGuepardo);
            PlayerPrefs.SetFloat("attackGuepardo", attackGuepardo);
            PlayerPrefs.SetFloat("defenseGuepardo", defenseGuepardo);

            PlayerPrefs.SetFloat("levelHealthGuepardo", levelHealthGuepardo);
            PlayerPrefs.SetFloat("levelAttackGuepardo", levelAttackGuepardo);
            PlayerPrefs.SetFloat("levelDefenseGuepardo", levelDefenseGuepardo);

            PlayerPrefs.SetFloat("healthZahak", healthZahak);
            PlayerPrefs.SetFloat("attackZahak", attackZahak);
            PlayerPrefs.SetFloat("defenseZahak", defenseZahak);

            PlayerPrefs.SetFloat("levelHealthZahak", levelHealthZahak);
            PlayerPrefs.SetFloat("levelAttackZahak", levelAttackZahak);
            PlayerPrefs.SetFloat("levelDefenseZahak", levelDefenseZahak);

            PlayerPrefs.SetFloat("healthShaina", healthShaina);
            PlayerPrefs.SetFloat("attackShaina", attackShaina);
            PlayerPrefs.SetFloat("defenseShaina", defenseShaina);

            PlayerPrefs.SetFloat("levelHealthShaina", levelHealthShaina);
            PlayerPrefs.SetFloat("levelAttackShaina", levelAttackShaina);
            PlayerPrefs.SetFloat("levelDefenseShaina", levelDefenseShaina);

            PlayerPrefs.SetFloat("healthLolita", healthLolita);
            PlayerPrefs.SetFloat("attackLolita", attackLolita);
            PlayerPrefs.SetFloat("defenseLolita", defenseLolita);

            PlayerPrefs.SetFloat("levelHealthLolita", levelHealthLolita);
            PlayerPrefs.SetFloat("levelAttackLolita", levelAttackLolita);
            PlayerPrefs.SetFloat("levelDefenseLolita", levelDefenseLolita);

            PlayerPrefs.SetFloat("healthAghori", healthAghori);
            PlayerPrefs.SetFloat("attackAghori", attackAghori);
            PlayerPrefs.SetFloat("defenseAghori", defenseAghori);

            PlayerPrefs.SetFloat("levelHealthAghori", levelHealthAghori);
            PlayerPrefs.SetFloat("levelAttackAghori", levelAttackAghori);
            PlayerPrefs.SetFloat("levelDefenseAghori", levelDefenseAghori);

            // PlayerPrefs.Save writes the values to disk now; otherwise Unity writes them only on
            // a normal application quit, so an abnormal exit could lose them.
            PlayerPrefs.Save();

            // Cleared only after Save, so the write happens once per request instead of every
            // frame.
            saveData = false;
        }

    }
}
