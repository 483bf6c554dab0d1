/*
 * Runs the title menu. OnGUI draws whichever of the main page, credits page and quit popup their
 * flags select, and each menu button shows a Chartboost home-screen ad before it acts. Update
 * opens the quit popup on Escape, but only while main is true; leaving the credits clears main and
 * the menu coroutine sets it back one second later. While the popup is open, main-page clicks are
 * ignored. A completed rewarded video adds coins through a Chartboost event that is subscribed in
 * OnEnable and removed in OnDisable.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour
{
	public GUISkin Menu;
	public GUIStyle playbutton, helpbutton, storebutton, creditsbutton, backbutton,rewardbutton,load;
	public Texture background,TitleArt,ClothTex,Design,creditsback,helpback,popupQuit;
	public bool showmainmenu, showhelp,showcredits;
	/// <summary>
	/// main lets Escape open the quit popup; boolQuit shows that popup and blocks the main-page
	/// buttons.
	/// </summary>
	public bool main,boolQuit;
	public int stage;

    public ChartboostAdCall chartboostAd;
	void Start ()
	{
		boolQuit=false;
		main = true;
		showmainmenu = true;
		// Each style is fetched by name from the Menu skin, so the skin needs styles with these
		// exact names.
		playbutton = Menu.GetStyle ("Play");
		helpbutton = Menu.GetStyle ("Help");
		storebutton = Menu.GetStyle ("Store");
		creditsbutton = Menu.GetStyle ("Credits");
		backbutton = Menu.GetStyle ("Back");
		rewardbutton=Menu.GetStyle("Watch");
		// Puts game time back to normal speed on entering the menu.
		Time.timeScale = 1f;
	}

	void Update ()
	{
		// -1 is SleepTimeout.NeverSleep, so the screen stays on while the menu is shown.
		Screen.sleepTimeout = -1;
		if (main == true) 
		{
			if (Input.GetKey (KeyCode.Escape)) 
			{
				boolQuit=true;
			}
		}
	}

	IEnumerator menu ()
	{
		// The one-second delay keeps the Escape press that closed the credits from also opening
		// the quit popup, since GetKey stays true while the key is held.
		yield return new WaitForSeconds (1f);
		main = true;
	}
	void OnGUI ()
	{
		if (showmainmenu) {
			// The background is drawn 1/24 taller than the screen, so its bottom edge runs past
			// the screen.
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height+Screen.height/24), background);
			GUI.DrawTexture (new Rect (Screen.width / 2.3f + Screen.width/8f, 0, Screen.width / 2f, Screen.height / 3.5f), TitleArt);
			GUI.DrawTexture (new Rect (Screen.width / 2.35f + Screen.width/3.45f, Screen.height / 5f, Screen.width / 3.5f, Screen.height / 1.2f), ClothTex);
		
			// The button is still drawn while the quit popup is open, but the !boolQuit check
			// discards the click.
			if (GUI.Button (new Rect (Screen.width / 1.7f + Screen.width/ 5.55f, Screen.height / 2.7f, Screen.width / 5.3f, Screen.height / 8.5f), string.Empty, playbutton)&&!boolQuit) 
			{
                chartboostAd.ShowAdHomeScreen();
				Application.LoadLevel("LoadingCharSelection");
			}
			if (GUI.Button (new Rect( Screen.width / 1.76f+ Screen.width/ 4.983f, Screen.height / 2f, Screen.width / 5.35f, Screen.height / 8.5f), string.Empty, creditsbutton)&&!boolQuit) 
			{
                chartboostAd.ShowAdHomeScreen();
				showcredits = true;
				showmainmenu = false;
				// Clearing main here means Escape on the credits page cannot open the quit popup.
				main = false;
			}		
			if (GUI.Button (new Rect( Screen.width / 1.695f+ Screen.width/ 5.55f, Screen.height / 1.58f, Screen.width / 5.35f, Screen.height / 8.5f), string.Empty, helpbutton)&&!boolQuit) {
                chartboostAd.ShowAdHomeScreen();
				Application.LoadLevel("Help");
			}
			if (GUI.Button (new Rect(Screen.width / 1.695f+ Screen.width/ 5.55f, Screen.height / 1.3f, Screen.width / 5.35f, Screen.height / 8.5f), string.Empty,storebutton)&&!boolQuit) 
			{
                chartboostAd.ShowAdHomeScreen();
				Store.fromCharSelection=false;
				Application.LoadLevel ("LoadingStore");
			}
			if (GUI.Button (new Rect(Screen.width / 20f, Screen.height / 1.3f, Screen.width / 5.35f, Screen.height / 8.5f), string.Empty, rewardbutton)&&!boolQuit) 
			{
				// Shows no interstitial ad; any coins come later through didCompleteRewardedVideo.
				ChartboostSDK.Chartboost.showRewardedVideo (ChartboostSDK.CBLocation.HomeScreen);
			}
			GUI.DrawTexture (new Rect (Screen.width / 2.55f + Screen.width/3.18f, Screen.height / 5f, Screen.width / 3.3f, Screen.height / 4f), Design);
		}

		if (showcredits) {
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), creditsback);

			if (GUI.Button (new Rect (Screen.width / 2+ Screen.width/3.25f, Screen.height / 2+ Screen.height/3.25f, Screen.width/7,  Screen.height/9), string.Empty, backbutton)) {
                chartboostAd.ShowAdHomeScreen();
				showmainmenu = true;
				showcredits = false;
				main = false;
				StartCoroutine (menu ());
			}
			// Escape closes the credits like the back button. Setting showcredits false stops this
			// branch from running on the frames that follow.
			if (Input.GetKey (KeyCode.Escape)) {
                chartboostAd.ShowAdHomeScreen();
				showmainmenu = true;
				main = false;
				showhelp = false;
				showcredits = false;
				StartCoroutine (menu ());
			}
		} 

		if (boolQuit) {
			// Drawn after the other pages, so the popup covers them.
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), popupQuit);
			if (GUI.Button (new Rect (Screen.width / 2.97f, Screen.height / 2.03f, Screen.width / 7.3f, Screen.height / 11f), string.Empty, GUIStyle.none)) {
				Application.Quit ();
			} else if (GUI.Button (new Rect (Screen.width / 1.876f, Screen.height / 2.03f, Screen.width / 7.3f, Screen.height / 11f), "No", GUIStyle.none)) {
				boolQuit=false;
			}
		}

	}

	// The video reward is taken only while the menu is open, once per video.
	void OnEnable ()
	{
		ChartboostSDK.Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
	}

	void OnDisable ()
	{
		ChartboostSDK.Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideo;
	}

	void didCompleteRewardedVideo (ChartboostSDK.CBLocation location, int reward)
	{
		Debug.Log (string.Format ("Video done", reward, location));
		// Adds a fixed 1000 coins; the reward value passed by the SDK is not used.
		PlayerData.playerCoins += 1000;
	}
}
