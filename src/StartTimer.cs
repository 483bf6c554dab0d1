/*
 * Runs the pre-fight countdown. OnGUI shows "Ready" while startTimer is 1 and "Fight" while it is
 * 0, each for 2 seconds through Timer. Once startTimer drops below 0 it sets fightStart true,
 * which other scripts can read as a static.
 */
using UnityEngine;
using System.Collections;

public class StartTimer : MonoBehaviour
{
	
	// Creating variable for texture array
	private Texture[] startTimerTexture = new Texture[2];
	
	// Creating variables
	public static int startTimer = 1;
	public static bool fightStart;
	public static bool wait;
	
	#region Awake is called when the script instance is being loaded.
	
	// Use this for initialization
	void Awake ()
	{
		// Loading the texture from Resources folder
		startTimerTexture[0] = Resources.Load( "UI Elements/In Game/StartTimer/Ready" ) as Texture;
		startTimerTexture[1] = Resources.Load( "UI Elements/In Game/StartTimer/Fight" ) as Texture;
		
		// Assigning value 
		fightStart = false;
		// These statics outlive the scene, so Awake resets them; otherwise a later level would
		// start with startTimer at -1 and skip the countdown.
		startTimer = 1;
		wait = false;
	}
	
	#endregion
	
	#region Update is called every frame, if the MonoBehaviour is enabled
	
	void Update ()
	{
	}
	
	#endregion
	
	#region Coroutine which handles timer at the start of each level
	
	IEnumerator Timer()
	{
		yield return new WaitForSeconds( 2 );
		startTimer--;
		wait = false;
	}
	
	#endregion
	
	#region OnGUI() method is called for rendering and handling GUI events
	
	void OnGUI() 
	{
		if( startTimer == 1 )
		{
			if( !wait )
			{
				// Set before starting the coroutine because OnGUI runs several times per frame;
				// this limits each phase to one Timer, which clears wait after decrementing.
				// Trace: 1, then 0 after 2 s, then -1 after 2 more, when fightStart turns true.
				wait = true;
				StartCoroutine( Timer() );
			}
			
			// Drawing the texture of "Ready"
			GUI.DrawTexture( new Rect( 0, 0, Screen.width, Screen.height ), startTimerTexture[0] );
			fightStart = false;
		} 
		
		else if( startTimer == 0 )
		{
			if( !wait )
			{
				wait = true;
				StartCoroutine( Timer() );
			}
			
			// Drawing the texture of "Fight"
			GUI.DrawTexture( new Rect( 0, 0, Screen.width, Screen.height ), startTimerTexture[1] );
			fightStart = false;
		} 
		
		else if( startTimer < 0 )
		{
			fightStart = true;
		}
	}
	
	#endregion
}
