/*
 * Shows a two-page help screen that toggles between a how-to-play image and a story image through
 * invisible buttons. A back button and Escape show an ad and load the main menu loader from either
 * page.
 */
using UnityEngine;

public class Help : MonoBehaviour {

	private Texture texHowToPlay = new Texture();
	
	private Texture texStory = new Texture();
	
	/// <summary>
	/// False shows the how-to-play page and true shows the story page. Start resets it, so each
	/// scene load opens on how-to-play.
	/// </summary>
	private bool boolSwitch;
	
	public ChartboostAdCall chartboostAd;
	
	void Start(){
		
		// The as cast yields null if the loaded asset is not a Texture.
		texHowToPlay = Resources.Load("UI Elements/Help/Help") as Texture;
		texStory = Resources.Load("UI Elements/Help/Story") as Texture;
		boolSwitch = false;
		
	}
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI(){
		if(!boolSwitch){
			
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texHowToPlay, ScaleMode.StretchToFill);
		if(GUI.Button(new Rect(Screen.width/ 1.2f, Screen.height / 3.04f, Screen.width / 8.6f, Screen.height / 13), string.Empty, GUIStyle.none)){
			boolSwitch= true;
		}
		
		}
		else if(boolSwitch){
			
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texStory, ScaleMode.StretchToFill);
		if(GUI.Button(new Rect(Screen.width/ 1.198f, Screen.height / 6.7f, Screen.width / 8.2f, Screen.height / 4.5f), string.Empty, GUIStyle.none)){
			boolSwitch = false;
			}
		}
		
		// The back button and Escape work on both pages.
		if(GUI.Button(new Rect(Screen.width/ 1.225f, Screen.height / 1.18f, Screen.width / 6.5f, Screen.height / 8.4f), string.Empty, GUIStyle.none) || Input.GetKeyDown(KeyCode.Escape)) {
				chartboostAd.ShowAdDefault();
				Application.LoadLevel("LoadingMainMenu");
			}
	}
}
