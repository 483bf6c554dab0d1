using UnityEngine;

/// <summary>
/// Loading screen that loads "Store" in the background and draws a full-screen texture until the
/// switch.
/// </summary>
public class LoadStore : MonoBehaviour
{
	
	#region Variable
	
	// Creating variable for texture
	private Texture texLoading = new Texture();				// Loading screen texture
	
	#endregion
	
	#region Start is called just before any of the Update methods is called the first time.
	
	// Use this for initialization
	void Start ()
	{
		// Loading the texture from the Resources folder
		texLoading = Resources.Load( "UI Elements/Loading/Loading" ) as Texture;
		
		// Loading the level (asynchronously)
		Application.LoadLevelAsync( "Store" );
	}
	
	#endregion
	
	#region OnGUI() method is called for rendering and handling GUI events
	
	/// <summary>
	/// Redrawn on every GUI pass so the loading texture covers the screen until the new scene
	/// replaces this one.
	/// </summary>
	void OnGUI()
	{
		// Drawing the loading screen
		GUI.DrawTexture( new Rect( 0, 0, Screen.width, Screen.height ), texLoading );
	}
	
	#endregion
}
