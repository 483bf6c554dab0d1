/*
 * Spawns the two fighters when the scene loads. Awake reads the selection index from
 * CharacterSelect.count and instantiates the matching user prefab from Resources. It then picks
 * the AI opponent prefab by comparing the loaded scene's name, and finally restores normal time
 * speed. The user and AI choices are independent, so the opponent depends only on which level
 * scene is running.
 */
using UnityEngine;

public class CharacterLoader : MonoBehaviour
{
	
	// Creating variables
	private GameObject objUserCharacter;
	private GameObject objAICharacter;
	/// <summary>
	/// Public, but Awake overwrites it from CharacterSelect.count, so a value set in the Inspector
	/// has no effect.
	/// </summary>
	public int characterNumber;
	private UserHealth objUserhealth;
	
	#region Awake is called when the script instance is being loaded.
	
	// Use this for initialization
	void Awake ()
	{
		// Getting the variable from CharacterSelect class
		characterNumber = CharacterSelect.count;
		
		// Indices map in order 0 to 8; for example 3 loads "Prefabs/Character/User/Koko". Any
		// value outside 0 to 8 matches no branch, leaves objUserCharacter null and spawns no user
		// character.
		if( characterNumber == 0 )
		{
			objUserCharacter = Instantiate( Resources.Load( "Prefabs/Character/User/Katya" ) ) as GameObject;
		}
		
		else if( characterNumber == 1 )
		{
			objUserCharacter = Instantiate( Resources.Load( "Prefabs/Character/User/Guena" ) ) as GameObject;
		}
		
		else if( characterNumber == 2 )
		{
			objUserCharacter = Instantiate( Resources.Load( "Prefabs/Character/User/Mitra" ) ) as GameObject;
		}
		
		else if( characterNumber == 3 )
		{
			objUserCharacter = Instantiate( Resources.Load( "Prefabs/Character/User/Koko" ) ) as GameObject;
		}
		
		else if( characterNumber == 4 )
		{
			objUserCharacter = Instantiate( Resources.Load( "Prefabs/Character/User/Guepardo" ) ) as GameObject;
		}
		
		else if( characterNumber == 5 )
		{
			objUserCharacter = Instantiate( Resources.Load( "Prefabs/Character/User/Zahak" ) ) as GameObject;
		}
		
		else if( characterNumber == 6 )
		{
			objUserCharacter = Instantiate( Resources.Load( "Prefabs/Character/User/Shaina" ) ) as GameObject;
		}
		
		else if( characterNumber == 7 )
		{
			objUserCharacter = Instantiate( Resources.Load( "Prefabs/Character/User/Lolita" ) ) as GameObject;
		}
		
		else if( characterNumber == 8 )
		{
			objUserCharacter = Instantiate( Resources.Load( "Prefabs/Character/User/Aghori" ) ) as GameObject;
		}
		
		
		// Instantiate the character depending on the level
		if( Application.loadedLevelName == "Level_01" )
		{
			// The opponent is chosen from the scene name, not from characterNumber, so the player
			// and AI can be the same character. Names must match exactly: only "Level_01" to
			// "Level_09" are listed, so a scene named "Level_010" spawns no AI.
			objAICharacter = Instantiate( Resources.Load( "Prefabs/Character/AI/Katya" ) ) as GameObject;
		}
		
		else if( Application.loadedLevelName == "Level_02" )
		{
			objAICharacter = Instantiate( Resources.Load( "Prefabs/Character/AI/Guena" ) ) as GameObject;
		}
		
		else if( Application.loadedLevelName == "Level_03" )
		{
			objAICharacter = Instantiate( Resources.Load( "Prefabs/Character/AI/Mitra" ) ) as GameObject;
		}
		
		else if( Application.loadedLevelName == "Level_04" )
		{
			objAICharacter = Instantiate( Resources.Load( "Prefabs/Character/AI/Koko" ) ) as GameObject;
		}
		
		else if( Application.loadedLevelName == "Level_05" )
		{
			objAICharacter = Instantiate( Resources.Load( "Prefabs/Character/AI/Guepardo" ) ) as GameObject;
		}
		
		else if( Application.loadedLevelName == "Level_06" )
		{
			objAICharacter = Instantiate( Resources.Load( "Prefabs/Character/AI/Zahak" ) ) as GameObject;
		}
		
		else if( Application.loadedLevelName == "Level_07" )
		{
			objAICharacter = Instantiate( Resources.Load( "Prefabs/Character/AI/Shaina" ) ) as GameObject;
		}
		
		else if( Application.loadedLevelName == "Level_08" )
		{
			objAICharacter = Instantiate( Resources.Load( "Prefabs/Character/AI/Lolita" ) ) as GameObject;
		}
		
		else if( Application.loadedLevelName == "Level_09" )
		{
			objAICharacter = Instantiate( Resources.Load( "Prefabs/Character/AI/Aghori" ) ) as GameObject;
		}
		
		// Time.timeScale is a global setting that survives scene loads, so setting it to 1 here
		// makes time-based code in this scene run at normal speed whatever value an earlier scene
		// left.
		Time.timeScale = 1;
	}
	
	#endregion
	
	#region Update is called every frame, if the MonoBehaviour is enabled
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	#endregion
}
