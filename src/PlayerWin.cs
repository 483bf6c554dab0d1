using UnityEngine;
using System.Collections;

/// <summary>
/// Victory flow: shows the win screen while any opponent's drawWinScreen flag is set, switches to
/// the reward screen three seconds later, and on the level-menu button credits rewards, unlocks the
/// next level and loads "Loading".
/// </summary>
public class PlayerWin : MonoBehaviour
{
	
	// Creating texture variables
	private Texture texWinScreen = new Texture(),
	texRewardScreen = new Texture(),
	texWhiteGem = new Texture(),
	texBlueGem = new Texture(),
	texYellowGem = new Texture(),
	texStar = new Texture();
	
	// Creating GUIStyle variables
	public GUIStyle styleBigValues = new GUIStyle(),
	styleSmallValues = new GUIStyle();
	
	// Creating variable for UserHealth script
	UserHealth objUserHealth = new UserHealth();
	
	/// <summary>
	/// Stays at 0 until the first bonus tally, so coinEarned is summed once even though OnGUI runs
	/// several times per frame.
	/// </summary>
	private int addCounter = 0;				// Counter for only add the coin earned one time
	
	/// <summary>
	/// starsEarned is only ever set to 2, and only when health is full; otherwise it keeps its
	/// previous value.
	/// </summary>
	private int coinEarned = 0,				// Variable for coins earned that level
	starsEarned = 0,						// Variable for stars earned (match)
	buttonClickCount = 0;					// Counter for button clicked
	
	/// <summary>
	/// Static, so it outlives this instance and other scripts can read it; Start resets it to false
	/// for each new scene.
	/// </summary>
	public static bool drawRewardScreen = false;		// Variable to draw reward screen or not

	public GameObject menuobj;							// Creating GameObject variable for AudioSource
	
	#region Start is called just before any of the Update methods is called the first time.
	
	void Start ()
	{
		// Loading the texture from Resources folder
		texWinScreen = Resources.Load( "UI Elements/Level/Victory/Victory" ) as Texture;
		texRewardScreen = Resources.Load( "UI Elements/Level/Victory/RewardScreen" ) as Texture;
		texWhiteGem = Resources.Load( "UI Elements/Level/Victory/White" ) as Texture;
		texBlueGem = Resources.Load( "UI Elements/Level/Victory/Blue" ) as Texture;
		texYellowGem = Resources.Load( "UI Elements/Level/Victory/Yellow" ) as Texture;
		texStar = Resources.Load( "UI Elements/Level/Victory/Star" ) as Texture;
		
		// Must be cleared here because a static value set in the previous bout would otherwise
		// open the reward screen at once.
		drawRewardScreen = false;
		
		// Finding and storing it the object with tag name "Player"
		objUserHealth = GameObject.FindGameObjectWithTag( "Player" ).GetComponent<UserHealth>();
	}
	
	#endregion
	
	#region Update is used to update styles
	
	void Update()
	{
		// While the reward screen is up both styles are sized from the current screen height;
		// otherwise only the big style is set. Example: at 720 pixels high the big font is 90 and
		// the small one 32.
		if( drawRewardScreen )
		{
			// Adjusting styles for biger text (Number of trophy earn...)
			styleBigValues.fontSize = Screen.height / 8;
			styleBigValues.normal.textColor = new Color( 0.91f, 0.86f, 0.57f );
			
			// Adjusting styles for smaller text (reward value...)
			styleSmallValues.fontSize = Screen.height / 22;
			styleSmallValues.normal.textColor = new Color( 0.91f, 0.86f, 0.57f );
		}
		
		else
		{
			// Ajusting the biger style for number of Trophy
			styleBigValues.fontSize = Screen.height / 8;
			styleBigValues.normal.textColor = new Color( 0.91f, 0.86f, 0.57f );
		}
	}
	
	#endregion
	
	#region Wait for 3 seconds (RewardScreen will be shown only after 3 seconds)
	
