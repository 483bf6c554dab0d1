/*
 * Runs the store screen as an immediate-mode GUI. Start loads the textures, picks the opening page
 * from fromCharSelection and resets the carousel index; OnGUI then rebuilds the whole screen on
 * every GUI event. The static valSwitch chooses the page: 1 is a shop panel that only offers a way
 * on or out, and 2 is the upgrade page, where the static count walks a ring of character objects
 * and activates one at a time. For the character shown, OnGUI reads ownership, stat levels and
 * prices from PlayerData and prices each next stat level from a fixed ladder plus that character's
 * cost. Eight boolean flags open confirm or not-enough-coins dialogs, and confirmed purchases
 * write levels, stats, coins and saveData back into PlayerData.
 */
using UnityEngine;

public class Store : MonoBehaviour
{
	/// <summary>
	/// Static, so its value outlives scene loads. Nothing in this class writes it, so it holds
	/// whatever was set before the scene started. Start reads it to choose the opening page, and
	/// every back control reads it to choose which loading scene to return to.
	/// </summary>
	public static bool fromCharSelection;
	/// <summary>
	/// Page selector read at the top of OnGUI: 1 draws the shop panel, 2 draws the upgrade page,
	/// and any other value draws nothing. It is static, so Start must assign it on every visit;
	/// otherwise the page left open on the last visit would carry over into the next one.
	/// </summary>
	static public int valSwitch = 0;
	
	/// <summary>
	/// Popup state for the upgrade page. The three BuyX flags open a confirm dialog for a stat. The
	/// Health, Attack and Defense flags open a not-enough-coins dialog for that stat.
	/// showPopupCharacter and showPopUpBuyCharacter play the same two roles for unlocking a
	/// character. While any of the eight is true, the carousel arrows do nothing, so an open dialog
	/// always acts on the character that was on screen when it opened.
	/// </summary>
	bool showPopUpBuyCharacter,showPopupCharacter,showPopUpBuyHealth,showPopUpBuyAttack,showPopUpBuyDefense,showPopUpHealth,showPopUpAttack,showPopUpDefense;
	/// <summary>
	/// Each of these private textures is replaced in Start by Resources.Load. The cast with as
	/// leaves the field null if the asset at that path is missing or is not a Texture.
	/// </summary>
	private Texture texUnlock = new Texture();
	private Texture texShop = new Texture();
	private Texture texUpgrades = new Texture();
	private Texture texLock= new Texture();
	private Texture texComingSoon= new Texture();
	private Texture texLessMoneyPopUp= new Texture();
	private Texture texBuyButton= new Texture();
	private Texture texBuyPopUp= new Texture();
	/// <summary>
	/// Name banners indexed by count in the last draw call of the upgrade page. The array therefore
	/// needs an entry for every index the carousel can reach, which is 0 to Character.Length minus
	/// 1.
	/// </summary>
	public Texture[] texCharName;
	/// <summary>
	/// Fill images for the three stat bars. Each is stretched to a width proportional to the stat
	/// value of the character shown.
	/// </summary>
	public Texture texHealth, texArmor, texAttack;
	public Texture texLocked;

	/// <summary>
	/// Scene objects shown one at a time by the carousel switch in OnGUI. Every case of that switch
	/// writes indices 0 to 8, so the array must hold at least nine objects. Their order has to
	/// match the order of the per-character PlayerData blocks that count selects.
	/// </summary>
	public GameObject[] Character;

	/// <summary>
	/// Copied from Character.Length in Start and used as the wrap bound for count. Any value
	/// entered in the Inspector is overwritten before the first draw.
	/// </summary>
	public int length;
	/// <summary>
	/// Index of the character being shown, kept static. Start resets it to 0, and the arrow buttons
	/// keep it between 0 and length minus 1 by wrapping at both ends.
	/// </summary>
	public static int count;

	/// <summary>
	/// Start overwrites fontSize and text colour on both styles, so only the other style settings
	/// from the Inspector survive.
	/// </summary>
	public GUIStyle styleBigValues = new GUIStyle();
	public GUIStyle styleSmallValues = new GUIStyle();

	/// <summary>
	/// Price of the next level of each stat for the character shown. OnGUI recomputes it on every
	/// pass, before the price label and before the confirm dialog read it, so the price shown and
	/// the price charged always follow the current level. A value of 0 means every priced level has
	/// been bought.
	/// </summary>
	float costHealth;
	float costAttack;
	float costDefense;

	/// <summary>
	/// Must be assigned before the store is left. Every back path calls ShowAdDefault on it right
	/// before loading the next scene.
	/// </summary>
	public ChartboostAdCall chartboostAd;

	/// <summary>
	/// Unity calls this once before the first OnGUI, so textures, page, index and font sizes are
	/// all ready by the first draw.
	/// </summary>
	void Start ()
	{
		// Paths are relative to a Resources folder. These eight assets are the backgrounds,
		// panels, lock, buy button and popup art drawn by the two pages.
		texUnlock=Resources.Load("UI Elements/Store/Store/Shop_unlock") as Texture;
		texComingSoon=Resources.Load("UI Elements/Store/Store/ComingSoon") as Texture;
		texShop=Resources.Load("UI Elements/Store/Store/Shop") as Texture;
		texUpgrades=Resources.Load("UI Elements/Store/Upgrade/Upgrades") as Texture;
		texLock=Resources.Load("UI Elements/Store/Upgrade/Lock") as Texture;
		texLessMoneyPopUp=Resources.Load("UI Elements/Store/Upgrade/LessMoneyPopUp") as Texture;
		texBuyButton=Resources.Load("UI Elements/Store/Upgrade/BuyButton") as Texture;
		texBuyPopUp=Resources.Load("UI Elements/Store/Upgrade/BuyPopUp") as Texture;
		
		// Arriving from character selection opens straight on the upgrade page (2). Any other
		// entry opens on the shop page (1).
		if(fromCharSelection)
		{
			valSwitch = 2;
		}
		else
		{
			valSwitch = 1;
		}

		// All eight popup flags start false, so the first pass draws no dialog and the carousel
		// arrows respond at once.
		showPopUpBuyCharacter = false;
		showPopupCharacter = false;
		showPopUpBuyHealth = false;
		showPopUpBuyAttack = false;
		showPopUpBuyDefense = false;
		showPopUpHealth = false;
		showPopUpAttack = false;
		showPopUpDefense = false;

		// count is static, so it must be reset here; otherwise the carousel would open on
		// whichever character was shown on the last visit. length is then taken from this
		// instance's array, so the wrap bound matches the objects actually assigned.
		count=0;
		length=Character.Length;

		// fontSize is an int, and Screen.height/11 is integer division. On a 720 pixel high screen
		// this gives 65 for the large style used by dialog text.
		styleBigValues.fontSize=Screen.height/11;
		styleBigValues.normal.textColor=new Color(0.91f,0.86f,0.57f);

		// Same rule at half the divisor: 720/22 gives 32. This small style is used for the coin
		// total, prices and the Complete labels. Both styles share one text colour.
		styleSmallValues.fontSize=Screen.height/22;
		styleSmallValues.normal.textColor=new Color(0.91f,0.86f,0.57f);


		// Time.timeScale is global and survives scene loads. Setting it to 1 here means time in
		// this scene runs at normal speed whatever an earlier scene left it at.
		Time.timeScale=1;
	}

	/// <summary>
	/// Empty; all input and drawing happen in OnGUI.
	/// </summary>
	void Update ()
	{
	
	}

