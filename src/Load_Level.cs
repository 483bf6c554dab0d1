/*
 * Acts as a loading screen for the chosen level. Start reads LevelSelection.levelNumber and begins
 * an async load of the matching scene. Meanwhile OnGUI keeps drawing the full-screen loading
 * texture until the new scene replaces this one. A number outside 1 to 13 starts no load, so the
 * loading screen stays up.
 */
using UnityEngine;

public class Load_Level : MonoBehaviour
{
	
	#region Variable
	
	// Creating variable for texture
	private Texture texLoading;
	
	#endregion

	#region Start is called just before any of the Update methods is called the first time.
	
	// Use this for initialization
	void Start ()
	{
		// Loading the texture from Resources folder
		texLoading = Resources.Load( "UI Elements/Loading/Loading" ) as Texture;
		
		// Checking the current level and loading it (asynchronously)
		if( LevelSelection.levelNumber == 1 )
		{
			// Numbers 1 to 9 map to zero-padded names; for example levelNumber 4 loads "Level_04".
			Application.LoadLevelAsync( "Level_01" );
		}
		
		else if( LevelSelection.levelNumber == 2 )
		{
			Application.LoadLevelAsync( "Level_02" );
		}
		
		else if( LevelSelection.levelNumber == 3 )
		{
			Application.LoadLevelAsync( "Level_03" );
		}
		
		else if( LevelSelection.levelNumber == 4 )
		{
			Application.LoadLevelAsync( "Level_04" );
		}
		
		else if( LevelSelection.levelNumber == 5 )
		{
			Application.LoadLevelAsync( "Level_05" );
		}
		
		else if( LevelSelection.levelNumber == 6 )
		{
			Application.LoadLevelAsync( "Level_06" );
		}
		
		else if( LevelSelection.levelNumber == 7 )
		{
			Application.LoadLevelAsync( "Level_07" );
		}
		
		else if( LevelSelection.levelNumber == 8 )
		{
			Application.LoadLevelAsync( "Level_08" );
		}
		
		else if( LevelSelection.levelNumber == 9 )
		{
			Application.LoadLevelAsync( "Level_09" );
		}
		
		else if( LevelSelection.levelNumber == 10 )
		{
			// From 10 on the names keep the "0" prefix, giving "Level_010" rather than "Level_10";
			// each string must equal the scene name exactly or the load fails.
			Application.LoadLevelAsync( "Level_010" );
		}
		
		else if( LevelSelection.levelNumber == 11 )
		{
			Application.LoadLevelAsync( "Level_011" );
		}
		
		else if( LevelSelection.levelNumber == 12 )
		{
			Application.LoadLevelAsync( "Level_012" );
		}
		
		else if( LevelSelection.levelNumber == 13 )
		{
			Application.LoadLevelAsync( "Level_013" );
		}
	}
	
	#endregion
	
	#region OnGUI() method is called for rendering and handling GUI events

	/// <summary>
	/// Runs on every GUI event while the async load progresses, scaling the texture loaded in Start
	/// to the current screen size.
	/// </summary>
	void OnGUI()
	{
		// Drawing the loading screen
		GUI.DrawTexture( new Rect( 0, 0, Screen.width, Screen.height ), texLoading );
	}
	
	#endregion
}