	/// <summary>
	/// OnGUI starts this on every GUI event while the win screen shows, so many copies can be
	/// waiting; each only sets the flag to true, so the extra ones have no further effect.
	/// </summary>
	IEnumerator waitTime()
	{
		// Waiting for 3 seconds and setting the variable value to true
		yield return new WaitForSeconds( 3 );
		drawRewardScreen = true;
	}
	
	#endregion
	
	#region Data Add (rewards will be added to the account only after 1 seconds)
	
	/// <summary>
	/// Clears the win flags before the scene change so the next scene does not open on a victory
	/// screen.
	/// </summary>
	IEnumerator DataAdd()
	{
		// Waiting for 1 seconds and loading the scene
		yield return new WaitForSeconds( 1 );
		KatyaAI.drawWinScreen = false;
		PlayerWin.drawRewardScreen = false;
		Application.LoadLevel( "Loading" );
	}
	
	#endregion
	
	#region OnGUI() method is called for rendering and handling GUI events
	
	void OnGUI()
	{
		// Any one opponent's flag is enough, so this one script serves every level whatever the
		// opponent is.
		if( KatyaAI.drawWinScreen || GuenaAI.drawWinScreen || MitraAI.drawWinScreen || KokoAI.drawWinScreen || GuepardoAI.drawWinScreen || ZahakAI.drawWinScreen || ShainaAI.drawWinScreen || LolitaAI.drawWinScreen || AghoriAI.drawWinScreen )
		{
			if( !drawRewardScreen )
			{
				// Starting coroutine waitTime
				StartCoroutine( waitTime() );
				
				// Drawing win screen
				GUI.DrawTexture( new Rect( 0, 0, Screen.width, Screen.height ), texWinScreen );
				
				// Example: full health and counterPowerAttack above zero gives 500 + 250 + 250 =
				// 1000 coins.
				if( addCounter == 0 )
				{
					coinEarned += 500;					// 500 coins for winning the match
					if( objUserHealth.curHealth >= objUserHealth.maxHealth )
					{
						coinEarned += 250;				// 250 coins for winning the match without loosing health
					}
					if( UserControl.counterPowerAttack > 0 )
					{
						coinEarned += 250;				// 250 coins for winning the match without using power attack
					}
					addCounter++;
				}
				
				// Showing the coin value
				GUI.Label( new Rect( Screen.width/2.2f, Screen.height/1.27f, Screen.width/3, Screen.height/4 ), "x " + coinEarned, styleBigValues );
			}
		}
		
		// This block runs on its own if, so once the flag is true it draws even when no win flag
		// is set.
		if( drawRewardScreen )
		{
			// Drawing reward screen
			GUI.DrawTexture( new Rect( 0, 0, Screen.width, Screen.height ), texRewardScreen );
			
			// Showing the earned coins
			GUI.Label( new Rect( Screen.width/3.1f, Screen.height/13, Screen.width/4, Screen.height/4 ), "x" + PlayerData.playerCoins, styleSmallValues );
			
			// Showing the earned gems
			GUI.Label( new Rect( Screen.width/2.1f, Screen.height/13, Screen.width/4, Screen.height/4 ), "x " + PlayerData.playerWhiteGem, styleSmallValues );
			GUI.Label( new Rect( Screen.width/1.6f, Screen.height/13, Screen.width/4, Screen.height/4 ), "x " + PlayerData.playerBlueGem, styleSmallValues );
			GUI.Label( new Rect( Screen.width/1.3f, Screen.height/13, Screen.width/4, Screen.height/4 ), "x " + PlayerData.playerYellowGem, styleSmallValues );
			
			// Displaying star icon
			GUI.DrawTexture( new Rect( Screen.width/10.3f, Screen.height/1.85f, Screen.width/18, Screen.height/12 ), texStar );
			// Star one is always drawn; full health adds the second. Without full health the
			// power-attack star moves into the second slot.
			if( objUserHealth.curHealth >= objUserHealth.maxHealth )
			{
				// Displaying 2nd star icon
				GUI.DrawTexture( new Rect( Screen.width/6.3f, Screen.height/1.85f, Screen.width/18, Screen.height/12 ), texStar );
				starsEarned = 2;
			}
			
			if( UserControl.counterPowerAttack > 0 )
			{
				if( starsEarned >= 2 )
				{
					// Displaying 3rd star icon
					GUI.DrawTexture( new Rect( Screen.width/4.57f, Screen.height/1.85f, Screen.width/18, Screen.height/12 ), texStar );
				}
				
				else
				{
					// Displaying 2nd star icon
					GUI.DrawTexture( new Rect( Screen.width/6.3f, Screen.height/1.85f, Screen.width/18, Screen.height/12 ), texStar );
				}
			}
			
			// Repeats the tally from the win screen; addCounter keeps it from being added a second
			// time when the win screen already ran it.
			if( addCounter == 0 )
			{
				// Calculating the number of coins earned
				coinEarned += 500;					// 500 coins for winning match
				if( objUserHealth.curHealth >= objUserHealth.maxHealth )
				{
					coinEarned += 250;			// 250 coins for winning match without loosing health
				}
				if( UserControl.counterPowerAttack > 0 )
				{
					coinEarned += 250;			// 250 coins for winning match without using power attack
				}
				addCounter++;
			}
			
			// Showing the number of coins earned
			GUI.Label( new Rect( Screen.width/2.5f, Screen.height/1.8f, Screen.width/4, Screen.height/4 ), "x " + coinEarned.ToString(), styleSmallValues );
			
			// Levels 6–10 award a white gem, 11–15 a blue one and 16–20 a yellow one. Every other
			// level shows "None".
			if( LevelSelection.levelNumber > 5 && LevelSelection.levelNumber <= 10 )
			{
				GUI.Label( new Rect ( Screen.width/1.4f, Screen.height/1.95f, Screen.width/4, Screen.height/4 ), "x 1", styleBigValues );			// Amount of gem earned
				GUI.DrawTexture( new Rect  ( Screen.width/1.54f, Screen.height/1.95f, Screen.width/8, Screen.height/6 ), texWhiteGem );			// White gem icon
			}
			
			else if( LevelSelection.levelNumber > 10 && LevelSelection.levelNumber <= 15 )
			{
				GUI.Label( new Rect ( Screen.width/1.4f, Screen.height/1.95f, Screen.width/4, Screen.height/4 ), "x 1", styleBigValues );			// Amount of gem earned
				GUI.DrawTexture( new Rect  ( Screen.width/1.54f, Screen.height/1.95f, Screen.width/8, Screen.height/6 ), texBlueGem );			// Blue gem icon
			}
			
			else if( LevelSelection.levelNumber > 15 && LevelSelection.levelNumber <= 20 )
			{
				GUI.Label( new Rect ( Screen.width/1.4f, Screen.height/1.95f, Screen.width/4, Screen.height/4 ), "x 1", styleBigValues );			// Amount of gem earned
				GUI.DrawTexture( new Rect  ( Screen.width/1.54f, Screen.height/1.95f, Screen.width/8, Screen.height/6 ), texYellowGem );			// Yellow gem icon
			}
			
			else
			{
				GUI.Label( new Rect ( Screen.width/1.5f, Screen.height/1.95f, Screen.width/4, Screen.height/4 ), "None", styleBigValues );
			}
			
			// Main menu button (stops drawing for this frame)
			if( GUI.Button( new Rect( Screen.width/14, Screen.height/1.181f, Screen.width/3.5f, Screen.height/7.5f ), string.Empty, GUIStyle.none ) && buttonClickCount == 0 )
			{
				// Returning only skips the rest of this GUI pass; no rewards are saved and no
				// scene is loaded.
				return;
			}
			
			// Button to load level menu
			if( GUI.Button( new Rect( Screen.width/1.47f, Screen.height/1.181f, Screen.width/3.9f, Screen.height/7.5f ), string.Empty, GUIStyle.none ) && buttonClickCount == 0 )
			{
				// Resetting the mana of both fighters
				UserMana.mana = 0;
				AIMana.mana = 0;
				
				// Inside these level ranges a fixed coin amount replaces coinEarned. Example:
				// level 12 adds 5000 coins and one blue gem, whatever bonuses were earned.
				if( LevelSelection.levelNumber > 5 && LevelSelection.levelNumber <= 10 )
				{
					PlayerData.playerCoins = PlayerData.playerCoins + 2500;
					PlayerData.playerWhiteGem = PlayerData.playerWhiteGem + 1;
					PlayerData.playerBlueGem = PlayerData.playerBlueGem;
					PlayerData.playerYellowGem = PlayerData.playerYellowGem;
				}
				
				else if( LevelSelection.levelNumber > 10 && LevelSelection.levelNumber <= 15 )
				{
					PlayerData.playerCoins = PlayerData.playerCoins + 5000;
					PlayerData.playerWhiteGem = PlayerData.playerWhiteGem;
					PlayerData.playerBlueGem = PlayerData.playerBlueGem + 1;
					PlayerData.playerYellowGem = PlayerData.playerYellowGem;
				}
				
				else if( LevelSelection.levelNumber > 15 && LevelSelection.levelNumber <= 20 )
				{
					PlayerData.playerCoins = PlayerData.playerCoins + 10000;
					PlayerData.playerWhiteGem = PlayerData.playerWhiteGem;
					PlayerData.playerBlueGem = PlayerData.playerBlueGem;
					PlayerData.playerYellowGem = PlayerData.playerYellowGem + 1;
				}
				
				else
				{
					PlayerData.playerCoins = PlayerData.playerCoins + coinEarned;
					PlayerData.playerWhiteGem = PlayerData.playerWhiteGem;
					PlayerData.playerBlueGem = PlayerData.playerBlueGem;
					PlayerData.playerYellowGem = PlayerData.playerYellowGem;
				}
				
				// Storing value to playerLevel (unlocking the next level)
				if( Application.loadedLevelName == "Level_01" )
				{
					// Only raises playerLevel, so replaying an earlier level never lowers
					// progress. No unlock is set for scenes after "Level_08".
					if( PlayerData.playerLevel < 2 )
					{
						PlayerData.playerLevel = 2;
					}
				}
				
				else if( Application.loadedLevelName == "Level_02" )
				{
					if( PlayerData.playerLevel < 3 )
					{
						PlayerData.playerLevel = 3;
					}
				}
				
				else if( Application.loadedLevelName == "Level_03" )
				{
					if( PlayerData.playerLevel < 4 )
					{
						PlayerData.playerLevel = 4;
					}
				}
				
				else if( Application.loadedLevelName == "Level_04" )
				{
					if( PlayerData.playerLevel < 5 )
					{
						PlayerData.playerLevel = 5;
					}
				}
				
				else if( Application.loadedLevelName == "Level_05" )
				{
					if( PlayerData.playerLevel < 6 )
					{
						PlayerData.playerLevel = 6;
					}
				}
				
				else if( Application.loadedLevelName == "Level_06" )
				{
					if( PlayerData.playerLevel < 7 )
					{
						PlayerData.playerLevel = 7;
					}
				}
				
				else if( Application.loadedLevelName == "Level_07" )
				{
					if( PlayerData.playerLevel < 8 )
					{
						PlayerData.playerLevel = 8;
					}
				}
				
				else if( Application.loadedLevelName == "Level_08" )
				{
					if( PlayerData.playerLevel < 9 )
					{
						PlayerData.playerLevel = 9;
					}
				}
				
				// buttonClickCount blocks a second click from crediting rewards again during the
				// one-second delay before the scene loads.
				PlayerData.saveData = true;
				buttonClickCount++;
				StartCoroutine( DataAdd() );
			}
		}
	}
	
	#endregion
	
	#region Waiting for 4 second for menu
	
	IEnumerator ps()
	{
		yield return new WaitForSeconds( 4 );
	}
	
	#endregion
}
