/*
 * Pauses and resumes a fight by setting Time.timeScale to 0 or 1 together with the static
 * gamePaused flag. It responds to the Escape key in Update or an on-screen button in OnGUI, and
 * both act only once StartTimer.fightStart is set. While paused, OnGUI draws a full-screen image
 * with four invisible buttons: one resumes, and the other three reset UserMana and AIMana, clear
 * the pause, restore timeScale, show an ad and load a scene. The pause button is hidden while
 * UserControl.drawDeadScreen or any listed gameWin flag is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class Pause : MonoBehaviour {

    /// <summary>
    /// Must stay in step with Time.timeScale, because Update decides by timeScale while OnGUI
    /// decides by this flag; every branch in this class sets both together.
    /// </summary>
    public static bool gamePaused = false;
    private Texture texPauseScreen = new Texture();
    private Texture texResume = new Texture();
    private Texture texMainMenu = new Texture();
    private Texture texPause = new Texture();
    public ChartboostAdCall chartboostAd;

	// Use this for initialization
	void Start ()
    {
        // The as casts replace the placeholder textures from the initializers, and leave a field
        // null if the asset is missing or is not a Texture.
        texPauseScreen = Resources.Load("UI Elements/Level/PauseScreen") as Texture;
        texResume = Resources.Load("UI Elements/Level/Resume") as Texture;
        texMainMenu = Resources.Load("UI Elements/Level/MainMenu") as Texture;
        texPause = Resources.Load("UI Elements/Level/Pause") as Texture;
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (StartTimer.fightStart && Input.GetKeyDown(KeyCode.Escape))
        {
            // Any timeScale other than exactly 1 counts as paused here, so Escape then resets it
            // to 1 and clears gamePaused.
            if (Time.timeScale == 1)
            {
                gamePaused = true;
                Time.timeScale = 0;
            }
            else
            {
                Time.timeScale = 1;
                gamePaused = false;
            }
        }
	}

    void OnGUI()
    {
        if (StartTimer.fightStart)
        {
            if (gamePaused)
            {

                GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texPauseScreen, ScaleMode.StretchToFill);
                // The buttons are invisible (empty text, GUIStyle.none) hit areas placed over the
                // artwork of texPauseScreen; the divisors keep them aligned at any resolution.
                if (GUI.Button(new Rect(Screen.width/1.42f, Screen.height/3.83f, Screen.width / 5.5f, Screen.height / 9.4f), string.Empty, GUIStyle.none))
                {
                    Time.timeScale = 1;
                    gamePaused = false;

                }
                else if (GUI.Button(new Rect(Screen.width / 1.42f, Screen.height / 2.58f, Screen.width / 5.5f, Screen.height / 9.4f), string.Empty, GUIStyle.none))
                {
                    // Here the ad call comes before the scene load; the two buttons below make it
                    // after Application.LoadLevel.
                    chartboostAd.ShowAdGameScreen();
                    // Static fields survive scene loads, so both mana values are zeroed before
                    // leaving the fight.
                    UserMana.mana = 0f;
                    AIMana.mana = 0f;
                    gamePaused = false;
                    // timeScale is global and outlives the scene, so it must be 1 again before the
                    // load or the next scene would start frozen.
                    Time.timeScale = 1;
                    Application.LoadLevel("Load_Level");
                }
                else if (GUI.Button(new Rect(Screen.width / 1.42f, Screen.height / 1.91f, Screen.width / 5.5f, Screen.height / 9.4f), string.Empty, GUIStyle.none))
                {
                    UserMana.mana = 0f;
                    AIMana.mana = 0f;
                    gamePaused = false;
                    Time.timeScale = 1;
                    Application.LoadLevel("LoadingCharSelection");
                    chartboostAd.ShowAdGameScreen();
                }
                else if (GUI.Button(new Rect(Screen.width / 1.42f, Screen.height / 1.53f, Screen.width / 5.5f, Screen.height / 9.4f), string.Empty, GUIStyle.none))
                {
                    UserMana.mana = 0f;
                    AIMana.mana = 0f;
                    gamePaused = false;
                    Time.timeScale = 1;
                    Application.LoadLevel("Main_Menu");
                    chartboostAd.ShowAdGameScreen();
                }
            }
            else if (!gamePaused)
            {
                // The pause button shows until an opponent has lost.
                if (!KatyaAI.gameWin && !GuenaAI.gameWin && !MitraAI.gameWin && !KokoAI.gameWin && !GuepardoAI.gameWin && !ZahakAI.gameWin && !ShainaAI.gameWin && !LolitaAI.gameWin && !AghoriAI.gameWin)
                {
                    // drawDeadScreen is tested first, so the button is not even created while the
                    // dead screen shows; a press sets the same state as Escape.
                    if (!UserControl.drawDeadScreen && GUI.Button(new Rect(Screen.width / 2.175f, Screen.height / 40f, Screen.width/8, Screen.height/8), texPause, GUIStyle.none))
                    {
                        Time.timeScale = 0;
                        gamePaused = true;
                    }
                }
            }
        }
    }
}
