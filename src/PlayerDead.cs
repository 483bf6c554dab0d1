/*
 * Runs the screens shown after the player dies: a countdown while UserControl.drawDeadScreen is
 * set, then a defeat screen once drawDefeatScreen is set. OnGUI keeps one Timer coroutine pending
 * at a time, so time falls by one per second from 15. At zero, or when the lower-left invisible
 * button is pressed, timeScale goes to 0 and the defeat screen takes over. That screen adds 50
 * coins once per instance, and its lower-right button resets mana, requests a save, clears both
 * flags and loads character selection.
 */
using UnityEngine;
using System.Collections;

public class PlayerDead : MonoBehaviour {

    /// <summary>
    /// Static, so it outlives a scene load; the button that leaves the defeat screen clears it
    /// together with UserControl.drawDeadScreen.
    /// </summary>
    public static bool drawDefeatScreen = false;
    private bool wait = false;
    private int addCounter = 0;
    private Texture DeadScreenTexture = new Texture();
    private Texture texDefeatScreen = new Texture();
    private float time = 15;
    public GUIStyle styleTimer = new GUIStyle();
    public GUIStyle styleValues = new GUIStyle();

	// Use this for initialization
	void Awake () 
    {
        addCounter = 0;
        DeadScreenTexture = Resources.Load("UI Elements/Level/Die/DieSplash") as Texture;
        texDefeatScreen = Resources.Load("UI Elements/Level/Die/DieEarn") as Texture;
	}
	
	// Update is called once per frame
	void Update () 
    {
       
        if (drawDefeatScreen)
        {
            // Fonts scale with screen height: at 1080 pixels the defeat screen uses 108 and 54,
            // the countdown 180 and 60.
            styleTimer.fontSize = Screen.height / 10;
            styleTimer.normal.textColor = new Color(0.91f, 0.86f, 0.57f);

            styleValues.fontSize = Screen.height / 20;
            styleValues.normal.textColor = new Color(0.91f, 0.86f, 0.57f);
        }
        else
        {
            styleTimer.fontSize =Screen.height/6;
            styleTimer.normal.textColor = new Color(0.91f, 0.86f, 0.57f);

            styleValues.fontSize = Screen.height / 18;
            styleValues.normal.textColor = new Color(0.91f, 0.86f, 0.57f);
        }
	}

    /// <summary>
    /// Nothing starts this coroutine.
    /// </summary>
    IEnumerator waitTime()
    {
        yield return new WaitForSeconds(time);
        drawDefeatScreen = true;
    } 

    IEnumerator Timer()
    {
        yield return new WaitForSeconds(1);
        // WaitForSeconds runs on scaled time, so the countdown does not advance while timeScale is
        // 0.
        time--;
        wait = false;
        if (time <= 0)
        {
            Time.timeScale = 0;
            drawDefeatScreen = true;
        }
    }

    void OnGUI()
    {
        if(UserControl.drawDeadScreen && !drawDefeatScreen)
        {   
            // Runs at most once per call because it sets wait, which only Timer clears after its
            // one-second wait; OnGUI runs several times per frame, so without the flag many
            // coroutines would start and time would fall too fast.
            while(time >= 0 && !wait)
            {
                wait = true;
                StartCoroutine(Timer());
            }

            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), DeadScreenTexture, ScaleMode.StretchToFill);
            // time is a float, so its whole values print without decimals, for example 15 then 14.
            GUI.Label(new Rect(Screen.width/2.68f, 0, Screen.width/4, Screen.height/4), time.ToString(), styleTimer);
           
            GUI.Label(new Rect(Screen.width/5.5f, Screen.height/1.455f, Screen.width/4, Screen.height/4), "x " + PlayerData.playerCoins, styleValues);
          
            GUI.Label(new Rect(Screen.width/2.5f, Screen.height/1.455f, Screen.width/4, Screen.height/4), "x " + PlayerData.playerWhiteGem, styleValues);
          
            GUI.Label(new Rect(Screen.width/1.7f, Screen.height/1.455f, Screen.width/4, Screen.height/4), "x " + PlayerData.playerBlueGem, styleValues);
     
            GUI.Label(new Rect(Screen.width / 1.3f, Screen.height / 1.455f, Screen.width / 4, Screen.height / 4), "x " + PlayerData.playerYellowGem, styleValues);
            // Skipping ends the countdown at once, the same way Timer does when time reaches zero.
            if (GUI.Button(new Rect(Screen.width / 14f, Screen.height / 1.191f, Screen.width / 6.45f, Screen.height / 7.5f), string.Empty, GUIStyle.none))
            {
                Time.timeScale = 0;
                drawDefeatScreen = true;
            }
            else if (GUI.Button(new Rect(Screen.width / 2.55f, Screen.height / 2.47f, Screen.width / 4.7f, Screen.height / 7.5f), string.Empty, GUIStyle.none))
            {
            }
        }
        else if(drawDefeatScreen)
        {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texDefeatScreen, ScaleMode.StretchToFill);
            
            GUI.Label(new Rect(Screen.width/8f, Screen.height/1.9f, Screen.width/4, Screen.height/4), "x 50", styleTimer);
            
            GUI.Label(new Rect(Screen.width/1.4f, Screen.height/2.25f, Screen.width/4, Screen.height/4), "x 0", styleTimer);
            // addCounter is reset only in Awake, so the 50 coins are added once per instance on
            // the first defeat-screen pass, while the label above always shows x 50.
            if(addCounter == 0)
            { 
                PlayerData.playerCoins += 50;
                addCounter++;
            }
            GUI.Label(new Rect(Screen.width/3.15f, Screen.height/13.5f, Screen.width/4, Screen.height/4), "x" + PlayerData.playerCoins, styleValues);
            GUI.Label(new Rect(Screen.width/2.1f, Screen.height/13.5f, Screen.width/4, Screen.height/4), "x " + PlayerData.playerWhiteGem, styleValues);
            GUI.Label(new Rect(Screen.width/1.6f, Screen.height/13.5f, Screen.width/4, Screen.height/4), "x " + PlayerData.playerBlueGem, styleValues);
            GUI.Label(new Rect(Screen.width/1.3f, Screen.height/13.5f, Screen.width/4, Screen.height/4), "x " + PlayerData.playerYellowGem, styleValues);
            if (GUI.Button(new Rect(Screen.width/12.5f, Screen.height/1.181f, Screen.width/3.9f, Screen.height/7.5f), string.Empty, GUIStyle.none))
            {
            }
            else if (GUI.Button(new Rect(Screen.width/1.47f, Screen.height/1.181f, Screen.width/3.9f, Screen.height/7.5f), string.Empty, GUIStyle.none))
            {
                UserMana.mana = 0f;
                AIMana.mana = 0f;
                // The save happens in PlayerData's next Update, which still runs after the load
                // because that object survives scene loads.
                PlayerData.saveData = true;
                // The countdown or its skip button left timeScale at 0, so it must be 1 again
                // before the next scene.
                Time.timeScale = 1;
                UserControl.drawDeadScreen = false;
                drawDefeatScreen = false;
                Application.LoadLevel("LoadingCharSelection");
            }
        }
    }
}
