/*
 * Draws the level-select screen with immediate-mode GUI, showing a button for each unlocked level
 * and a padlock over each locked one. Unlocking is read once from PlayerData.playerLevel when the
 * scene wakes. Choosing a level shows a Chartboost ad, stores the level in the static levelNumber
 * and loads the "Load_Level" scene. The back button or Escape clears levelNumber and returns to
 * character selection.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour {
    public Texture texLevelSelection;
    public Texture texLocked;
    /// <summary>
    /// Highest level the player may enter; level N is playable when levelCrossed &gt;= N.
    /// </summary>
    public int levelCrossed;
    public ChartboostAdCall chartboostAd;

    /// <summary>
    /// Static, so the choice outlives the scene change triggered right after it is set; 0 means no
    /// level is chosen.
    /// </summary>
    public static int levelNumber=0;

	void Awake () {
        // Copied only here, so a change to PlayerData.playerLevel while this scene is open does
        // not unlock anything until the scene is loaded again.
        levelCrossed=PlayerData.playerLevel;
	}
	
	void Update () {

	}

    void OnGUI()
    {
        // Drawn first each OnGUI pass so the lock icons drawn later sit on top of the background
        // art.
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLevelSelection);


        // Level 1 has no unlock check. Buttons use GUIStyle.none, so they are invisible hit areas
        // over the slots painted in the background. On a 1280x720 screen this one covers x≈208,
        // y≈104, about 162 wide and 157 tall.
        if (GUI.Button(new Rect(Screen.width / 6.15f, Screen.height / 6.9f, Screen.width / 7.9f, Screen.height / 4.6f), string.Empty, GUIStyle.none))
        {
            chartboostAd.ShowAdDefault();
            levelNumber = 1;
            Application.LoadLevel("Load_Level");
        }

        // Example: with levelCrossed = 3, levels 2 and 3 get buttons and levels 4 to 9 show the
        // lock texture instead.
        if (levelCrossed >= 2)
        {
             if (GUI.Button(new Rect(Screen.width / 3.35f, Screen.height / 6.9f, Screen.width / 7.9f, Screen.height / 4.6f), string.Empty, GUIStyle.none))
             {
                 chartboostAd.ShowAdDefault();
                 levelNumber = 2;
                 Application.LoadLevel("Load_Level");
             }
        }
		else
		{
			// A locked slot gets no button at all, so clicks there do nothing. The lock rect is
			// smaller than the slot and set inside it, and ScaleToFit keeps the icon's aspect
			// ratio.
			GUI.DrawTexture(new Rect(Screen.width / 3.1f, Screen.height / 5.5f, Screen.width /11f, Screen.height / 8f), texLocked,ScaleMode.ScaleToFit);
		}

        if (levelCrossed >= 3)
        {
            if (GUI.Button(new Rect(Screen.width / 2.29f, Screen.height / 6.9f, Screen.width / 7.9f, Screen.height / 4.6f), string.Empty, GUIStyle.none))
            {
                chartboostAd.ShowAdDefault();
                levelNumber = 3;
                Application.LoadLevel("Load_Level");
            }
        }
		else
		{
			GUI.DrawTexture(new Rect(Screen.width / 2.19f, Screen.height / 5.5f, Screen.width /11f, Screen.height / 8f), texLocked,ScaleMode.ScaleToFit);
		}

        if (levelCrossed >= 4)
        {
            if (GUI.Button(new Rect(Screen.width / 1.75f, Screen.height / 7f, Screen.width / 7.9f, Screen.height / 4.6f), string.Empty, GUIStyle.none))
            {
                chartboostAd.ShowAdDefault();
                levelNumber = 4;
                Application.LoadLevel("Load_Level");
            }
        }
		else
		{
			GUI.DrawTexture(new Rect(Screen.width / 1.7f, Screen.height / 5.5f, Screen.width / 11f, Screen.height / 8f), texLocked,ScaleMode.ScaleToFit);
		}

        if (levelCrossed >= 5)
        {
            if (GUI.Button(new Rect(Screen.width / 1.41f, Screen.height / 7f, Screen.width / 7.9f, Screen.height / 4.6f), string.Empty, GUIStyle.none))
            {
                chartboostAd.ShowAdDefault();
                levelNumber = 5;
                Application.LoadLevel("Load_Level");
            }
        }
		else
        {
			GUI.DrawTexture(new Rect(Screen.width / 1.38f, Screen.height / 5.5f, Screen.width /11f, Screen.height / 8f), texLocked,ScaleMode.ScaleToFit);
		}

        if (levelCrossed >= 6)
        {
            // Second row: the same column positions as the first row, with y moved from height/6.9
            // to height/2.55.
            if (GUI.Button(new Rect(Screen.width / 6.15f, Screen.height / 2.55f, Screen.width /7.9f, Screen.height / 4.6f), string.Empty, GUIStyle.none))
            {
                chartboostAd.ShowAdDefault();
                levelNumber = 6;
                Application.LoadLevel("Load_Level");
            }
        }
		else
		{
			GUI.DrawTexture(new Rect(Screen.width / 5.5f, Screen.height / 2.3f, Screen.width /11f, Screen.height / 8f), texLocked,ScaleMode.ScaleToFit);
		}

        if (levelCrossed >= 7)
        {
            if (GUI.Button(new Rect(Screen.width / 3.35f, Screen.height / 2.55f, Screen.width / 7.9f, Screen.height / 4.6f), string.Empty, GUIStyle.none))
            {
                chartboostAd.ShowAdDefault();
                levelNumber = 7;
                Application.LoadLevel("Load_Level");
            }
        }
		else
		{
			GUI.DrawTexture(new Rect(Screen.width / 3.15f, Screen.height / 2.3f, Screen.width /11f, Screen.height / 8f), texLocked,ScaleMode.ScaleToFit);
		}

        if (levelCrossed >= 8)
        {
            if (GUI.Button(new Rect(Screen.width / 2.29f, Screen.height / 2.55f, Screen.width / 7.9f, Screen.height / 4.6f), string.Empty, GUIStyle.none))
            {
                chartboostAd.ShowAdDefault();
                levelNumber = 8;
                Application.LoadLevel("Load_Level");
            }
        }
		else
		{
			GUI.DrawTexture(new Rect(Screen.width / 2.19f, Screen.height / 2.3f, Screen.width /11f, Screen.height / 8f), texLocked,ScaleMode.ScaleToFit);
		}

        if (levelCrossed >= 9)
        {
            if (GUI.Button(new Rect(Screen.width / 1.75f, Screen.height / 2.57f, Screen.width / 7.9f, Screen.height / 4.6f), string.Empty,  GUIStyle.none))
            {
                chartboostAd.ShowAdDefault();
                levelNumber = 9;
                Application.LoadLevel("Load_Level");
            }
        }
		else
		{
			GUI.DrawTexture(new Rect(Screen.width / 1.7f, Screen.height / 2.3f, Screen.width /11f, Screen.height / 8f), texLocked,ScaleMode.ScaleToFit);
		}

          // The tenth slot is never locked and shows no ad; instead of loading a level it opens a
          // fixed web page.
          if (GUI.Button(new Rect(Screen.width / 1.41f, Screen.height / 2.57f, Screen.width / 7.9f, Screen.height / 4.6f), string.Empty, GUIStyle.none))
            
        {
           
                 Application.OpenURL("https://play.google.com/store/apps/details?id=com.sollevan.marshalart.fight&hl=en");
            
        }
		
        // Escape acts like the back button.
        if(GUI.Button(new Rect(Screen.width / 2.29f, Screen.height/1.132f, Screen.width / 7.9f, Screen.height / 11.5f), string.Empty,GUIStyle.none)  || Input.GetKeyDown(KeyCode.Escape))

		{
            // The back path shows the same default ad as choosing a level.
            chartboostAd.ShowAdDefault();
			// Reset so that no earlier choice is left in the static field after going back.
			levelNumber = 0;		
			Application.LoadLevel("LoadingCharSelection");
			}
	}
	
}