	/// <summary>
	/// Unity calls this several times per frame, once per GUI event. Every texture, label and
	/// button is therefore rebuilt on each call, and GUI.Button returns true only during the event
	/// that completes a click. All rectangles are fractions of Screen.width and Screen.height, so
	/// the layout stretches with the screen. Later draws land on top of earlier ones, which is why
	/// each dialog is drawn after the rows it covers.
	/// </summary>
	void OnGUI()
	{
		// Shop page. Both branches below draw the same background, coin total, back control and
		// upgrades hotspot; they differ only in the central panel.
		if(valSwitch==1)
		{

			// Below player level 5 the centre shows the unlock panel. From level 5 on it shows the
			// coming-soon panel.
			if (PlayerData.playerLevel < 5) 
			{
				// The full-screen background is drawn first, so every later element in this branch
				// sits on top of it.
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),texShop,ScaleMode.StretchToFill);
				// On a 1280 by 720 screen the panel starts at about 406, 95 and spans about 618 by
				// 581 pixels.
				GUI.DrawTexture(new Rect(Screen.width/3.15f,Screen.height/7.55f,Screen.width/2.07f,Screen.height/1.24f),texUnlock,ScaleMode.StretchToFill); 
				// Coin total prefixed with x. Screen.height/25 is integer division, so on 1280 by
				// 720 the label starts near 272, 28.
				GUI.Label(new Rect (Screen.width/4.7f,Screen.height/25,Screen.width/4, Screen.height/4), "x"+PlayerData.playerCoins,styleSmallValues);
				// Back control: an invisible top-left button, about 182 by 82 pixels on 1280 by
				// 720, or the Escape key.
				if(GUI.Button(new Rect(0,0,Screen.width/7f,Screen.height/8.7f), string.Empty,GUIStyle.none) || Input.GetKeyDown(KeyCode.Escape))
				{
					// Both targets call ShowAdDefault first and then load a loading scene. The
					// target is LoadingCharSelection when the store was opened from character
					// selection and LoadingMainMenu otherwise.
					if (fromCharSelection) 
					{
						chartboostAd.ShowAdDefault();
						Application.LoadLevel("LoadingCharSelection");
					} 
					else 
					{
						chartboostAd.ShowAdDefault();
						Application.LoadLevel("LoadingMainMenu");
					}
				}

				// Invisible hotspot of about 71, 160 and 251 by 55 pixels on 1280 by 720. Setting
				// valSwitch to 2 makes the next pass draw the upgrade page instead.
				if(GUI.Button(new Rect(Screen.width/18f,Screen.height/4.5f,Screen.width/5.1f,Screen.height/13), string.Empty,GUIStyle.none))
				{
					valSwitch=2;
				}
			} 
			else 
			{
				// Same layout as the lower-level branch, with the coming-soon panel in the same
				// rectangle.
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),texShop,ScaleMode.StretchToFill);
				GUI.DrawTexture(new Rect(Screen.width/3.15f,Screen.height/7.55f,Screen.width/2.07f,Screen.height/1.24f),texComingSoon,ScaleMode.StretchToFill); 
				GUI.Label(new Rect (Screen.width/4.7f,Screen.height/25,Screen.width/4, Screen.height/4), "x"+PlayerData.playerCoins,styleSmallValues);
				// Same back handling as the branch above, so Escape also leaves from this panel.
				if(GUI.Button(new Rect(0,0,Screen.width/7f,Screen.height/8.7f), string.Empty,GUIStyle.none) || Input.GetKeyDown(KeyCode.Escape))
				{
					if (fromCharSelection) 
					{
						chartboostAd.ShowAdDefault();
						Application.LoadLevel("LoadingCharSelection");
					} 
					else 
					{
						chartboostAd.ShowAdDefault();
						Application.LoadLevel("LoadingMainMenu");
					}
				}

				// Same hotspot as in the lower-level branch, so the upgrade page is reachable at
				// any player level.
				if(GUI.Button(new Rect(Screen.width/18f,Screen.height/4.5f,Screen.width/5.1f,Screen.height/13), string.Empty,GUIStyle.none))
				{
					valSwitch=2;
				}
			}
		}
		else if(valSwitch==2)
		{
			// Upgrade page. The background, coin total and back control come first. Next come the
			// arrows and the carousel, then the three stat rows and dialogs for the character at
			// count, and last the name banner.
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),texUpgrades,ScaleMode.StretchToFill);
			GUI.Label(new Rect (Screen.width/4.7f,Screen.height/25,Screen.width/4, Screen.height/4), "x"+PlayerData.playerCoins,styleSmallValues);
			// This control is not gated by the popup flags, so the back hotspot or Escape leaves
			// the store even while a dialog is open.
			if(GUI.Button(new Rect(0,0,Screen.width/7f,Screen.height/8.7f), string.Empty,GUIStyle.none) || Input.GetKeyDown(KeyCode.Escape))
			{
				if (fromCharSelection) 
				{
					chartboostAd.ShowAdDefault();
					Application.LoadLevel("LoadingCharSelection");
				} 
				else 
				{
					chartboostAd.ShowAdDefault();
					Application.LoadLevel("LoadingMainMenu");
				}
			}

			// Hotspot of about 80, 441 and 183 by 55 pixels on 1280 by 720 that sends the next
			// pass back to the shop page.
			if(GUI.Button(new Rect(Screen.width/16f,Screen.height/1.63f,Screen.width/7f,Screen.height/13), string.Empty,GUIStyle.none))
			{
				valSwitch=1;
			}

			// The arrows are laid out only while every popup flag is false. Changing character
			// under an open dialog would let it charge or upgrade a different character than the
			// one it was opened for.
			if(!showPopUpBuyCharacter && !showPopupCharacter && !showPopUpBuyHealth && !showPopUpBuyAttack && !showPopUpBuyDefense && !showPopUpHealth && !showPopUpAttack && !showPopUpDefense )
			{
				// Right arrow, about 853, 605 and 213 by 102 pixels on 1280 by 720. Stepping past
				// length minus 1 wraps to 0: with nine characters, 8 becomes 9 and is then reset
				// to 0.
				if(GUI.Button(new Rect(Screen.width/1.5f,Screen.height/1.19f,Screen.width/6f,Screen.height/7), string.Empty,GUIStyle.none))
				{
					count++;
					
					if(count>length-1)
					{
						count=0;
					}
				}
				else if(GUI.Button(new Rect(Screen.width/7f,Screen.height/1.19f,Screen.width/5f,Screen.height/7), string.Empty,GUIStyle.none))
				{
					// Left arrow, checked only when the right arrow did not fire during this
					// event. Stepping below 0 wraps to length minus 1, so with nine characters 0
					// becomes 8.
					count--;
					if(count<0)
					{
						count = length-1;
					}
				}
			}

			// Shows only the character at count. Each case enables that index and disables the
			// other eight of indices 0 to 8, so Character needs at least nine entries. A count
			// outside 0 to 8 matches no case and leaves every object as it was. This runs on every
			// GUI event, so SetActive keeps being called with the same values.
			switch (count) 
			{
			// Offsets are relative to count. For example, case 3 clears count - 3 to count - 1 and
			// count + 1 to count + 5, which are indices 0 to 2 and 4 to 8.
			case 0:
				Character [count].SetActive (true);
				Character [count + 1].SetActive (false);
				Character [count + 2].SetActive (false);
				Character [count + 3].SetActive (false);
				Character [count + 4].SetActive (false);
				Character [count + 5].SetActive (false);
				Character [count + 6].SetActive (false);
				Character [count + 7].SetActive (false);
				Character [count + 8].SetActive (false);
				break;
				
			case 1:
				Character [count - 1].SetActive (false);
				Character [count].SetActive (true);
				Character [count + 1].SetActive (false);
				Character [count + 2].SetActive (false);
				Character [count + 3].SetActive (false);
				Character [count + 4].SetActive (false);
				Character [count + 5].SetActive (false);
				Character [count + 6].SetActive (false);
				Character [count + 7].SetActive (false);
				break;
				
			case 2:
				Character [count - 2].SetActive (false);
				Character [count - 1].SetActive (false);
				Character [count].SetActive (true);
				Character [count + 1].SetActive (false);
				Character [count + 2].SetActive (false);
				Character [count + 3].SetActive (false);
				Character [count + 4].SetActive (false);
				Character [count + 5].SetActive (false);
				Character [count + 6].SetActive (false);
				break;
				
			case 3:
				Character [count - 3].SetActive (false);
				Character [count - 2].SetActive (false);
				Character [count - 1].SetActive (false);
				Character [count].SetActive (true);
				Character [count + 1].SetActive (false);
				Character [count + 2].SetActive (false);
				Character [count + 3].SetActive (false);
				Character [count + 4].SetActive (false);
				Character [count + 5].SetActive (false);
				break;
				
			case 4:
				Character [count - 4].SetActive (false);
				Character [count - 3].SetActive (false);
				Character [count - 2].SetActive (false);
				Character [count - 1].SetActive (false);
				Character [count].SetActive (true);
				Character [count + 1].SetActive (false);
				Character [count + 2].SetActive (false);
				Character [count + 3].SetActive (false);
				Character [count + 4].SetActive (false);
				break;
				
			case 5:
				Character [count - 5].SetActive (false);
				Character [count - 4].SetActive (false);
				Character [count - 3].SetActive (false);
				Character [count - 2].SetActive (false);
				Character [count - 1].SetActive (false);
				Character [count].SetActive (true);
				Character [count + 1].SetActive (false);
				Character [count + 2].SetActive (false);
				Character [count + 3].SetActive (false);
				break;
				
			case 6:
				Character [count - 6].SetActive (false);
				Character [count - 5].SetActive (false);
				Character [count - 4].SetActive (false);
				Character [count - 3].SetActive (false);
				Character [count - 2].SetActive (false);
				Character [count - 1].SetActive (false);
				Character [count].SetActive (true);
				Character [count + 1].SetActive (false);
				Character [count + 2].SetActive (false);
				break;
				
			case 7:
				Character [count - 7].SetActive (false);
				Character [count - 6].SetActive (false);
				Character [count - 5].SetActive (false);
				Character [count - 4].SetActive (false);
				Character [count - 3].SetActive (false);
				Character [count - 2].SetActive (false);
				Character [count - 1].SetActive (false);
				Character [count].SetActive (true);
				Character [count + 1].SetActive (false);
				break;
				
			case 8:
				Character [count - 8].SetActive (false);
				Character [count - 7].SetActive (false);
				Character [count - 6].SetActive (false);
				Character [count - 5].SetActive (false);
				Character [count - 4].SetActive (false);
				Character [count - 3].SetActive (false);
				Character [count - 2].SetActive (false);
				Character [count - 1].SetActive (false);
				Character [count].SetActive (true);
				break;
			}

			// count selects which character's PlayerData fields feed the three rows. Index 0 has
			// no ownership check and no lock or unlock button, so its upgrades are on offer from
			// the start.
			if(count==0)
			{
				// The bar width is Screen.width/7.25 times health/1000, so the bar is full at 1000
				// health. On a 1280 wide screen a full bar is about 176.6 pixels and 500 health
				// gives about 88.3. The stat is raised by 50f, so it is a float and the division
				// keeps its fraction.
				GUI.DrawTexture(new Rect(Screen.width/1.43f,Screen.height/8.4f,(Screen.width/7.25f)*(PlayerData.healthKatya/1000),	Screen.height/35), texHealth,ScaleMode.StretchToFill);

				// Price of the next health level: 1500, 3000, 5000 or 10000 for levels 0 to 3,
				// each plus costKatya. Level 4 or above, and any negative level, falls to the else
				// branch and gets 0. Buying all four levels costs 19500 plus four times costKatya.
				if(PlayerData.levelHealthKatya==0)
				{ 
					costHealth=1500 + PlayerData.costKatya;
				}
				else if(PlayerData.levelHealthKatya==1)
				{
					costHealth=3000 + PlayerData.costKatya;
				}
				else if(PlayerData.levelHealthKatya==2)
				{
					costHealth=5000 + PlayerData.costKatya;
				}
				else if(PlayerData.levelHealthKatya==3)
				{
					costHealth=10000 + PlayerData.costKatya;
				}
				else 
				{
					costHealth=0;
				}
				
				// A price of 0 shows Complete instead of a number. A whole float price prints
				// without decimals, so 3000 appears as x3000, about 1002, 138 on 1280 by 720.
				if(costHealth==0)
				{
					GUI.Label(new Rect (Screen.width/1.277f,Screen.height/5.2f,Screen.width/4, Screen.height/4), "Complete",styleSmallValues);
				}
				else
				{
					GUI.Label(new Rect (Screen.width/1.277f,Screen.height/5.2f,Screen.width/4, Screen.height/4), "x"+costHealth,styleSmallValues);
				}


				// GUI.Button sits on the left of &&, so it is always laid out and takes the click.
				// The flags and the nonzero price only decide whether the click does anything. It
				// is ignored while any not-enough-coins dialog is open and once the price is 0.
				// The hotspot covers about 924, 122 and 191 by 72 pixels on 1280 by 720.
				if(GUI.Button(new Rect(Screen.width/1.385f,Screen.height/5.9f,Screen.width/6.7f,Screen.height/10), string.Empty,GUIStyle.none) && (!showPopUpHealth && !showPopUpAttack && !showPopUpDefense && costHealth!=0))
				{
					// Coins are compared with the price at the moment the button is pressed, with
					// <=, so having exactly 3000 coins for a 3000 price opens the confirm dialog.
					// Too few coins opens the health shortage dialog and clears the other two
					// shortage flags, so only one shortage dialog can show.
					if(costHealth<=PlayerData.playerCoins)
					{
						showPopUpBuyHealth=true;
					}
					else
					{
						showPopUpHealth=true;
						showPopUpAttack = false;
						showPopUpDefense = false;
					}
				}

				// Attack and defense bars divide by 100, not 1000, so they fill at a value of 100.
				// On a 1280 wide screen, 50 attack gives about 88.3 pixels. The bar height is
				// Screen.height/35, which is 20 pixels on a 720 high screen.
				GUI.DrawTexture(new Rect(Screen.width/1.334f,Screen.height/2.46f,Screen.width/7.25f * (PlayerData.attackKatya/100),	Screen.height/35), texAttack,ScaleMode.StretchToFill);

				// Attack uses the same four-step ladder as health, keyed on levelAttackKatya.
				// Stats level independently, so attack can still have a price after health shows
				// Complete.
				if(PlayerData.levelAttackKatya==0)
				{ 
					costAttack=1500 + PlayerData.costKatya;
				}
				else if(PlayerData.levelAttackKatya==1)
				{
					costAttack=3000 + PlayerData.costKatya;
				}
				else if(PlayerData.levelAttackKatya==2)
				{
					costAttack=5000 + PlayerData.costKatya;
				}
				else if(PlayerData.levelAttackKatya==3)
				{
					costAttack=10000 + PlayerData.costKatya;
				}
				else 
				{
					costAttack=0;
				}

				if(costAttack==0)
				{
					GUI.Label(new Rect (Screen.width/1.205f,Screen.height/2.07f,Screen.width/4, Screen.height/4), "Complete",styleSmallValues);
				}
				else
				{
					GUI.Label(new Rect (Screen.width/1.205f,Screen.height/2.07f,Screen.width/4, Screen.height/4), "x"+costAttack,styleSmallValues);
				}

				// Same gating as the health button, one row lower at about 986, 329. On a shortage
				// it raises only the attack flag and clears the other two.
				if(GUI.Button(new Rect(Screen.width/1.298f,Screen.height/2.19f,Screen.width/6.7f,Screen.height/10f), string.Empty,GUIStyle.none) && (!showPopUpHealth && !showPopUpAttack && !showPopUpDefense && costAttack!=0))
				{
					if(costAttack<=PlayerData.playerCoins)
					{
						showPopUpBuyAttack=true;
					}
					else
					{
						showPopUpHealth=false;
						showPopUpAttack = true;
						showPopUpDefense = false;
					}
				}

				// Defense row, starting near 934, 504 on 1280 by 720, also filling at a value of
				// 100.
				GUI.DrawTexture(new Rect(Screen.width/1.37f,Screen.height/1.428f,Screen.width/7.25f* (PlayerData.defenseKatya/100),	Screen.height/35), texArmor,ScaleMode.StretchToFill);
				
				// Same ladder keyed on levelDefenseKatya. For example, level 3 prices the last
				// defense level at 10000 plus costKatya, and the next purchase makes it Complete.
				if(PlayerData.levelDefenseKatya==0)
				{ 
					costDefense=1500 + PlayerData.costKatya;
				}
				else if(PlayerData.levelDefenseKatya==1)
				{
					costDefense=3000 + PlayerData.costKatya;
				}
				else if(PlayerData.levelDefenseKatya==2)
				{
					costDefense=5000 + PlayerData.costKatya;
				}
				else if(PlayerData.levelDefenseKatya==3)
				{
					costDefense=10000 + PlayerData.costKatya;
				}
				else 
				{
					costDefense=0;
				}

				if(costDefense==0)
				{
					GUI.Label(new Rect (Screen.width/1.23f,Screen.height/1.285f,Screen.width/4, Screen.height/4), "Complete",styleSmallValues);
				}
				else
				{
					GUI.Label(new Rect (Screen.width/1.23f,Screen.height/1.285f,Screen.width/4, Screen.height/4), "x"+costDefense,styleSmallValues);
				}

				// Hotspot near 962, 541 on 1280 by 720. Its shortage branch raises only the
				// defense flag.
				if(GUI.Button(new Rect(Screen.width/1.33f,Screen.height/1.33f,Screen.width/6.7f,Screen.height/10f), string.Empty,GUIStyle.none) && (!showPopUpHealth && !showPopUpAttack && !showPopUpDefense && costDefense!=0))
				{
					if(costDefense<=PlayerData.playerCoins)
					{
						showPopUpBuyDefense=true;
					}
					else
					{
						showPopUpHealth=false;
						showPopUpAttack = false;
						showPopUpDefense = true;
					}
				}

				// Only one confirm dialog is drawn per pass; the else-if chain gives health
				// priority over attack and defense. The dialog reads costHealth, computed earlier
				// in this same pass, so the number shown is the price for the current level.
				if(showPopUpBuyHealth)
				{
					// Full-screen dialog art. It comes after the three rows in the pass, so it
					// covers them.
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					// The text starts at the horizontal centre, 640 on a 1280 wide screen, and
					// about 277 down on a 720 high one, in the large style.
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy this Health Upgrade?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), costHealth.ToString(),styleBigValues);

					// Confirm hotspot of about 406, 480 and 174 by 69 pixels on 1280 by 720.
					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						// The level rises first and health goes up by 50, then the price is taken
						// from the coins. The next pass prices the following level from the new
						// level, so going from level 0 to 1 moves the shown price from 1500 to
						// 3000 plus costKatya. saveData is set to true, and all three confirm
						// flags are cleared, which closes the dialog.
						PlayerData.levelHealthKatya++;
						PlayerData.healthKatya+=50f;
						PlayerData.playerCoins-=costHealth;
						PlayerData.saveData = true;
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						// Cancel hotspot near 692, 480 on 1280 by 720. It only closes the dialog;
						// PlayerData is left untouched.
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
				}
				else if(showPopUpBuyAttack)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy this Attack Upgrade?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), costAttack.ToString(),styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						// Attack rises by 5 per level. Starting from level 0, the four priced
						// levels add 20 in total before the price turns 0.
						PlayerData.levelAttackKatya++;
						PlayerData.attackKatya+=5f;
						PlayerData.playerCoins-=costAttack;
						PlayerData.saveData = true;
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
				}
				else if(showPopUpBuyDefense)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy this Defense Upgrade?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), costDefense.ToString(),styleBigValues);

					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						// Same order as the other confirms: level first, then a stat gain of 5,
						// then the coin charge at the current price and the saveData flag.
						PlayerData.levelDefenseKatya++;
						PlayerData.defenseKatya+=5f;
						PlayerData.playerCoins-=costDefense;
						PlayerData.saveData = true;
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
				}

				// Shortage dialogs are drawn after the confirm dialogs, so they land on top. The
				// else-if chain draws at most one of the three.
				if(showPopUpHealth)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Health Upgrade",styleBigValues);
					
					// OK hotspot near 529, 360 on 1280 by 720. It clears all three shortage flags,
					// which frees the stat buttons again and, when no other flag is set, the
					// arrows.
					if(GUI.Button(new Rect(Screen.width/2.42f,Screen.height/2f,Screen.width/7.5f,Screen.height/10), string.Empty,GUIStyle.none))
					{
						showPopUpHealth=false;
						showPopUpAttack = false;
						showPopUpDefense = false;
					}
				}
				else if(showPopUpAttack)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Attack Upgrade",styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/2.42f,Screen.height/2f,Screen.width/7.5f,Screen.height/10), string.Empty,GUIStyle.none))
					{
						showPopUpHealth=false;
						showPopUpAttack = false;
					  showPopUpDefense=false;
					}
				}
				else if(showPopUpDefense)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Defense Upgrade",styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/2.42f,Screen.height/2f,Screen.width/7.5f,Screen.height/10), string.Empty,GUIStyle.none))
					{
						showPopUpHealth=false;
						showPopUpAttack = false;
						showPopUpDefense = false;
					}
				}

			}
			else if(count==1)
			{
				// Index 1 reads the second character's PlayerData fields with the same bar scaling
				// as index 0. Unlike index 0, each of its upgrade buttons needs
				// playerCharacterGuena to equal 1.
				GUI.DrawTexture(new Rect(Screen.width/1.43f,Screen.height/8.4f,(Screen.width/7.25f)*(PlayerData.healthGuena/1000),	Screen.height/35), texHealth,ScaleMode.StretchToFill);

				// Same 1500 to 10000 ladder plus costGuena. For example, levelHealthGuena at 2
				// gives 5000 plus costGuena. Because the unlock cost is part of every upgrade
				// price, a dearer character is also dearer to upgrade.
				if(PlayerData.levelHealthGuena==0)
				{ 
					costHealth=1500 + PlayerData.costGuena;
				}
				else if(PlayerData.levelHealthGuena==1)
				{
					costHealth=3000 + PlayerData.costGuena;
				}
				else if(PlayerData.levelHealthGuena==2)
				{
					costHealth=5000 + PlayerData.costGuena;
				}
				else if(PlayerData.levelHealthGuena==3)
				{
					costHealth=10000 + PlayerData.costGuena;
				}
				else 
				{
					costHealth=0;
				}
				
				if(costHealth==0)
				{
					GUI.Label(new Rect (Screen.width/1.277f,Screen.height/5.2f,Screen.width/4, Screen.height/4), "Complete",styleSmallValues);
				}
				else
				{
					GUI.Label(new Rect (Screen.width/1.277f,Screen.height/5.2f,Screen.width/4, Screen.height/4), "x"+costHealth,styleSmallValues);
				}


				// Only the health row carries the else branch. While the character is not owned,
				// the lock image and unlock button are therefore drawn once per pass, and the
				// attack and defense rows below just skip their buttons. Prices are labelled
				// either way.
				if(PlayerData.playerCharacterGuena == 1)
				{
					if(GUI.Button(new Rect(Screen.width/1.385f,Screen.height/5.9f,Screen.width/6.7f,Screen.height/10), string.Empty,GUIStyle.none) && (!showPopUpHealth && !showPopUpAttack && !showPopUpDefense && costHealth!=0))
					{
						if(costHealth<=PlayerData.playerCoins)
						{
							showPopUpBuyHealth=true;
						}
						else
						{
							showPopUpHealth=true;
							showPopUpAttack = false;
							showPopUpDefense = false;
						}
					}
				}
				else
				{
					// Lock image of about 474, 288 and 213 by 240 pixels on 1280 by 720.
					GUI.DrawTexture(new Rect(Screen.width/2.7f,Screen.height/2.5f,Screen.width/6f,Screen.height/3f), texLock,ScaleMode.StretchToFill); 
					// Unlike the invisible hotspots, this button draws texBuyButton. It is not
					// gated by the popup flags. Each branch sets one unlock flag and clears the
					// other, so only one unlock dialog can be pending.
					if(GUI.Button(new Rect(Screen.width/2.45f,Screen.height/1.2f,Screen.width/6f,Screen.height/8f), texBuyButton, GUIStyle.none))
					{
						// With <=, exactly costGuena coins is enough, and confirming then leaves 0
						// coins.
						if(PlayerData.costGuena<=PlayerData.playerCoins)
						{
						  showPopupCharacter=false;
							showPopUpBuyCharacter=true;
						}
						else
						{
							showPopupCharacter=true;
						  showPopUpBuyCharacter=false;
						}
					}
					
					// Unlock price printed near 582, 610 on 1280 by 720, overlapping the lower
					// part of the unlock button.
					GUI.Label(new Rect(Screen.width/2.2f, Screen.height/1.18f, Screen.width/6f, Screen.height/8f),PlayerData.costGuena.ToString(),styleSmallValues);
				}

				GUI.DrawTexture(new Rect(Screen.width/1.334f,Screen.height/2.46f,Screen.width/7.25f * (PlayerData.attackGuena/100),	Screen.height/35), texAttack,ScaleMode.StretchToFill);

				if(PlayerData.levelAttackGuena==0)
				{ 
					costAttack=1500 + PlayerData.costGuena;
				}
				else if(PlayerData.levelAttackGuena==1)
				{
					costAttack=3000 + PlayerData.costGuena;
				}
				else if(PlayerData.levelAttackGuena==2)
				{
					costAttack=5000 + PlayerData.costGuena;
				}
				else if(PlayerData.levelAttackGuena==3)
				{
					costAttack=10000 + PlayerData.costGuena;
				}
				else 
				{
					costAttack=0;
				}

				if(costAttack==0)
				{
					GUI.Label(new Rect (Screen.width/1.205f,Screen.height/2.07f,Screen.width/4, Screen.height/4), "Complete",styleSmallValues);
				}
				else
				{
					GUI.Label(new Rect (Screen.width/1.205f,Screen.height/2.07f,Screen.width/4, Screen.height/4), "x"+costAttack,styleSmallValues);
				}

				if(PlayerData.playerCharacterGuena == 1)
				{
					// The ownership flag comes from PlayerData and is checked again for each row,
					// so all three rows switch on together once the unlock is confirmed.
					if(GUI.Button(new Rect(Screen.width/1.298f,Screen.height/2.19f,Screen.width/6.7f,Screen.height/10f), string.Empty,GUIStyle.none) && (!showPopUpHealth && !showPopUpAttack && !showPopUpDefense && costAttack!=0))
					{
						if(costAttack<=PlayerData.playerCoins)
						{
							showPopUpBuyAttack=true;
						}
						else
						{
							showPopUpHealth=false;
							showPopUpAttack = true;
							showPopUpDefense = false;
						}
					}
				}

				GUI.DrawTexture(new Rect(Screen.width/1.37f,Screen.height/1.428f,Screen.width/7.25f* (PlayerData.defenseGuena/100),	Screen.height/35), texArmor,ScaleMode.StretchToFill);			
				// Defense ladder for index 1, with the same steps as health and attack and the
				// same costGuena surcharge.
				if(PlayerData.levelDefenseGuena==0)
				{ 
					costDefense=1500 + PlayerData.costGuena;
				}
				else if(PlayerData.levelDefenseGuena==1)
				{
					costDefense=3000 + PlayerData.costGuena;
				}
				else if(PlayerData.levelDefenseGuena==2)
				{
					costDefense=5000 + PlayerData.costGuena;
				}
				else if(PlayerData.levelDefenseGuena==3)
				{
					costDefense=10000 + PlayerData.costGuena;
				}
				else 
				{
					costDefense=0;
				}

				if(costDefense==0)
				{
					GUI.Label(new Rect (Screen.width/1.23f,Screen.height/1.285f,Screen.width/4, Screen.height/4), "Complete",styleSmallValues);
				}
				else
				{
					GUI.Label(new Rect (Screen.width/1.23f,Screen.height/1.285f,Screen.width/4, Screen.height/4), "x"+costDefense,styleSmallValues);
				}

				if(PlayerData.playerCharacterGuena == 1)
				{
					if(GUI.Button(new Rect(Screen.width/1.33f,Screen.height/1.33f,Screen.width/6.7f,Screen.height/10f), string.Empty,GUIStyle.none) && (!showPopUpHealth && !showPopUpAttack && !showPopUpDefense && costDefense!=0))
					{
						if(costDefense<=PlayerData.playerCoins)
						{
							showPopUpBuyDefense = true;
						}
						else
						{
							showPopUpHealth=false;
							showPopUpAttack = false;
							showPopUpDefense = true;
						}
					}
				}

				// Unlock dialogs are drawn before the stat dialogs, so a stat dialog drawn later
				// in the pass would land on top. Between the two unlock dialogs, the shortage
				// dialog takes priority.
				if(showPopupCharacter)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Guena",styleBigValues);
					
					// OK hotspot near 529, 360 that clears only the unlock shortage flag. The stat
					// shortage flags are separate and untouched.
					if(GUI.Button(new Rect(Screen.width/2.42f, Screen.height/2f, Screen.width/7.5f, Screen.height/10), string.Empty, GUIStyle.none))
					{
						showPopupCharacter=false;
					}
				}
				else if(showPopUpBuyCharacter)
				{
					// Confirm dialog for unlocking, showing costGuena in the large style near 711,
					// 369 on 1280 by 720.
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy Guena?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), PlayerData.costGuena.ToString(),styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						// The ownership flag is set to 1, the value every row check compares with,
						// so on the next pass the lock and unlock button vanish and the upgrade
						// buttons appear. The unlock price is then taken from the coins, and
						// saveData is set to true.
						PlayerData.playerCharacterGuena = 1;
						PlayerData.playerCoins-=PlayerData.costGuena;
						PlayerData.saveData = true;
						showPopUpBuyCharacter=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						showPopUpBuyCharacter=false;
					}
				}

				// Stat confirm dialogs for index 1 use the same layout and priority as for index
				// 0; only the PlayerData fields they change differ.
				if(showPopUpBuyHealth)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy this Health Upgrade?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), costHealth.ToString(),styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						// Same purchase order as for index 0: level, then health plus 50, then the
						// coin charge at the price computed this pass.
						PlayerData.levelHealthGuena++;
						PlayerData.healthGuena+=50f;
						PlayerData.playerCoins-=costHealth;
						PlayerData.saveData = true;
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
				}
				else if(showPopUpBuyAttack)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy this Attack Upgrade?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), costAttack.ToString(),styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						// Attack purchase for index 1: level up, attack plus 5, coins minus
						// costAttack.
						PlayerData.levelAttackGuena++;
						PlayerData.attackGuena+=5f;
						PlayerData.playerCoins-=costAttack;
						PlayerData.saveData = true;
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
				}
				else if(showPopUpBuyDefense)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy this Defense Upgrade?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), costDefense.ToString(),styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						// Defense purchase for index 1; from level 3 this makes the next defense
						// price 0 and the row label Complete.
						PlayerData.levelDefenseGuena++;
						PlayerData.defenseGuena+=5f;
						PlayerData.playerCoins-=costDefense;
						PlayerData.saveData = true;
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
				}

				// Shortage dialogs for index 1, identical to those for index 0, since the three
				// shortage flags do not depend on the character.
				if(showPopUpHealth)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Health Upgrade",styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/2.42f,Screen.height/2f,Screen.width/7.5f,Screen.height/10), string.Empty,GUIStyle.none))
					{
						showPopUpHealth=false;
						showPopUpAttack = false;
						showPopUpDefense = false;
					}
				}
				else if(showPopUpAttack)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Attack Upgrade",styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/2.42f,Screen.height/2f,Screen.width/7.5f,Screen.height/10), string.Empty,GUIStyle.none))
					{
						showPopUpHealth=false;
						showPopUpAttack = false;
						showPopUpDefense = false;
					}
				}
				else if(showPopUpDefense)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Defense Upgrade",styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/2.42f,Screen.height/2f,Screen.width/7.5f,Screen.height/10), string.Empty,GUIStyle.none))
					{
						showPopUpHealth=false;
						showPopUpAttack = false;
						showPopUpDefense = false;
					}
				}
			}

			else if(count==2)
			{
				// Index 2 block, driven by the Mitra fields. It has the same layout, bar scaling
				// and gating as index 1.
				GUI.DrawTexture(new Rect(Screen.width/1.43f,Screen.height/8.4f,(Screen.width/7.25f)*(PlayerData.healthMitra/1000),	Screen.height/35), texHealth,ScaleMode.StretchToFill);
				// Ladder plus costMitra. For example, level 3 gives 10000 plus costMitra, and
				// level 4 gives 0 and a Complete label.
				if(PlayerData.levelHealthMitra==0)
				{ 
					costHealth=1500 + PlayerData.costMitra;
				}
				else if(PlayerData.levelHealthMitra==1)
				{
					costHealth=3000 + PlayerData.costMitra;
				}
				else if(PlayerData.levelHealthMitra==2)
				{
					costHealth=5000 + PlayerData.costMitra;
				}
				else if(PlayerData.levelHealthMitra==3)
				{
					costHealth=10000 + PlayerData.costMitra;
				}
				else 
				{
					costHealth=0;
				}
				
				if(costHealth==0)
				{
					GUI.Label(new Rect (Screen.width/1.277f,Screen.height/5.2f,Screen.width/4, Screen.height/4), "Complete",styleSmallValues);
				}
				else
				{
					GUI.Label(new Rect (Screen.width/1.277f,Screen.height/5.2f,Screen.width/4, Screen.height/4), "x"+costHealth,styleSmallValues);
				}

				
				// Ownership gate for index 2. Only this row's else branch draws the lock and the
				// unlock button.
				if(PlayerData.playerCharacterMitra == 1)
				{
					if(GUI.Button(new Rect(Screen.width/1.385f,Screen.height/5.9f,Screen.width/6.7f,Screen.height/10), string.Empty,GUIStyle.none) && (!showPopUpHealth && !showPopUpAttack && !showPopUpDefense && costHealth!=0))
					{
						if(costHealth<=PlayerData.playerCoins)
						{
							showPopUpBuyHealth=true;
						}
						else
						{
							showPopUpHealth=true;
							showPopUpAttack = false;
							showPopUpDefense = false;
						}
					}
				}
				else
				{
					// Same lock rectangle as for index 1, drawn only while playerCharacterMitra is
					// not 1.
					GUI.DrawTexture(new Rect(Screen.width/2.7f,Screen.height/2.5f,Screen.width/6f,Screen.height/3f), texLock,ScaleMode.StretchToFill); 
					// Same unlock button. It compares costMitra with the coins at press time and
					// sets exactly one of the two unlock flags.
					if(GUI.Button(new Rect(Screen.width/2.45f,Screen.height/1.2f,Screen.width/6f,Screen.height/8f), texBuyButton, GUIStyle.none))
					{
						if(PlayerData.costMitra<=PlayerData.playerCoins)
						{
							showPopupCharacter=false;
							showPopUpBuyCharacter=true;
						}
						else
						{
							showPopupCharacter=true;
							showPopUpBuyCharacter=false;
						}
					}
					
					GUI.Label(new Rect(Screen.width/2.2f, Screen.height/1.18f, Screen.width/6f, Screen.height/8f),PlayerData.costMitra.ToString(),styleSmallValues);
				}

				// Attack bar for index 2, full at an attack value of 100.
				GUI.DrawTexture(new Rect(Screen.width/1.334f,Screen.height/2.46f,Screen.width/7.25f * (PlayerData.attackMitra/100),	Screen.height/35), texAttack,ScaleMode.StretchToFill);

				if(PlayerData.levelAttackMitra==0)
				{ 
					costAttack=1500 + PlayerData.costMitra;
				}
				else if(PlayerData.levelAttackMitra==1)
				{
					costAttack=3000 + PlayerData.costMitra;
				}
				else if(PlayerData.levelAttackMitra==2)
				{
					costAttack=5000 + PlayerData.costMitra;
				}
				else if(PlayerData.levelAttackMitra==3)
				{
					costAttack=10000 + PlayerData.costMitra;
				}
				else 
				{
					costAttack=0;
				}

				if(costAttack==0)
				{
					GUI.Label(new Rect (Screen.width/1.205f,Screen.height/2.07f,Screen.width/4, Screen.height/4), "Complete",styleSmallValues);
				}
				else
				{
					GUI.Label(new Rect (Screen.width/1.205f,Screen.height/2.07f,Screen.width/4, Screen.height/4), "x"+costAttack,styleSmallValues);
				}

				if(PlayerData.playerCharacterMitra == 1)
				{
					if(GUI.Button(new Rect(Screen.width/1.298f,Screen.height/2.19f,Screen.width/6.7f,Screen.height/10f), string.Empty,GUIStyle.none) && (!showPopUpHealth && !showPopUpAttack && !showPopUpDefense && costAttack!=0))
					{
						if(costAttack<=PlayerData.playerCoins)
						{
							showPopUpBuyAttack=true;
						}
						else
						{
							showPopUpHealth=false;
							showPopUpAttack = true;
							showPopUpDefense = false;
						}
					}
				}

				// Defense bar and ladder for index 2. Its label and button sit in the same places
				// as for the other indices.
				GUI.DrawTexture(new Rect(Screen.width/1.37f,Screen.height/1.428f,Screen.width/7.25f* (PlayerData.defenseMitra/100),	Screen.height/35), texArmor,ScaleMode.StretchToFill);
				if(PlayerData.levelDefenseMitra==0)
				{ 
					costDefense=1500 + PlayerData.costMitra;
				}
				else if(PlayerData.levelDefenseMitra==1)
				{
					costDefense=3000 + PlayerData.costMitra;
				}
				else if(PlayerData.levelDefenseMitra==2)
				{
					costDefense=5000 + PlayerData.costMitra;
				}
				else if(PlayerData.levelDefenseMitra==3)
				{
					costDefense=10000 + PlayerData.costMitra;
				}
				else 
				{
					costDefense=0;
				}
				
				if(costDefense==0)
				{
					GUI.Label(new Rect (Screen.width/1.23f,Screen.height/1.285f,Screen.width/4, Screen.height/4), "Complete",styleSmallValues);
				}
				else
				{
					GUI.Label(new Rect (Screen.width/1.23f,Screen.height/1.285f,Screen.width/4, Screen.height/4), "x"+costDefense,styleSmallValues);
				}

				if(PlayerData.playerCharacterMitra == 1)
				{
					if(GUI.Button(new Rect(Screen.width/1.33f,Screen.height/1.33f,Screen.width/6.7f,Screen.height/10f), string.Empty,GUIStyle.none) && (!showPopUpHealth && !showPopUpAttack && !showPopUpDefense && costDefense!=0))
					{
						if(costDefense<=PlayerData.playerCoins)
						{
							showPopUpBuyDefense=true;
						}
						else
						{
							showPopUpHealth=false;
							showPopUpAttack = false;
							showPopUpDefense = true;
						}
					}
				}

				// Unlock dialogs for index 2. Their text names this character and their price is
				// costMitra.
				if(showPopupCharacter)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Mitra",styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/2.42f, Screen.height/2f, Screen.width/7.5f, Screen.height/10), string.Empty, GUIStyle.none))
					{
						showPopupCharacter=false;
					}
				}
				else if(showPopUpBuyCharacter)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy Mitra?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), PlayerData.costMitra.ToString(),styleBigValues);
					
					// Confirm hotspot, about 406, 480 on 1280 by 720, which is the same spot as
					// every stat confirm.
					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						// Marks index 2 as owned, charges costMitra and sets saveData; the next
						// pass hides the lock.
						PlayerData.playerCharacterMitra = 1;
						PlayerData.playerCoins-=PlayerData.costMitra;
						PlayerData.saveData = true;
						showPopUpBuyCharacter=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						showPopUpBuyCharacter=false;
					}
				}

				// Stat confirm dialogs for index 2. Each reads the price computed earlier in this
				// pass from the Mitra levels.
				if(showPopUpBuyHealth)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy this Health Upgrade?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), costHealth.ToString(),styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						// Health purchase for index 2. With healthMitra at 950 before the
						// purchase, the bar reaches its full width at 1000.
						PlayerData.levelHealthMitra++;
						PlayerData.healthMitra+=50f;
						PlayerData.playerCoins-=costHealth;
						PlayerData.saveData = true;
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
				}
				else if(showPopUpBuyAttack)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy this Attack Upgrade?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), costAttack.ToString(),styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						PlayerData.levelAttackMitra++;
						PlayerData.attackMitra+=5f;
						PlayerData.playerCoins-=costAttack;
						PlayerData.saveData = true;
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
				}
				else if(showPopUpBuyDefense)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy this Defense Upgrade?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), costDefense.ToString(),styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						PlayerData.levelDefenseMitra++;
						PlayerData.defenseMitra+=5f;
						PlayerData.playerCoins-=costDefense;
						PlayerData.saveData = true;
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
				}

				// Shortage dialogs for index 2, shared in form and flags with every other index.
				if(showPopUpHealth)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Health Upgrade",styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/2.42f,Screen.height/2f,Screen.width/7.5f,Screen.height/10), string.Empty,GUIStyle.none))
					{
						showPopUpHealth=false;
						showPopUpAttack = false;
						showPopUpDefense = false;
					}
				}
				else if(showPopUpAttack)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Attack Upgrade",styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/2.42f,Screen.height/2f,Screen.width/7.5f,Screen.height/10), string.Empty,GUIStyle.none))
					{
						showPopUpHealth=false;
						showPopUpAttack = false;
						showPopUpDefense = false;
					}
				}
				else if(showPopUpDefense)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Defense Upgrade",styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/2.42f,Screen.height/2f,Screen.width/7.5f,Screen.height/10), string.Empty,GUIStyle.none))
					{
						showPopUpHealth=false;
						showPopUpAttack = false;
						showPopUpDefense = false;
					}
				}
			}
			
			else if(count==3)
			{
				// Index 3 block, driven by the Koko fields, with the same bar divisors: 1000 for
				// health, 100 for attack and defense.
				GUI.DrawTexture(new Rect(Screen.width/1.43f,Screen.height/8.4f,(Screen.width/7.25f)*(PlayerData.healthKoko/1000),	Screen.height/35), texHealth,ScaleMode.StretchToFill);
				// Ladder plus costKoko. Buying all four health levels costs 19500 plus four times
				// costKoko.
				if(PlayerData.levelHealthKoko==0)
				{ 
					costHealth=1500 + PlayerData.costKoko;
				}
				else if(PlayerData.levelHealthKoko==1)
				{
					costHealth=3000 + PlayerData.costKoko;
				}
				else if(PlayerData.levelHealthKoko==2)
				{
					costHealth=5000 + PlayerData.costKoko;
				}
				else if(PlayerData.levelHealthKoko==3)
				{
					costHealth=10000 + PlayerData.costKoko;
				}
				else 
				{
					costHealth=0;
				}
				
				if(costHealth==0)
				{
					GUI.Label(new Rect (Screen.width/1.277f,Screen.height/5.2f,Screen.width/4, Screen.height/4), "Complete",styleSmallValues);
				}
				else
				{
					GUI.Label(new Rect (Screen.width/1.277f,Screen.height/5.2f,Screen.width/4, Screen.height/4), "x"+costHealth,styleSmallValues);
				}

				
				// Ownership gate for index 3. While playerCharacterKoko is not 1, the health
				// button is replaced by the lock and the unlock button.
				if(PlayerData.playerCharacterKoko == 1)
				{
					if(GUI.Button(new Rect(Screen.width/1.385f,Screen.height/5.9f,Screen.width/6.7f,Screen.height/10), string.Empty,GUIStyle.none) && (!showPopUpHealth && !showPopUpAttack && !showPopUpDefense && costHealth!=0))
					{
						if(costHealth<=PlayerData.playerCoins)
						{
							showPopUpBuyHealth=true;
						}
						else
						{
							showPopUpHealth=true;
							showPopUpAttack = false;
							showPopUpDefense = false;
						}
					}
				}
				else
				{
					// Lock image for index 3, at the same rectangle as the other indices.
					GUI.DrawTexture(new Rect(Screen.width/2.7f,Screen.height/2.5f,Screen.width/6f,Screen.height/3f), texLock,ScaleMode.StretchToFill); 
					// Unlock button for index 3. It compares costKoko with the coins at press
					// time.
					if(GUI.Button(new Rect(Screen.width/2.45f,Screen.height/1.2f,Screen.width/6f,Screen.height/8f), texBuyButton, GUIStyle.none))
					{
						if(PlayerData.costKoko<=PlayerData.playerCoins)
						{
							showPopupCharacter=false;
							showPopUpBuyCharacter=true;
						}
						else
						{
							showPopupCharacter=true;
							showPopUpBuyCharacter=false;
						}
					}
					
					GUI.Label(new Rect(Screen.width/2.2f, Screen.height/1.18f, Screen.width/6f, Screen.height/8f),PlayerData.costKoko.ToString(),styleSmallValues);
				}

				// Attack row for index 3, priced from levelAttackKoko and gated by ownership
				// below.
				GUI.DrawTexture(new Rect(Screen.width/1.334f,Screen.height/2.46f,Screen.width/7.25f * (PlayerData.attackKoko/100),	Screen.height/35), texAttack,ScaleMode.StretchToFill);

				if(PlayerData.levelAttackKoko==0)
				{ 
					costAttack=1500 + PlayerData.costKoko;
				}
				else if(PlayerData.levelAttackKoko==1)
				{
					costAttack=3000 + PlayerData.costKoko;
				}
				else if(PlayerData.levelAttackKoko==2)
				{
					costAttack=5000 + PlayerData.costKoko;
				}
				else if(PlayerData.levelAttackKoko==3)
				{
					costAttack=10000 + PlayerData.costKoko;
				}
				else 
				{
					costAttack=0;
				}

				if(costAttack==0)
				{
					GUI.Label(new Rect (Screen.width/1.205f,Screen.height/2.07f,Screen.width/4, Screen.height/4), "Complete",styleSmallValues);
				}
				else
				{
					GUI.Label(new Rect (Screen.width/1.205f,Screen.height/2.07f,Screen.width/4, Screen.height/4), "x"+costAttack,styleSmallValues);
				}

				if(PlayerData.playerCharacterKoko == 1)
				{
					if(GUI.Button(new Rect(Screen.width/1.298f,Screen.height/2.19f,Screen.width/6.7f,Screen.height/10f), string.Empty,GUIStyle.none) && (!showPopUpHealth && !showPopUpAttack && !showPopUpDefense && costAttack!=0))
					{
						if(costAttack<=PlayerData.playerCoins)
						{
							showPopUpBuyAttack=true;
						}
						else
						{
							showPopUpHealth=false;
							showPopUpAttack = true;
							showPopUpDefense = false;
						}
					}
				}

				// Defense row for index 3. Its button appears only once the character is owned.
				GUI.DrawTexture(new Rect(Screen.width/1.37f,Screen.height/1.428f,Screen.width/7.25f* (PlayerData.defenseKoko/100),	Screen.height/35), texArmor,ScaleMode.StretchToFill);
				if(PlayerData.levelDefenseKoko==0)
				{ 
					costDefense=1500 + PlayerData.costKoko;
				}
				else if(PlayerData.levelDefenseKoko==1)
				{
					costDefense=3000 + PlayerData.costKoko;
				}
				else if(PlayerData.levelDefenseKoko==2)
				{
					costDefense=5000 + PlayerData.costKoko;
				}
				else if(PlayerData.levelDefenseKoko==3)
				{
					costDefense=10000 + PlayerData.costKoko;
				}
				else 
				{
					costDefense=0;
				}
				
				if(costDefense==0)
				{
					GUI.Label(new Rect (Screen.width/1.23f,Screen.height/1.285f,Screen.width/4, Screen.height/4), "Complete",styleSmallValues);
				}
				else
				{
					GUI.Label(new Rect (Screen.width/1.23f,Screen.height/1.285f,Screen.width/4, Screen.height/4), "x"+costDefense,styleSmallValues);
				}

				if(PlayerData.playerCharacterKoko == 1)
				{
					if(GUI.Button(new Rect(Screen.width/1.33f,Screen.height/1.33f,Screen.width/6.7f,Screen.height/10f), string.Empty,GUIStyle.none) && (!showPopUpHealth && !showPopUpAttack && !showPopUpDefense && costDefense!=0))
					{
						if(costDefense<=PlayerData.playerCoins)
						{
							showPopUpBuyDefense=true;
						}
						else
						{
							showPopUpHealth=false;
							showPopUpAttack = false;
							showPopUpDefense = true;
						}
					}
				}

				// Unlock dialogs for index 3, priced at costKoko.
				if(showPopupCharacter)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Koko",styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/2.42f, Screen.height/2f, Screen.width/7.5f, Screen.height/10), string.Empty, GUIStyle.none))
					{
						showPopupCharacter=false;
					}
				}
				else if(showPopUpBuyCharacter)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy Koko?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), PlayerData.costKoko.ToString(),styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						// Marks index 3 as owned and charges costKoko. Since the arrows stay
						// blocked until the dialog closes, this always applies to the character on
						// screen.
						PlayerData.playerCharacterKoko = 1;
						PlayerData.playerCoins-=PlayerData.costKoko;
						PlayerData.saveData = true;
						showPopUpBuyCharacter=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						showPopUpBuyCharacter=false;
					}
				}
				// Stat confirm dialogs for index 3, with health first in the else-if chain.
				if(showPopUpBuyHealth)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy this Health Upgrade?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), costHealth.ToString(),styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						// Health purchase for index 3. For example, going from level 1 to 2 raises
						// the next price from 3000 to 5000 plus costKoko.
						PlayerData.levelHealthKoko++;
						PlayerData.healthKoko+=50f;
						PlayerData.playerCoins-=costHealth;
						PlayerData.saveData = true;
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
				}
				else if(showPopUpBuyAttack)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy this Attack Upgrade?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), costAttack.ToString(),styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						PlayerData.levelAttackKoko++;
						PlayerData.attackKoko+=5f;
						PlayerData.playerCoins-=costAttack;
						PlayerData.saveData = true;
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
				}
				else if(showPopUpBuyDefense)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy this Defense Upgrade?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), costDefense.ToString(),styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						PlayerData.levelDefenseKoko++;
						PlayerData.defenseKoko+=5f;
						PlayerData.playerCoins-=costDefense;
						PlayerData.saveData = true;
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
				}


				// Shortage dialogs for index 3.
				if(showPopUpHealth)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Health Upgrade",styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/2.42f,Screen.height/2f,Screen.width/7.5f,Screen.height/10), string.Empty,GUIStyle.none))
					{
						showPopUpHealth=false;
						showPopUpAttack = false;
						showPopUpDefense = false;
					}
				}
				else if(showPopUpAttack)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Attack Upgrade",styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/2.42f,Screen.height/2f,Screen.width/7.5f,Screen.height/10), string.Empty,GUIStyle.none))
					{
						showPopUpHealth=false;
						showPopUpAttack = false;
						showPopUpDefense = false;
					}
				}
				else if(showPopUpDefense)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Defense Upgrade",styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/2.42f,Screen.height/2f,Screen.width/7.5f,Screen.height/10), string.Empty,GUIStyle.none))
					{
						showPopUpHealth=false;
						showPopUpAttack = false;
						showPopUpDefense = false;
					}
				}
			}
			
			else if(count==4)
			{
				// Index 4 block, driven by the Guepardo fields. It has the same layout, gating and
				// ladder as indices 1 to 3.
				GUI.DrawTexture(new Rect(Screen.width/1.43f,Screen.height/8.4f,(Screen.width/7.25f)*(PlayerData.healthGuepardo/1000),	Screen.height/35), texHealth,ScaleMode.StretchToFill);
				// Ladder plus costGuepardo, with the same four steps of 1500, 3000, 5000 and
				// 10000.
				if(PlayerData.levelHealthGuepardo==0)
				{ 
					costHealth=1500 + PlayerData.costGuepardo;
				}
				else if(PlayerData.levelHealthGuepardo==1)
				{
					costHealth=3000 + PlayerData.costGuepardo;
				}
				else if(PlayerData.levelHealthGuepardo==2)
				{
					costHealth=5000 + PlayerData.costGuepardo;
				}
				else if(PlayerData.levelHealthGuepardo==3)
				{
					costHealth=10000 + PlayerData.costGuepardo;
				}
				else 
				{
					costHealth=0;
				}
				
				if(costHealth==0)
				{
					GUI.Label(new Rect (Screen.width/1.277f,Screen.height/5.2f,Screen.width/4, Screen.height/4), "Complete",styleSmallValues);
				}
				else
				{
					GUI.Label(new Rect (Screen.width/1.277f,Screen.height/5.2f,Screen.width/4, Screen.height/4), "x"+costHealth,styleSmallValues);
				}

				
				// Ownership gate for index 4, which controls the health button and, in the else
				// branch, the lock and unlock button.
				if(PlayerData.playerCharacterGuepardo == 1)
				{
					if(GUI.Button(new Rect(Screen.width/1.385f,Screen.height/5.9f,Screen.width/6.7f,Screen.height/10), string.Empty,GUIStyle.none) && (!showPopUpHealth && !showPopUpAttack && !showPopUpDefense && costHealth!=0))
					{
						if(costHealth<=PlayerData.playerCoins)
						{
							showPopUpBuyHealth=true;
						}
						else
						{
							showPopUpHealth=true;
							showPopUpAttack = false;
							showPopUpDefense = false;
						}
					}
				}
				else
				{
					GUI.DrawTexture(new Rect(Screen.width/2.7f,Screen.height/2.5f,Screen.width/6f,Screen.height/3f), texLock,ScaleMode.StretchToFill); 
					// Unlock button for index 4. Exactly costGuepardo coins is enough to reach the
					// confirm dialog.
					if(GUI.Button(new Rect(Screen.width/2.45f,Screen.height/1.2f,Screen.width/6f,Screen.height/8f), texBuyButton, GUIStyle.none))
					{
						if(PlayerData.costGuepardo<=PlayerData.playerCoins)
						{
							showPopupCharacter=false;
							showPopUpBuyCharacter=true;
						}
						else
						{
							showPopupCharacter=true;
							showPopUpBuyCharacter=false;
						}
					}
					
					GUI.Label(new Rect(Screen.width/2.2f, Screen.height/1.18f, Screen.width/6f, Screen.height/8f),PlayerData.costGuepardo.ToString(),styleSmallValues);
				}

				// Attack row for index 4.
				GUI.DrawTexture(new Rect(Screen.width/1.334f,Screen.height/2.46f,Screen.width/7.25f * (PlayerData.attackGuepardo/100),	Screen.height/35), texAttack,ScaleMode.StretchToFill);

				if(PlayerData.levelAttackGuepardo==0)
				{ 
					costAttack=1500 + PlayerData.costGuepardo;
				}
				else if(PlayerData.levelAttackGuepardo==1)
				{
					costAttack=3000 + PlayerData.costGuepardo;
				}
				else if(PlayerData.levelAttackGuepardo==2)
				{
					costAttack=5000 + PlayerData.costGuepardo;
				}
				else if(PlayerData.levelAttackGuepardo==3)
				{
					costAttack=10000 + PlayerData.costGuepardo;
				}
				else 
				{
					costAttack=0;
				}

				if(costAttack==0)
				{
					GUI.Label(new Rect (Screen.width/1.205f,Screen.height/2.07f,Screen.width/4, Screen.height/4), "Complete",styleSmallValues);
				}
				else
				{
					GUI.Label(new Rect (Screen.width/1.205f,Screen.height/2.07f,Screen.width/4, Screen.height/4), "x"+costAttack,styleSmallValues);
				}

				if(PlayerData.playerCharacterGuepardo == 1)
				{
					if(GUI.Button(new Rect(Screen.width/1.298f,Screen.height/2.19f,Screen.width/6.7f,Screen.height/10f), string.Empty,GUIStyle.none) && (!showPopUpHealth && !showPopUpAttack && !showPopUpDefense && costAttack!=0))
					{
						if(costAttack<=PlayerData.playerCoins)
						{
							showPopUpBuyAttack=true;
						}
						else
						{
							showPopUpHealth=false;
							showPopUpAttack = true;
							showPopUpDefense = false;
						}
					}
				}

				// Defense row for index 4.
				GUI.DrawTexture(new Rect(Screen.width/1.37f,Screen.height/1.428f,Screen.width/7.25f* (PlayerData.defenseGuepardo/100),	Screen.height/35), texArmor,ScaleMode.StretchToFill);
				if(PlayerData.levelDefenseGuepardo==0)
				{ 
					costDefense=1500 + PlayerData.costGuepardo;
				}
				else if(PlayerData.levelDefenseGuepardo==1)
				{
					costDefense=3000 + PlayerData.costGuepardo;
				}
				else if(PlayerData.levelDefenseGuepardo==2)
				{
					costDefense=5000 + PlayerData.costGuepardo;
				}
				else if(PlayerData.levelDefenseGuepardo==3)
				{
					costDefense=10000 + PlayerData.costGuepardo;
				}
				else 
				{
					costDefense=0;
				}
				
				if(costDefense==0)
				{
					GUI.Label(new Rect (Screen.width/1.23f,Screen.height/1.285f,Screen.width/4, Screen.height/4), "Complete",styleSmallValues);
				}
				else
				{
					GUI.Label(new Rect (Screen.width/1.23f,Screen.height/1.285f,Screen.width/4, Screen.height/4), "x"+costDefense,styleSmallValues);
				}

				if(PlayerData.playerCharacterGuepardo == 1)
				{
					if(GUI.Button(new Rect(Screen.width/1.33f,Screen.height/1.33f,Screen.width/6.7f,Screen.height/10f), string.Empty,GUIStyle.none) && (!showPopUpHealth && !showPopUpAttack && !showPopUpDefense && costDefense!=0))
					{
						if(costDefense<=PlayerData.playerCoins)
						{
							showPopUpBuyDefense=true;
						}
						else
						{
							showPopUpHealth=false;
							showPopUpAttack = false;
							showPopUpDefense = true;
						}
					}
				}

				// Unlock dialogs for index 4, drawn before the stat dialogs.
				if(showPopupCharacter)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Guepardo",styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/2.42f, Screen.height/2f, Screen.width/7.5f, Screen.height/10), string.Empty, GUIStyle.none))
					{
						showPopupCharacter=false;
					}
				}
				else if(showPopUpBuyCharacter)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy Guepardo?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), PlayerData.costGuepardo.ToString(),styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						// Marks index 4 as owned, charges costGuepardo and sets saveData.
						PlayerData.playerCharacterGuepardo = 1;
						PlayerData.playerCoins-=PlayerData.costGuepardo;
						PlayerData.saveData = true;
						showPopUpBuyCharacter=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						showPopUpBuyCharacter=false;
					}
				}

				// Stat confirm dialogs for index 4.
				if(showPopUpBuyHealth)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy this Health Upgrade?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), costHealth.ToString(),styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						// Health purchase for index 4. Four purchases from level 0 add 200 health
						// and end with a price of 0.
						PlayerData.levelHealthGuepardo++;
						PlayerData.healthGuepardo+=50f;
						PlayerData.playerCoins-=costHealth;
						PlayerData.saveData = true;
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
				}
				else if(showPopUpBuyAttack)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy this Attack Upgrade?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), costAttack.ToString(),styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						PlayerData.levelAttackGuepardo++;
						PlayerData.attackGuepardo+=5f;
						PlayerData.playerCoins-=costAttack;
						PlayerData.saveData = true;
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
				}
				else if(showPopUpBuyDefense)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy this Defense Upgrade?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), costDefense.ToString(),styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						PlayerData.levelDefenseGuepardo++;
						PlayerData.defenseGuepardo+=5f;
						PlayerData.playerCoins-=costDefense;
						PlayerData.saveData = true;
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
				}
				// Shortage dialogs for index 4.
				if(showPopUpHealth)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Health Upgrade",styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/2.42f,Screen.height/2f,Screen.width/7.5f,Screen.height/10), string.Empty,GUIStyle.none))
					{
						showPopUpHealth=false;
						showPopUpAttack = false;
						showPopUpDefense = false;
					}
				}
				else if(showPopUpAttack)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Attack Upgrade",styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/2.42f,Screen.height/2f,Screen.width/7.5f,Screen.height/10), string.Empty,GUIStyle.none))
					{
						showPopUpHealth=false;
						showPopUpAttack = false;
						showPopUpDefense = false;
					}
				}
				else if(showPopUpDefense)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Defense Upgrade",styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/2.42f,Screen.height/2f,Screen.width/7.5f,Screen.height/10), string.Empty,GUIStyle.none))
					{
						showPopUpHealth=false;
						showPopUpAttack = false;
						showPopUpDefense = false;
					}
				}
			}
			
			else if(count==5)
			{
				// Index 5 block, driven by the Zahak fields, with the standard ladder and bar
				// scaling.
				GUI.DrawTexture(new Rect(Screen.width/1.43f,Screen.height/8.4f,(Screen.width/7.25f)*(PlayerData.healthZahak/1000),	Screen.height/35), texHealth,ScaleMode.StretchToFill);
				// Ladder plus costZahak. For example, level 0 prices the first health level at
				// 1500 plus costZahak.
				if(PlayerData.levelHealthZahak==0)
				{ 
					costHealth=1500 + PlayerData.costZahak;
				}
				else if(PlayerData.levelHealthZahak==1)
				{
					costHealth=3000 + PlayerData.costZahak;
				}
				else if(PlayerData.levelHealthZahak==2)
				{
					costHealth=5000 + PlayerData.costZahak;
				}
				else if(PlayerData.levelHealthZahak==3)
				{
					costHealth=10000 + PlayerData.costZahak;
				}
				else 
				{
					costHealth=0;
				}
				
				if(costHealth==0)
				{
					GUI.Label(new Rect (Screen.width/1.277f,Screen.height/5.2f,Screen.width/4, Screen.height/4), "Complete",styleSmallValues);
				}
				else
				{
					GUI.Label(new Rect (Screen.width/1.277f,Screen.height/5.2f,Screen.width/4, Screen.height/4), "x"+costHealth,styleSmallValues);
				}

				
				// Ownership gate for index 5.
				if(PlayerData.playerCharacterZahak == 1)
				{
					if(GUI.Button(new Rect(Screen.width/1.385f,Screen.height/5.9f,Screen.width/6.7f,Screen.height/10), string.Empty,GUIStyle.none) && (!showPopUpHealth && !showPopUpAttack && !showPopUpDefense && costHealth!=0))
					{
						if(costHealth<=PlayerData.playerCoins)
						{
							showPopUpBuyHealth=true;
						}
						else
						{
							showPopUpHealth=true;
							showPopUpAttack = false;
							showPopUpDefense = false;
						}
					}
				}
				else
				{
					GUI.DrawTexture(new Rect(Screen.width/2.7f,Screen.height/2.5f,Screen.width/6f,Screen.height/3f), texLock,ScaleMode.StretchToFill); 
					// Unlock button for index 5. It compares costZahak with the coins and opens
					// either the confirm or the shortage dialog.
					if(GUI.Button(new Rect(Screen.width/2.45f,Screen.height/1.2f,Screen.width/6f,Screen.height/8f), texBuyButton, GUIStyle.none))
					{
						if(PlayerData.costZahak<=PlayerData.playerCoins)
						{
							showPopupCharacter=false;
							showPopUpBuyCharacter=true;
						}
						else
						{
							showPopupCharacter=true;
							showPopUpBuyCharacter=false;
						}
					}
					
					GUI.Label(new Rect(Screen.width/2.2f, Screen.height/1.18f, Screen.width/6f, Screen.height/8f),PlayerData.costZahak.ToString(),styleSmallValues);
				}

				// Attack row for index 5.
				GUI.DrawTexture(new Rect(Screen.width/1.334f,Screen.height/2.46f,Screen.width/7.25f * (PlayerData.attackZahak/100),	Screen.height/35), texAttack,ScaleMode.StretchToFill);

				if(PlayerData.levelAttackZahak==0)
				{ 
					costAttack=1500 + PlayerData.costZahak;
				}
				else if(PlayerData.levelAttackZahak==1)
				{
					costAttack=3000 + PlayerData.costZahak;
				}
				else if(PlayerData.levelAttackZahak==2)
				{
					costAttack=5000 + PlayerData.costZahak;
				}
				else if(PlayerData.levelAttackZahak==3)
				{
					costAttack=10000 + PlayerData.costZahak;
				}
				else 
				{
					costAttack=0;
				}

				if(costAttack==0)
				{
					GUI.Label(new Rect (Screen.width/1.205f,Screen.height/2.07f,Screen.width/4, Screen.height/4), "Complete",styleSmallValues);
				}
				else
				{
					GUI.Label(new Rect (Screen.width/1.205f,Screen.height/2.07f,Screen.width/4, Screen.height/4), "x"+costAttack,styleSmallValues);
				}

				if(PlayerData.playerCharacterZahak == 1)
				{
					if(GUI.Button(new Rect(Screen.width/1.298f,Screen.height/2.19f,Screen.width/6.7f,Screen.height/10f), string.Empty,GUIStyle.none) && (!showPopUpHealth && !showPopUpAttack && !showPopUpDefense && costAttack!=0))
					{
						if(costAttack<=PlayerData.playerCoins)
						{
							showPopUpBuyAttack=true;
						}
						else
						{
							showPopUpHealth=false;
							showPopUpAttack = true;
							showPopUpDefense = false;
						}
					}
				}

				// Defense row for index 5.
				GUI.DrawTexture(new Rect(Screen.width/1.37f,Screen.height/1.428f,Screen.width/7.25f* (PlayerData.defenseZahak/100),	Screen.height/35), texArmor,ScaleMode.StretchToFill);
				if(PlayerData.levelDefenseZahak==0)
				{ 
					costDefense=1500 + PlayerData.costZahak;
				}
				else if(PlayerData.levelDefenseZahak==1)
				{
					costDefense=3000 + PlayerData.costZahak;
				}
				else if(PlayerData.levelDefenseZahak==2)
				{
					costDefense=5000 + PlayerData.costZahak;
				}
				else if(PlayerData.levelDefenseZahak==3)
				{
					costDefense=10000 + PlayerData.costZahak;
				}
				else 
				{
					costDefense=0;
				}
				
				if(costDefense==0)
				{
					GUI.Label(new Rect (Screen.width/1.23f,Screen.height/1.285f,Screen.width/4, Screen.height/4), "Complete",styleSmallValues);
				}
				else
				{
					GUI.Label(new Rect (Screen.width/1.23f,Screen.height/1.285f,Screen.width/4, Screen.height/4), "x"+costDefense,styleSmallValues);
				}

				if(PlayerData.playerCharacterZahak == 1)
				{
					if(GUI.Button(new Rect(Screen.width/1.33f,Screen.height/1.33f,Screen.width/6.7f,Screen.height/10f), string.Empty,GUIStyle.none) && (!showPopUpHealth && !showPopUpAttack && !showPopUpDefense && costDefense!=0))
					{
						if(costDefense<=PlayerData.playerCoins)
						{
							showPopUpBuyDefense=true;
						}
						else
						{
							showPopUpHealth=false;
							showPopUpAttack = false;
							showPopUpDefense = true;
						}
					}
				}

				// Unlock dialogs for index 5, priced at costZahak.
				if(showPopupCharacter)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Zahak",styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/2.42f, Screen.height/2f, Screen.width/7.5f, Screen.height/10), string.Empty, GUIStyle.none))
					{
						showPopupCharacter=false;
					}
				}
				else if(showPopUpBuyCharacter)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy Zahak?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), PlayerData.costZahak.ToString(),styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						// Marks index 5 as owned and charges costZahak.
						PlayerData.playerCharacterZahak = 1;
						PlayerData.playerCoins-=PlayerData.costZahak;
						PlayerData.saveData = true;
						showPopUpBuyCharacter=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						showPopUpBuyCharacter=false;
					}
				}

				// Stat confirm dialogs for index 5.
				if(showPopUpBuyHealth)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy this Health Upgrade?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), costHealth.ToString(),styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						// Health purchase for index 5: level up, health plus 50, coins minus
						// costHealth, saveData set to true.
						PlayerData.levelHealthZahak++;
						PlayerData.healthZahak+=50f;
						PlayerData.playerCoins-=costHealth;
						PlayerData.saveData = true;
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
				}
				else if(showPopUpBuyAttack)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy this Attack Upgrade?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), costAttack.ToString(),styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						PlayerData.levelAttackZahak++;
						PlayerData.attackZahak+=5f;
						PlayerData.playerCoins-=costAttack;
						PlayerData.saveData = true;
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
				}
				else if(showPopUpBuyDefense)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy this Defense Upgrade?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), costDefense.ToString(),styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						PlayerData.levelDefenseZahak++;
						PlayerData.defenseZahak+=5f;
						PlayerData.playerCoins-=costDefense;
						PlayerData.saveData = true;
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
				}
				// Shortage dialogs for index 5.
				if(showPopUpHealth)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Health Upgrade",styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/2.42f,Screen.height/2f,Screen.width/7.5f,Screen.height/10), string.Empty,GUIStyle.none))
					{
						showPopUpHealth=false;
						showPopUpAttack = false;
						showPopUpDefense = false;
					}
				}
				else if(showPopUpAttack)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Attack Upgrade",styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/2.42f,Screen.height/2f,Screen.width/7.5f,Screen.height/10), string.Empty,GUIStyle.none))
					{
						showPopUpHealth=false;
						showPopUpAttack = false;
						showPopUpDefense = false;
					}
				}
				else if(showPopUpDefense)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Defense Upgrade",styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/2.42f,Screen.height/2f,Screen.width/7.5f,Screen.height/10), string.Empty,GUIStyle.none))
					{
						showPopUpHealth=false;
						showPopUpAttack = false;
						showPopUpDefense = false;
					}
				}
			}   

			else if(count==6)
			{
				// Index 6 block, driven by the Shaina fields. It is the last index on the 1500 to
				// 10000 ladder.
				GUI.DrawTexture(new Rect(Screen.width/1.43f,Screen.height/8.4f,(Screen.width/7.25f)*(PlayerData.healthShaina/1000),	Screen.height/35), texHealth,ScaleMode.StretchToFill);
				// Ladder plus costShaina, with the same four steps as indices 0 to 5.
				if(PlayerData.levelHealthShaina==0)
				{ 
					costHealth=1500 + PlayerData.costShaina;
				}
				else if(PlayerData.levelHealthShaina==1)
				{
					costHealth=3000 + PlayerData.costShaina;
				}
				else if(PlayerData.levelHealthShaina==2)
				{
					costHealth=5000 + PlayerData.costShaina;
				}
				else if(PlayerData.levelHealthShaina==3)
				{
					costHealth=10000 + PlayerData.costShaina;
				}
				else 
				{
					costHealth=0;
				}
				
				if(costHealth==0)
				{
					GUI.Label(new Rect (Screen.width/1.277f,Screen.height/5.2f,Screen.width/4, Screen.height/4), "Complete",styleSmallValues);
				}
				else
				{
					GUI.Label(new Rect (Screen.width/1.277f,Screen.height/5.2f,Screen.width/4, Screen.height/4), "x"+costHealth,styleSmallValues);
				}

				
				// Ownership gate for index 6.
				if(PlayerData.playerCharacterShaina == 1)
				{
					if(GUI.Button(new Rect(Screen.width/1.385f,Screen.height/5.9f,Screen.width/6.7f,Screen.height/10), string.Empty,GUIStyle.none) && (!showPopUpHealth && !showPopUpAttack && !showPopUpDefense && costHealth!=0))
					{
						if(costHealth<=PlayerData.playerCoins)
						{
							showPopUpBuyHealth=true;
						}
						else
						{
							showPopUpHealth=true;
							showPopUpAttack = false;
							showPopUpDefense = false;
						}
					}
				}
				else
				{
					GUI.DrawTexture(new Rect(Screen.width/2.7f,Screen.height/2.5f,Screen.width/6f,Screen.height/3f), texLock,ScaleMode.StretchToFill); 
					// Unlock button for index 6, compared against costShaina.
					if(GUI.Button(new Rect(Screen.width/2.45f,Screen.height/1.2f,Screen.width/6f,Screen.height/8f), texBuyButton, GUIStyle.none))
					{
						if(PlayerData.costShaina<=PlayerData.playerCoins)
						{
							showPopupCharacter=false;
							showPopUpBuyCharacter=true;
						}
						else
						{
							showPopupCharacter=true;
							showPopUpBuyCharacter=false;
						}
					}
					
					GUI.Label(new Rect(Screen.width/2.2f, Screen.height/1.18f, Screen.width/6f, Screen.height/8f),PlayerData.costShaina.ToString(),styleSmallValues);
				}

				// Attack row for index 6.
				GUI.DrawTexture(new Rect(Screen.width/1.334f,Screen.height/2.46f,Screen.width/7.25f * (PlayerData.attackShaina/100),	Screen.height/35), texAttack,ScaleMode.StretchToFill);

				if(PlayerData.levelAttackShaina==0)
				{ 
					costAttack=1500 + PlayerData.costShaina;
				}
				else if(PlayerData.levelAttackShaina==1)
				{
					costAttack=3000 + PlayerData.costShaina;
				}
				else if(PlayerData.levelAttackShaina==2)
				{
					costAttack=5000 + PlayerData.costShaina;
				}
				else if(PlayerData.levelAttackShaina==3)
				{
					costAttack=10000 + PlayerData.costShaina;
				}
				else 
				{
					costAttack=0;
				}

				if(costAttack==0)
				{
					GUI.Label(new Rect (Screen.width/1.205f,Screen.height/2.07f,Screen.width/4, Screen.height/4), "Complete",styleSmallValues);
				}
				else
				{
					GUI.Label(new Rect (Screen.width/1.205f,Screen.height/2.07f,Screen.width/4, Screen.height/4), "x"+costAttack,styleSmallValues);
				}

				if(PlayerData.playerCharacterShaina == 1)
				{
					if(GUI.Button(new Rect(Screen.width/1.298f,Screen.height/2.19f,Screen.width/6.7f,Screen.height/10f), string.Empty,GUIStyle.none) && (!showPopUpHealth && !showPopUpAttack && !showPopUpDefense && costAttack!=0))
					{
						if(costAttack<=PlayerData.playerCoins)
						{
							showPopUpBuyAttack=true;
						}
						else
						{
							showPopUpHealth=false;
							showPopUpAttack = true;
							showPopUpDefense = false;
						}
					}
				}

				// Defense row for index 6.
				GUI.DrawTexture(new Rect(Screen.width/1.37f,Screen.height/1.428f,Screen.width/7.25f* (PlayerData.defenseShaina/100),	Screen.height/35), texArmor,ScaleMode.StretchToFill);
				if(PlayerData.levelDefenseShaina==0)
				{ 
					costDefense=1500 + PlayerData.costShaina;
				}
				else if(PlayerData.levelDefenseShaina==1)
				{
					costDefense=3000 + PlayerData.costShaina;
				}
				else if(PlayerData.levelDefenseShaina==2)
				{
					costDefense=5000 + PlayerData.costShaina;
				}
				else if(PlayerData.levelDefenseShaina==3)
				{
					costDefense=10000 + PlayerData.costShaina;
				}
				else 
				{
					costDefense=0;
				}
				
				if(costDefense==0)
				{
					GUI.Label(new Rect (Screen.width/1.23f,Screen.height/1.285f,Screen.width/4, Screen.height/4), "Complete",styleSmallValues);
				}
				else
				{
					GUI.Label(new Rect (Screen.width/1.23f,Screen.height/1.285f,Screen.width/4, Screen.height/4), "x"+costDefense,styleSmallValues);
				}

				if(PlayerData.playerCharacterShaina == 1)
				{
					if(GUI.Button(new Rect(Screen.width/1.33f,Screen.height/1.33f,Screen.width/6.7f,Screen.height/10f), string.Empty,GUIStyle.none) && (!showPopUpHealth && !showPopUpAttack && !showPopUpDefense && costDefense!=0))
					{
						if(costDefense<=PlayerData.playerCoins)
						{
							showPopUpBuyDefense=true;
						}
						else
						{
							showPopUpHealth=false;
							showPopUpAttack = false;
							showPopUpDefense = true;
						}
					}
				}

				// Unlock dialogs for index 6.
				if(showPopupCharacter)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Shaina",styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/2.42f, Screen.height/2f, Screen.width/7.5f, Screen.height/10), string.Empty, GUIStyle.none))
					{
						showPopupCharacter=false;
					}
				}
				else if(showPopUpBuyCharacter)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy Shaina?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), PlayerData.costShaina.ToString(),styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						// Marks index 6 as owned and charges costShaina.
						PlayerData.playerCharacterShaina = 1;
						PlayerData.playerCoins-=PlayerData.costShaina;
						PlayerData.saveData = true;
						showPopUpBuyCharacter=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						showPopUpBuyCharacter=false;
					}
				}
				
				// Stat confirm dialogs for index 6.
				if(showPopUpBuyHealth)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy this Health Upgrade?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), costHealth.ToString(),styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						// Health purchase for index 6, in the same order as every other index.
						PlayerData.levelHealthShaina++;    
						PlayerData.healthShaina+=50f;

						PlayerData.playerCoins-=costHealth;
						PlayerData.saveData = true;
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
				}
				else if(showPopUpBuyAttack)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy this Attack Upgrade?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), costAttack.ToString(),styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						PlayerData.levelAttackShaina++;
						PlayerData.attackShaina+=5f;
						PlayerData.playerCoins-=costAttack;
						PlayerData.saveData = true;
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
				}
				else if(showPopUpBuyDefense)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy this Defense Upgrade?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), costDefense.ToString(),styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						PlayerData.levelDefenseShaina++;
						PlayerData.defenseShaina+=5f;
						PlayerData.playerCoins-=costDefense;
						PlayerData.saveData = true;
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
				}
				// Shortage dialogs for index 6.
				if(showPopUpHealth)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Health Upgrade",styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/2.42f,Screen.height/2f,Screen.width/7.5f,Screen.height/10), string.Empty,GUIStyle.none))
					{
						showPopUpHealth=false;
						showPopUpAttack = false;
						showPopUpDefense = false;
					}
				}
				else if(showPopUpAttack)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Attack Upgrade",styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/2.42f,Screen.height/2f,Screen.width/7.5f,Screen.height/10), string.Empty,GUIStyle.none))
					{
						showPopUpHealth=false;
						showPopUpAttack = false;
						showPopUpDefense = false;
					}
				}
				else if(showPopUpDefense)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Defense Upgrade",styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/2.42f,Screen.height/2f,Screen.width/7.5f,Screen.height/10), string.Empty,GUIStyle.none))
					{
						showPopUpHealth=false;
						showPopUpAttack = false;
						showPopUpDefense = false;
					}
				}
			}  


			else if(count==7)
			{
				// Index 7 block, driven by the Lolita fields. Its layout and gating match the
				// earlier indices, but its price ladder is higher.
				GUI.DrawTexture(new Rect(Screen.width/1.43f,Screen.height/8.4f,(Screen.width/7.25f)*(PlayerData.healthLolita/1000),	Screen.height/35), texHealth,ScaleMode.StretchToFill);
				// Higher ladder: 2000, 3500, 6000 or 12000 for levels 0 to 3, each plus
				// costLolita, and 0 from level 4 on. Buying all four health levels costs 23500
				// plus four times costLolita, against 19500 on the standard ladder.
				if(PlayerData.levelHealthLolita==0)
				{ 
					costHealth=2000 + PlayerData.costLolita;
				}
				else if(PlayerData.levelHealthLolita==1)
				{
					costHealth=3500 + PlayerData.costLolita;
				}
				else if(PlayerData.levelHealthLolita==2)
				{
					costHealth=6000 + PlayerData.costLolita;
				}
				else if(PlayerData.levelHealthLolita==3)
				{
					costHealth=12000 + PlayerData.costLolita;
				}
				else 
				{
					costHealth=0;
				}
				
				if(costHealth==0)
				{
					GUI.Label(new Rect (Screen.width/1.277f,Screen.height/5.2f,Screen.width/4, Screen.height/4), "Complete",styleSmallValues);
				}
				else
				{
					GUI.Label(new Rect (Screen.width/1.277f,Screen.height/5.2f,Screen.width/4, Screen.height/4), "x"+costHealth,styleSmallValues);
				}

				
				// Ownership gate for index 7.
				if(PlayerData.playerCharacterLolita == 1)
				{
					if(GUI.Button(new Rect(Screen.width/1.385f,Screen.height/5.9f,Screen.width/6.7f,Screen.height/10), string.Empty,GUIStyle.none) && (!showPopUpHealth && !showPopUpAttack && !showPopUpDefense && costHealth!=0))
					{
						if(costHealth<=PlayerData.playerCoins)
						{
							showPopUpBuyHealth=true;
						}
						else
						{
							showPopUpHealth=true;
							showPopUpAttack = false;
							showPopUpDefense = false;
						}
					}
				}
				else
				{
					GUI.DrawTexture(new Rect(Screen.width/2.7f,Screen.height/2.5f,Screen.width/6f,Screen.height/3f), texLock,ScaleMode.StretchToFill); 
					// Unlock button for index 7, compared against costLolita.
					if(GUI.Button(new Rect(Screen.width/2.45f,Screen.height/1.2f,Screen.width/6f,Screen.height/8f), texBuyButton, GUIStyle.none))
					{
						if(PlayerData.costLolita<=PlayerData.playerCoins)
						{
							showPopupCharacter=false;
							showPopUpBuyCharacter=true;
						}
						else
						{
							showPopupCharacter=true;
							showPopUpBuyCharacter=false;
						}
					}
					
					GUI.Label(new Rect(Screen.width/2.2f, Screen.height/1.18f, Screen.width/6f, Screen.height/8f),PlayerData.costLolita.ToString(),styleSmallValues);
				}

				GUI.DrawTexture(new Rect(Screen.width/1.334f,Screen.height/2.46f,Screen.width/7.25f * (PlayerData.attackLolita/100),	Screen.height/35), texAttack,ScaleMode.StretchToFill);

				// Attack uses the same higher ladder, so its last priced level is 12000 plus
				// costLolita.
				if(PlayerData.levelAttackLolita==0)
				{ 
					costAttack=2000 + PlayerData.costLolita;
				}
				else if(PlayerData.levelAttackLolita==1)
				{
					costAttack=3500 + PlayerData.costLolita;
				}
				else if(PlayerData.levelAttackLolita==2)
				{
					costAttack=6000 + PlayerData.costLolita;
				}
				else if(PlayerData.levelAttackLolita==3)
				{
					costAttack=12000 + PlayerData.costLolita;
				}
				else 
				{
					costAttack=0;
				}

				if(costAttack==0)
				{
					GUI.Label(new Rect (Screen.width/1.205f,Screen.height/2.07f,Screen.width/4, Screen.height/4), "Complete",styleSmallValues);
				}
				else
				{
					GUI.Label(new Rect (Screen.width/1.205f,Screen.height/2.07f,Screen.width/4, Screen.height/4), "x"+costAttack,styleSmallValues);
				}

				if(PlayerData.playerCharacterLolita == 1)
				{
					if(GUI.Button(new Rect(Screen.width/1.298f,Screen.height/2.19f,Screen.width/6.7f,Screen.height/10f), string.Empty,GUIStyle.none) && (!showPopUpHealth && !showPopUpAttack && !showPopUpDefense && costAttack!=0))
					{
						if(costAttack<=PlayerData.playerCoins)
						{
							showPopUpBuyAttack=true;
						}
						else
						{
							showPopUpHealth=false;
							showPopUpAttack = true;
							showPopUpDefense = false;
						}
					}
				}

				GUI.DrawTexture(new Rect(Screen.width/1.37f,Screen.height/1.428f,Screen.width/7.25f* (PlayerData.defenseLolita/100),	Screen.height/35), texArmor,ScaleMode.StretchToFill);
				// Defense also uses the higher ladder; stat gains per level stay at 5, the same as
				// on the standard ladder.
				if(PlayerData.levelDefenseLolita==0)
				{ 
					costDefense=2000 + PlayerData.costLolita;
				}
				else if(PlayerData.levelDefenseLolita==1)
				{
					costDefense=3500 + PlayerData.costLolita;
				}
				else if(PlayerData.levelDefenseLolita==2)
				{
					costDefense=6000 + PlayerData.costLolita;
				}
				else if(PlayerData.levelDefenseLolita==3)
				{
					costDefense=12000 + PlayerData.costLolita;
				}
				else 
				{
					costDefense=0;
				}

				if(costDefense==0)
				{
					GUI.Label(new Rect (Screen.width/1.23f,Screen.height/1.285f,Screen.width/4, Screen.height/4), "Complete",styleSmallValues);
				}
				else
				{
					GUI.Label(new Rect (Screen.width/1.23f,Screen.height/1.285f,Screen.width/4, Screen.height/4), "x"+costDefense,styleSmallValues);
				}

				if(PlayerData.playerCharacterLolita == 1)
				{
					if(GUI.Button(new Rect(Screen.width/1.33f,Screen.height/1.33f,Screen.width/6.7f,Screen.height/10f), string.Empty,GUIStyle.none) && (!showPopUpHealth && !showPopUpAttack && !showPopUpDefense && costDefense!=0))
					{
						if(costDefense<=PlayerData.playerCoins)
						{
							showPopUpBuyDefense=true;
						}
						else
						{
							showPopUpHealth=false;
							showPopUpAttack = false;
							showPopUpDefense = true;
						}
					}
				}

				// Unlock dialogs for index 7.
				if(showPopupCharacter)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Lolita",styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/2.42f, Screen.height/2f, Screen.width/7.5f, Screen.height/10), string.Empty, GUIStyle.none))
					{
						showPopupCharacter=false;
					}
				}
				else if(showPopUpBuyCharacter)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy Lolita?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), PlayerData.costLolita.ToString(),styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						// Marks index 7 as owned and charges costLolita.
						PlayerData.playerCharacterLolita = 1;
						PlayerData.playerCoins-=PlayerData.costLolita;
						PlayerData.saveData = true;
						showPopUpBuyCharacter=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						showPopUpBuyCharacter=false;
					}
				}
				
				// Stat confirm dialogs for index 7, each showing a price from the higher ladder.
				if(showPopUpBuyHealth)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy this Health Upgrade?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), costHealth.ToString(),styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						// Health still rises by 50 per level here, so index 7 pays more for the
						// same gain.
						PlayerData.levelHealthLolita++;
						PlayerData.healthLolita += 50f;

						PlayerData.playerCoins-=costHealth;
						PlayerData.saveData = true;
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
				}
				else if(showPopUpBuyAttack)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy this Attack Upgrade?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), costAttack.ToString(),styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						PlayerData.levelAttackLolita++;
						PlayerData.attackLolita += 5f;
						PlayerData.playerCoins-=costAttack;
						PlayerData.saveData = true;
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
				}
				else if(showPopUpBuyDefense)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy this Defense Upgrade?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), costDefense.ToString(),styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						PlayerData.levelDefenseLolita++;
						PlayerData.defenseLolita += 5f;
						PlayerData.playerCoins-=costDefense;
						PlayerData.saveData = true;
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
				}

				// Shortage dialogs for index 7.
				if(showPopUpHealth)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Health Upgrade",styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/2.42f,Screen.height/2f,Screen.width/7.5f,Screen.height/10), string.Empty,GUIStyle.none))
					{
						showPopUpHealth=false;
						showPopUpAttack = false;
						showPopUpDefense = false;
					}
				}
				else if(showPopUpAttack)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Attack Upgrade",styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/2.42f,Screen.height/2f,Screen.width/7.5f,Screen.height/10), string.Empty,GUIStyle.none))
					{
						showPopUpHealth=false;
						showPopUpAttack = false;
						showPopUpDefense = false;
					}
				}
				else if(showPopUpDefense)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Defense Upgrade",styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/2.42f,Screen.height/2f,Screen.width/7.5f,Screen.height/10), string.Empty,GUIStyle.none))
					{
						showPopUpHealth=false;
						showPopUpAttack = false;
						showPopUpDefense = false;
					}
				}
			}   
			else if(count==8)
			{
				// Index 8 block, driven by the Aghori fields. It is the last case in both the
				// carousel switch and this chain, and it uses the higher ladder.
				GUI.DrawTexture(new Rect(Screen.width/1.43f,Screen.height/8.4f,(Screen.width/7.25f)*(PlayerData.healthAghori/1000),	Screen.height/35), texHealth,ScaleMode.StretchToFill);
				// Higher ladder plus costAghori. For example, level 2 gives 6000 plus costAghori.
				if(PlayerData.levelHealthAghori==0)
				{ 
					costHealth=2000 + PlayerData.costAghori;
				}
				else if(PlayerData.levelHealthAghori==1)
				{
					costHealth=3500 + PlayerData.costAghori;
				}
				else if(PlayerData.levelHealthAghori==2)
				{
					costHealth=6000 + PlayerData.costAghori;
				}
				else if(PlayerData.levelHealthAghori==3)
				{
					costHealth=12000 + PlayerData.costAghori;
				}
				else 
				{
					costHealth=0;
				}
				
				if(costHealth==0)
				{
					GUI.Label(new Rect (Screen.width/1.277f,Screen.height/5.2f,Screen.width/4, Screen.height/4), "Complete",styleSmallValues);
				}
				else
				{
					GUI.Label(new Rect (Screen.width/1.277f,Screen.height/5.2f,Screen.width/4, Screen.height/4), "x"+costHealth,styleSmallValues);
				}

				
				// Ownership gate for index 8.
				if(PlayerData.playerCharacterAghori == 1)
				{
					if(GUI.Button(new Rect(Screen.width/1.385f,Screen.height/5.9f,Screen.width/6.7f,Screen.height/10), string.Empty,GUIStyle.none) && (!showPopUpHealth && !showPopUpAttack && !showPopUpDefense && costHealth!=0))
					{
						if(costHealth<=PlayerData.playerCoins)
						{
							showPopUpBuyHealth=true;
						}
						else
						{
							showPopUpHealth=true;
							showPopUpAttack = false;
							showPopUpDefense = false;
						}
					}
				}
				else
				{
					GUI.DrawTexture(new Rect(Screen.width/2.7f,Screen.height/2.5f,Screen.width/6f,Screen.height/3f), texLock,ScaleMode.StretchToFill); 
					// Unlock button for index 8, compared against costAghori.
					if(GUI.Button(new Rect(Screen.width/2.45f,Screen.height/1.2f,Screen.width/6f,Screen.height/8f), texBuyButton, GUIStyle.none))
					{
						if(PlayerData.costAghori<=PlayerData.playerCoins)
						{
							showPopupCharacter=false;
							showPopUpBuyCharacter=true;
						}
						else
						{
							showPopupCharacter=true;
							showPopUpBuyCharacter=false;
						}
					}
					
					GUI.Label(new Rect(Screen.width/2.2f, Screen.height/1.18f, Screen.width/6f, Screen.height/8f),PlayerData.costAghori.ToString(),styleSmallValues);
				}

				GUI.DrawTexture(new Rect(Screen.width/1.334f,Screen.height/2.46f,Screen.width/7.25f * (PlayerData.attackAghori/100),	Screen.height/35), texAttack,ScaleMode.StretchToFill);

				// Attack row for index 8, on the higher ladder.
				if(PlayerData.levelAttackAghori==0)
				{ 
					costAttack=2000 + PlayerData.costAghori;
				}
				else if(PlayerData.levelAttackAghori==1)
				{
					costAttack=3500 + PlayerData.costAghori;
				}
				else if(PlayerData.levelAttackAghori==2)
				{
					costAttack=6000 + PlayerData.costAghori;
				}
				else if(PlayerData.levelAttackAghori==3)
				{
					costAttack=12000 + PlayerData.costAghori;
				}
				else 
				{
					costAttack=0;
				}

				if(costAttack==0)
				{
					GUI.Label(new Rect (Screen.width/1.205f,Screen.height/2.07f,Screen.width/4, Screen.height/4), "Complete",styleSmallValues);
				}
				else
				{
					GUI.Label(new Rect (Screen.width/1.205f,Screen.height/2.07f,Screen.width/4, Screen.height/4), "x"+costAttack,styleSmallValues);
				}

				if(PlayerData.playerCharacterAghori == 1)
				{
					if(GUI.Button(new Rect(Screen.width/1.298f,Screen.height/2.19f,Screen.width/6.7f,Screen.height/10f), string.Empty,GUIStyle.none) && (!showPopUpHealth && !showPopUpAttack && !showPopUpDefense && costAttack!=0))
					{
						if(costAttack<=PlayerData.playerCoins)
						{
							showPopUpBuyAttack=true;
						}
						else
						{
							showPopUpHealth=false;
							showPopUpAttack = true;
							showPopUpDefense = false;
						}
					}
				}

				GUI.DrawTexture(new Rect(Screen.width/1.37f,Screen.height/1.428f,Screen.width/7.25f* (PlayerData.defenseAghori/100),	Screen.height/35), texArmor,ScaleMode.StretchToFill);
				// Defense row for index 8, on the higher ladder.
				if(PlayerData.levelDefenseAghori==0)
				{ 
					costDefense=2000 + PlayerData.costAghori;
				}
				else if(PlayerData.levelDefenseAghori==1)
				{
					costDefense=3500 + PlayerData.costAghori;
				}
				else if(PlayerData.levelDefenseAghori==2)
				{
					costDefense=6000 + PlayerData.costAghori;
				}
				else if(PlayerData.levelDefenseAghori==3)
				{
					costDefense=12000 + PlayerData.costAghori;
				}
				else 
				{
					costDefense=0;
				}
				
				if(costDefense==0)
				{
					GUI.Label(new Rect (Screen.width/1.23f,Screen.height/1.285f,Screen.width/4, Screen.height/4), "Complete",styleSmallValues);
				}
				else
				{
					GUI.Label(new Rect (Screen.width/1.23f,Screen.height/1.285f,Screen.width/4, Screen.height/4), "x"+costDefense,styleSmallValues);
				}

				if(PlayerData.playerCharacterAghori == 1)
				{
					if(GUI.Button(new Rect(Screen.width/1.33f,Screen.height/1.33f,Screen.width/6.7f,Screen.height/10f), string.Empty,GUIStyle.none) && (!showPopUpHealth && !showPopUpAttack && !showPopUpDefense && costDefense!=0))
					{
						if(costDefense<=PlayerData.playerCoins)
						{
							showPopUpBuyDefense=true;
						}
						else
						{
							showPopUpHealth=false;
							showPopUpAttack = false;
							showPopUpDefense = true;
						}
					}
				}

				// Unlock dialogs for index 8.
				if(showPopupCharacter)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Aghori",styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/2.42f, Screen.height/2f, Screen.width/7.5f, Screen.height/10), string.Empty, GUIStyle.none))
					{
						showPopupCharacter=false;
					}
				}
				else if(showPopUpBuyCharacter)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy Aghori?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), PlayerData.costAghori.ToString(),styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						// Marks index 8 as owned and charges costAghori.
						PlayerData.playerCharacterAghori = 1;
						PlayerData.playerCoins-=PlayerData.costAghori;
						PlayerData.saveData = true;
						showPopUpBuyCharacter=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						showPopUpBuyCharacter=false;
					}
				}
				
				// Stat confirm dialogs for index 8.
				if(showPopUpBuyHealth)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy this Health Upgrade?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), costHealth.ToString(),styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						// Health purchase for index 8. Four purchases from level 0 cost 23500 plus
						// four times costAghori and add 200 health.
						PlayerData.levelHealthAghori++;
						PlayerData.healthAghori += 50f;

						PlayerData.playerCoins-=costHealth;
						PlayerData.saveData = true;
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
				}
				else if(showPopUpBuyAttack)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy this Attack Upgrade?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), costAttack.ToString(),styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						PlayerData.levelAttackAghori++;
						PlayerData.attackAghori += 5f;
						PlayerData.playerCoins-=costAttack;
						PlayerData.saveData = true;
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
				}
				else if(showPopUpBuyDefense)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texBuyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "Do you want to buy this Defense Upgrade?",styleBigValues);
					GUI.Label (new Rect (Screen.width/1.8f, Screen.height/1.95f, Screen.width/32, Screen.height/10), costDefense.ToString(),styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/3.15f,Screen.height/1.5f,Screen.width/7.35f,Screen.height/10.5f), string.Empty, GUIStyle.none))
					{
						PlayerData.levelDefenseAghori++;
						PlayerData.defenseAghori += 5f;
						PlayerData.playerCoins-=costDefense;
						PlayerData.saveData = true;
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
					else if(GUI.Button(new Rect(Screen.width/1.85f,Screen.height/1.5f,Screen.width/6f,Screen.height/10.5f), string.Empty,GUIStyle.none))
					{
						showPopUpBuyHealth=false;
						showPopUpBuyAttack=false;
						showPopUpBuyDefense=false;
					}
				}
				// Shortage dialogs for index 8, the last popups drawn before the name banner.
				if(showPopUpHealth)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Health Upgrade",styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/2.42f,Screen.height/2f,Screen.width/7.5f,Screen.height/10), string.Empty,GUIStyle.none))
					{
						showPopUpHealth=false;
						showPopUpAttack = false;
						showPopUpDefense = false;
					}
				}
				else if(showPopUpAttack)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Attack Upgrade",styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/2.42f,Screen.height/2f,Screen.width/7.5f,Screen.height/10), string.Empty,GUIStyle.none))
					{
						showPopUpHealth=false;
						showPopUpAttack = false;
						showPopUpDefense = false;
					}
				}
				else if(showPopUpDefense)
				{
					GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texLessMoneyPopUp,ScaleMode.StretchToFill);
					GUI.Label (new Rect (Screen.width/2, Screen.height/2.6f, Screen.width/32, Screen.height/10), "You don't have enuf money to buy Defense Upgrade",styleBigValues);
					
					if(GUI.Button(new Rect(Screen.width/2.42f,Screen.height/2f,Screen.width/7.5f,Screen.height/10), string.Empty,GUIStyle.none))
					{
						showPopUpHealth=false;
						showPopUpAttack = false;
						showPopUpDefense = false;
					}
				}
			}
			// Drawn whatever count is, so texCharName needs an entry at every index count can
			// take. Its y is Screen.width/50, about 25.6 on a 1280 wide screen, and it spans about
			// 176.6 by 36 pixels there. Because it is the last draw, it sits on top of any open
			// dialog.
			GUI.DrawTexture(new Rect(Screen.width/2.6f,Screen.width/50,Screen.width/7.25f,Screen.height/20), texCharName[count],ScaleMode.StretchToFill);
		}
	}
}
