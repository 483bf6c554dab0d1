/*
 * Runs a character select screen. Invisible left and right buttons step a shared index through the
 * Character array, wrapping at both ends. Each OnGUI pass then uses that index to draw the
 * selected character's stat bars and lock state, activate only its GameObject, and draw its name
 * texture. A centre button shows an ad and loads the Loading scene, but only when the matching
 * PlayerData unlock flag equals 1. Awake has to run first so that count starts at 0 and length
 * matches the array. The back button, Escape and a store button also show an ad before changing
 * scene.
 */
using UnityEngine;

public class CharacterSelect : MonoBehaviour {

    public Texture texCharSelection;	//Character select background image

    /// <summary>
    /// Indexed by count when the name is drawn, so it needs at least as many entries as Character
    /// has.
    /// </summary>
    public Texture[] texCharName; //character names in order, all of gameobject array needs to have images attached here

    //Invokers for stats start at 1000
    public Texture texHealth;	//White bar to go along with the stat invokers

    //Invokers for stats start at 100
    public Texture texArmor;    //stat invoker to show armor
    public Texture texAttack;  //stat invoker to show attack
    /// <summary>
    /// Drawn over the select button's rect when the current character's PlayerData unlock flag is
    /// 0. Drawn with ScaleToFit, so it keeps its aspect ratio inside that rect.
    /// </summary>
    public Texture texLocked;

    /// <summary>
    /// Models shown on screen, one per index. The switch in OnGUI addresses indices 0 through 8 in
    /// every case, so this array needs at least nine elements, and its length also drives the wrap
    /// checks.
    /// </summary>
    public GameObject[] Character;

    public Camera mainCamera;

    /// <summary>
    /// Static, so it is shared by every instance and keeps its value across scene loads until Awake
    /// resets it. The wrap checks in OnGUI hold it within 0 to length-1, and it indexes Character,
    /// texCharName and the per-character branches.
    /// </summary>
    public static int count;

    /// <summary>
    /// Cached copy of Character.Length set in Awake. The wrap checks read this, not the array, so
    /// changing Character after Awake is not reflected here.
    /// </summary>
    public int length;

    /// <summary>
    /// Every scene change out of this screen calls ShowAdDefault on it first, so a missing
    /// reference throws before the load happens.
    /// </summary>
    public ChartboostAdCall chartboostAd;

    void Awake(){
        // The shared index outlives earlier visits, so resetting it here makes the screen open on
        // the first character.
        count = 0;
        length = Character.Length;
        // Time.timeScale is global and persists across scene loads, so it is set back to normal
        // speed here.
        Time.timeScale = 1;
    }

    void Update(){

    }

    /// <summary>
    /// Unity can call OnGUI several times per frame, once per GUI event. GUI.Button returns true
    /// only while handling the click, so each click changes count once.
    /// </summary>
    void OnGUI(){
        // Drawn first so every later texture and the invisible buttons sit on top of the
        // background.
        GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), texCharSelection, ScaleMode.StretchToFill);

        /*
         * The button below shifts the character number one over to the right
         * when the button is clicked on. This also uses the character select 
         * count. Make sure that the if(count > length-1) has the -1 on the
         * length so the program knows that in an array the length is version-1
         */
        if (GUI.Button (new Rect (Screen.width / 1.5f, Screen.height / 1.19f,Screen.width / 6,Screen.height / 7), string.Empty, GUIStyle.none)) {
			
            // Example with nine characters: count 8 becomes 9, which exceeds length-1 = 8, so it
            // wraps to 0.
            count ++; 
			
			if (count > length-1) {
				count = 0;
			}
		}

            /*
         * The button below shifts the character number one to the left
         * when the button is clicked on. This also uses the character select 
         * count. Make sure that the if(count < 0) Will reset the count back to the amount of characters.
         */
        if(GUI.Button(new Rect(Screen.width/7, Screen.height/1.19f, Screen.width/5, Screen.height/7), string.Empty, GUIStyle.none))
        {

            count--; 

            // Example with nine characters: from 0 the decrement gives -1, which wraps to length-1
            // = 8.
            if (count < 0) {
				count = length - 1; 
			}

		} 
			
        if(count <= length - 1)
		{

            /*
             * The if/else statements below load the selected character
             * when its button is clicked and it is unlocked, otherwise they
             * draw the locked image. The playerCharacter
             * needs to match the integers in the playerdata script
             */

            if(count == 0) {

                // GUI.Button is evaluated first, so the invisible button exists even for a locked
                // character, and the scene loads only on a click while the flag is 1. Otherwise
                // the else branch draws the lock image over the same rect when the flag is 0. It
                // draws nothing for an unlocked character or for any other flag value.
                if ( GUI.Button ( new Rect (Screen.width / 2.1f, Screen.height / 1.19f, Screen.width / 12, Screen.height / 7 ), string.Empty, GUIStyle.none ) && PlayerData.playerCharacterKatya == 1 ) {
						chartboostAd.ShowAdDefault ();
                        // No character is passed to the load. The choice stays in the static
                        // count, which survives the scene change.
                        Application.LoadLevel ( "Loading" ); 
				}
                else if ( PlayerData.playerCharacterKatya == 0 ) {
                        GUI.DrawTexture ( new Rect ( Screen.width / 2.1f, Screen.height / 1.19f, Screen.width / 12, Screen.height / 7 ), texLocked, ScaleMode.ScaleToFit ); 
				}
            }

            else if ( count == 1 ) {
						
                    // Each index repeats the index 0 pattern with its own PlayerData flag. The
                    // mapping from index to flag here must match the order of Character,
                    // texCharName and the stat blocks below.
                    if ( GUI.Button ( new Rect ( Screen.width / 2.1f, Screen.height / 1.19f, Screen.width / 12, Screen.height / 7 ), string.Empty ,GUIStyle.none ) && PlayerData.playerCharacterGuena == 1 ) {
							chartboostAd.ShowAdDefault ();
							Application.LoadLevel ( "Loading" );

					}
                    else if ( PlayerData.playerCharacterGuena == 0 ) {
                        GUI.DrawTexture ( new Rect ( Screen.width / 2.1f, Screen.height / 1.19f, Screen.width / 12, Screen.height / 7 ), texLocked,ScaleMode.ScaleToFit );
					}
			}
 
            else if ( count == 2 ) {
                if ( GUI.Button ( new Rect ( Screen.width / 2.1f, Screen.height / 1.19f, Screen.width / 12, Screen.height / 7 ), string.Empty, GUIStyle.none ) && PlayerData.playerCharacterMitra == 1 ) {
							chartboostAd.ShowAdDefault ();
							Application.LoadLevel ( "Loading" );

					} 
                    else if ( PlayerData.playerCharacterMitra == 0 ) {
                        GUI.DrawTexture ( new Rect ( Screen.width / 2.1f, Screen.height / 1.19f, Screen.width / 12, Screen.height / 7 ), texLocked, ScaleMode.ScaleToFit );
					}
			}
 
            else if ( count == 3 ) {
                if ( GUI.Button ( new Rect ( Screen.width / 2.1f, Screen.height / 1.19f, Screen.width / 12, Screen.height / 7 ), string.Empty, GUIStyle.none ) && PlayerData.playerCharacterKoko == 1 ) {
							chartboostAd.ShowAdDefault ();
							Application.LoadLevel ( "Loading" );

					} 
                    else if ( PlayerData.playerCharacterKoko == 0 ) {
                        GUI.DrawTexture ( new Rect ( Screen.width / 2.1f, Screen.height / 1.19f, Screen.width / 12, Screen.height / 7), texLocked, ScaleMode.ScaleToFit );
					}
			}
 
            else if ( count == 4 ) {
                if ( GUI.Button ( new Rect ( Screen.width / 2.1f, Screen.height / 1.19f, Screen.width / 12, Screen.height / 7 ), string.Empty, GUIStyle.none ) && PlayerData.playerCharacterGuepardo == 1 ) {
							chartboostAd.ShowAdDefault ();
							Application.LoadLevel ( "Loading" );
					} 
                    else if ( PlayerData.playerCharacterGuepardo == 0 ) {
                        GUI.DrawTexture ( new Rect ( Screen.width / 2.1f, Screen.height / 1.19f,Screen.width / 12, Screen.height / 7 ), texLocked, ScaleMode.ScaleToFit );
					}
			} 
            else if ( count == 5) {
                if ( GUI.Button ( new Rect ( Screen.width / 2.1f, Screen.height / 1.19f, Screen.width / 12, Screen.height / 7 ), string.Empty, GUIStyle.none) && PlayerData.playerCharacterZahak == 1 ) {
							chartboostAd.ShowAdDefault ();
							Application.LoadLevel ( "Loading" );
					} 
                    else if ( PlayerData.playerCharacterZahak == 0 ) {
                        GUI.DrawTexture ( new Rect ( Screen.width / 2.1f, Screen.height / 1.19f, Screen.width / 12, Screen.height / 7 ), texLocked, ScaleMode.ScaleToFit );
					}
			}  
            else if ( count == 6 ) {
                if ( GUI.Button ( new Rect ( Screen.width / 2.1f, Screen.height / 1.19f, Screen.width / 12, Screen.height / 7 ), string.Empty, GUIStyle.none) && PlayerData.playerCharacterShaina == 1 ) {
							chartboostAd.ShowAdDefault ();
							Application.LoadLevel ( "Loading" );
					} 
                    else if ( PlayerData.playerCharacterShaina == 0 ) {
                        GUI.DrawTexture ( new Rect ( Screen.width / 2.1f, Screen.height / 1.19f, Screen.width / 12, Screen.height / 7 ), texLocked, ScaleMode.ScaleToFit );
					}
			}  
            else if ( count == 7 ) {
                if ( GUI.Button ( new Rect ( Screen.width / 2.1f, Screen.height / 1.19f, Screen.width / 12, Screen.height / 7 ), string.Empty, GUIStyle.none) && PlayerData.playerCharacterLolita == 1 ) {
							chartboostAd.ShowAdDefault ();
							Application.LoadLevel ( "Loading" );
					} 
                    else if ( PlayerData.playerCharacterLolita == 0 ) {
                        GUI.DrawTexture ( new Rect ( Screen.width / 2.1f, Screen.height / 1.19f, Screen.width / 12, Screen.height / 7 ), texLocked, ScaleMode.ScaleToFit );
					}
			}
            else if( count == 8 ) {
                if ( GUI.Button ( new Rect ( Screen.width / 2.1f, Screen.height / 1.19f, Screen.width / 12, Screen.height / 7 ), string.Empty, GUIStyle.none ) && PlayerData.playerCharacterAghori == 1 ) {
							chartboostAd.ShowAdDefault ();
							Application.LoadLevel ( "Loading" ); 
					}
                    else if ( PlayerData.playerCharacterAghori == 0 ) {
                        GUI.DrawTexture ( new Rect ( Screen.width / 2.1f, Screen.height / 1.19f, Screen.width / 12, Screen.height / 7 ), texLocked, ScaleMode.ScaleToFit );
					}
			}
		}

        /*
         * This button goes back to the main menu as well as if you hit the escape button
         */
        if (GUI.Button (new Rect(0, 0,Screen.width/5,Screen.height/9), string.Empty, GUIStyle.none ) || Input.GetKeyDown(KeyCode.Escape)) {
			// Escape is ORed with the top-left button, so the key and the click take the same path
			// to the main menu loader.
			chartboostAd.ShowAdDefault ();
			Application.LoadLevel ( "LoadingMainMenu" );
		}

        /*
         * This button shows an ad and then loads the store, remembering
         * that it was opened from the character select screen.
         */
        if (GUI.Button (new Rect ( Screen.width / 30, Screen.height / 2.43f, Screen.width / 5, Screen.height / 9 ), string.Empty, GUIStyle.none ) ) {
			chartboostAd.ShowAdDefault ();
			// A static field, so its value survives the LoadLevel call that follows.
			Store.fromCharSelection = true;
            Application.LoadLevel ( "LoadingStore" );
		}
            
        /*
         * These are the stats bars for each character: health, attack and armor,
         * scaled by the values in the playerdata script.
         */
        if (count == 0) {
            
            // Each bar starts at a fixed x and is given a negative width, so it extends leftward.
            // Health is divided by 1000 and attack and armor by 100, so those values give a bar of
            // the full length Screen.width/7.25. Example at 1280 wide with health 500: the full
            // length is 176.6, times 0.5 gives 88.3, so the bar runs from x ≈ 1049.2 back to about
            // 960.9.
            GUI.DrawTexture ( new Rect (Screen.width / 1.22f, Screen.height / 8.75f, -(Screen.width / 7.25f) * (PlayerData.healthKatya / 1000f), Screen.height / 35 ), texHealth, ScaleMode.StretchToFill );
            GUI.DrawTexture ( new Rect (Screen.width / 1.163f, Screen.height / 2.394f, -(Screen.width / 7.25f) * (PlayerData.attackKatya / 100f), Screen.height / 35 ), texAttack, ScaleMode.StretchToFill);
            GUI.DrawTexture ( new Rect (Screen.width / 1.212f, Screen.height / 1.385f, -(Screen.width / 7.25f) * (PlayerData.defenseKatya / 100f), Screen.height / 35 ), texArmor, ScaleMode.StretchToFill);

        } else if (count == 1) {
            
            // The x and y of all three rects are identical for every character, so moving the
            // selection changes only the bar widths.
            GUI.DrawTexture ( new Rect (Screen.width / 1.22f, Screen.height / 8.75f, -(Screen.width / 7.25f) * (PlayerData.healthGuena / 1000f), Screen.height / 35 ), texHealth, ScaleMode.StretchToFill );
            GUI.DrawTexture ( new Rect (Screen.width / 1.163f, Screen.height / 2.394f, -(Screen.width / 7.25f) * (PlayerData.attackGuena / 100f), Screen.height / 35 ), texAttack, ScaleMode.StretchToFill );
            GUI.DrawTexture ( new Rect (Screen.width / 1.212f, Screen.height / 1.385f, -(Screen.width / 7.25f) * (PlayerData.defenseGuena / 100f), Screen.height / 35 ), texArmor, ScaleMode.StretchToFill );
			 
        } else if (count == 2) {
            
            GUI.DrawTexture ( new Rect (Screen.width / 1.22f, Screen.height / 8.75f, -(Screen.width / 7.25f) * (PlayerData.healthMitra / 1000f), Screen.height / 35 ), texHealth, ScaleMode.StretchToFill );
            GUI.DrawTexture ( new Rect (Screen.width / 1.163f, Screen.height / 2.394f, -(Screen.width / 7.25f) * (PlayerData.attackMitra / 100f), Screen.height / 35 ), texAttack, ScaleMode.StretchToFill);
            GUI.DrawTexture ( new Rect (Screen.width / 1.212f, Screen.height / 1.385f, -(Screen.width / 7.25f) * (PlayerData.defenseMitra/ 100f), Screen.height / 35 ), texArmor, ScaleMode.StretchToFill);

        } else if (count == 3) {
            
            GUI.DrawTexture ( new Rect (Screen.width / 1.22f, Screen.height / 8.75f, -(Screen.width / 7.25f) * (PlayerData.healthKoko / 1000f), Screen.height / 35 ), texHealth, ScaleMode.StretchToFill);
            GUI.DrawTexture ( new Rect (Screen.width / 1.163f, Screen.height / 2.394f, -(Screen.width / 7.25f) * (PlayerData.attackKoko / 100f), Screen.height / 35 ), texAttack, ScaleMode.StretchToFill );
            GUI.DrawTexture ( new Rect (Screen.width / 1.212f, Screen.height / 1.385f, -(Screen.width / 7.25f) * (PlayerData.defenseKoko / 100f), Screen.height / 35 ), texArmor, ScaleMode.StretchToFill );

        } else if (count == 4) {

            GUI.DrawTexture ( new Rect (Screen.width / 1.22f, Screen.height / 8.75f, -(Screen.width / 7.25f) * (PlayerData.healthGuepardo / 1000f), Screen.height / 35 ), texHealth, ScaleMode.StretchToFill );          
            GUI.DrawTexture ( new Rect (Screen.width / 1.163f, Screen.height / 2.394f, -(Screen.width / 7.25f) * (PlayerData.attackGuepardo / 100f), Screen.height / 35 ), texAttack, ScaleMode.StretchToFill);        
            GUI.DrawTexture ( new Rect (Screen.width / 1.212f, Screen.height / 1.385f, -(Screen.width / 7.25f) * (PlayerData.defenseGuepardo / 100f), Screen.height / 35 ), texArmor, ScaleMode.StretchToFill );

        } else if (count == 5) {
            
            GUI.DrawTexture ( new Rect (Screen.width / 1.22f, Screen.height / 8.75f, -(Screen.width / 7.25f) * (PlayerData.healthZahak / 1000f), Screen.height / 35 ), texHealth, ScaleMode.StretchToFill );            
            GUI.DrawTexture ( new Rect (Screen.width / 1.163f, Screen.height / 2.394f, -(Screen.width / 7.25f) * (PlayerData.attackZahak / 100f), Screen.height / 35 ), texAttack, ScaleMode.StretchToFill);           
            GUI.DrawTexture ( new Rect (Screen.width / 1.212f, Screen.height / 1.385f, -(Screen.width / 7.25f) * (PlayerData.defenseZahak / 100f), Screen.height / 35 ), texArmor, ScaleMode.StretchToFill);

        } else if (count == 6) {

            GUI.DrawTexture ( new Rect (Screen.width / 1.22f, Screen.height / 8.75f, -(Screen.width / 7.25f) * (PlayerData.healthShaina / 1000f), Screen.height / 35 ), texHealth, ScaleMode.StretchToFill);
            GUI.DrawTexture ( new Rect (Screen.width / 1.163f, Screen.height / 2.394f, -(Screen.width / 7.25f) * (PlayerData.attackShaina / 100f), Screen.height / 35 ), texAttack, ScaleMode.StretchToFill);
            GUI.DrawTexture ( new Rect (Screen.width / 1.212f, Screen.height / 1.385f, -(Screen.width / 7.25f) * (PlayerData.defenseShaina / 100f), Screen.height / 35 ), texArmor, ScaleMode.StretchToFill);

        } else if (count == 7) {

            GUI.DrawTexture ( new Rect (Screen.width / 1.22f, Screen.height / 8.75f, -(Screen.width / 7.25f) * (PlayerData.healthLolita / 1000f), Screen.height / 35 ), texHealth, ScaleMode.StretchToFill);
            GUI.DrawTexture ( new Rect (Screen.width / 1.163f, Screen.height / 2.394f, -(Screen.width / 7.25f) * (PlayerData.attackLolita / 100f), Screen.height / 35 ), texAttack, ScaleMode.StretchToFill);
            GUI.DrawTexture ( new Rect (Screen.width / 1.212f, Screen.height / 1.385f, -(Screen.width / 7.25f) * (PlayerData.defenseLolita / 100f), Screen.height / 35 ), texArmor, ScaleMode.StretchToFill);

        } else if (count == 8) {

            GUI.DrawTexture ( new Rect (Screen.width / 1.22f, Screen.height / 8.75f, -(Screen.width / 7.25f) * (PlayerData.healthAghori / 1000f), Screen.height / 35 ), texHealth, ScaleMode.StretchToFill);
            GUI.DrawTexture ( new Rect (Screen.width / 1.163f, Screen.height / 2.394f, -(Screen.width / 7.25f) * (PlayerData.attackAghori / 100f), Screen.height / 35 ), texAttack, ScaleMode.StretchToFill);
            GUI.DrawTexture ( new Rect (Screen.width / 1.212f, Screen.height / 1.385f, -(Screen.width / 7.25f) * (PlayerData.defenseAghori / 100f), Screen.height / 35 ), texArmor, ScaleMode.StretchToFill);

        }
        
        /*
         * This switch statement shows the selected character in the array
         * and hides all the others.
        */
 
		switch (count) {

        // Every case writes all nine indices by offsetting from count, so that only
        // Character[count] ends up active. For example, case 3 uses offsets -3 through +5 to hide
        // 0-2 and 4-8 and show 3. These calls repeat on every OnGUI event, but setting the same
        // active state again has no further effect.
        case 0:
            
            // Case 0 reaches forward from count+0 to count+8, the widest forward range of any
            // case.
            Character [count].SetActive(true);
			Character [count+1].SetActive (false);
			Character [count+2].SetActive (false);
			Character [count+3].SetActive (false);
			Character [count+4].SetActive (false);
			Character [count+5].SetActive (false);
			Character [count+6].SetActive (false);
			Character [count+7].SetActive (false);
			Character [count+8].SetActive (false);
			break;
            
		case 1:
            
            Character [count-1].SetActive (false);
			Character [count].SetActive (true);
			Character [count+1].SetActive (false);
			Character [count+2].SetActive (false);
			Character [count+3].SetActive (false);
			Character [count+4].SetActive (false);
			Character [count+5].SetActive (false);
			Character [count+6].SetActive (false);
			Character [count+7].SetActive (false);
			break;

		case 2:
            Character [count-2].SetActive (false);
			Character [count-1].SetActive (false);
			Character [count].SetActive (true);
			Character [count+1].SetActive (false);
			Character [count+2].SetActive (false);
			Character [count+3].SetActive (false);
			Character [count+4].SetActive (false);
			Character [count+5].SetActive (false);
			Character [count+6].SetActive (false);
			break;

		case 3:
            Character [count-3].SetActive (false);
			Character [count-2].SetActive (false);
			Character [count-1].SetActive (false);
			Character [count].SetActive (true);
			Character [count+1].SetActive (false);
			Character [count+2].SetActive (false);
			Character [count+3].SetActive (false);
			Character [count+4].SetActive (false);
			Character [count+5].SetActive (false);
			break;

		case 4: 
            Character [count-4].SetActive (false);
			Character [count-3].SetActive (false);
			Character [count-2].SetActive (false);
			Character [count-1].SetActive (false);
			Character [count].SetActive (true);
			Character [count+1].SetActive (false);
			Character [count+2].SetActive (false);
			Character [count+3].SetActive (false);
			Character [count+4].SetActive (false);
			break;

		case 5: 
            // Case 5 uses offsets -5 through +3, which still cover exactly indices 0 to 8.
            Character [count-5].SetActive (false);
			Character [count-4].SetActive (false);
			Character [count-3].SetActive (false);
			Character [count-2].SetActive (false);
			Character [count-1].SetActive (false);
			Character [count].SetActive (true);
			Character [count+1].SetActive (false);
			Character [count+2].SetActive (false);
			Character [count+3].SetActive (false);
			break;
            
		case 6: 
            Character [count-6].SetActive (false);
			Character [count-5].SetActive (false);
			Character [count-4].SetActive (false);
			Character [count-3].SetActive (false);
			Character [count-2].SetActive (false);
			Character [count-1].SetActive (false);
			Character [count].SetActive (true);
			Character [count+1].SetActive (false);
			Character [count+2].SetActive (false);
			break;

		case 7: 
            Character [count-7].SetActive (false);
			Character [count-6].SetActive (false);
			Character [count-5].SetActive (false);
			Character [count-4].SetActive (false);
			Character [count-3].SetActive (false);
			Character [count-2].SetActive (false);
			Character [count-1].SetActive (false);
			Character [count].SetActive (true);
			Character [count+1].SetActive (false);
			break;

		// The last case only reaches backward, because index 8 is the highest index the switch
		// addresses.
		case 8: 
            Character [count-8].SetActive (false);
			Character [count-7].SetActive (false);
			Character [count-6].SetActive (false);
			Character [count-5].SetActive (false);
			Character [count-4].SetActive (false);
			Character [count-3].SetActive (false);
			Character [count-2].SetActive (false);
			Character [count-1].SetActive (false);
			Character [count].SetActive (true);
			break;
        } 
    
        /*
         * This draws the name of the selected character
         */
        GUI.DrawTexture (new Rect (Screen.width / 2.3f, Screen.width / 50, Screen.width / 7.25f, Screen.height / 20 ), texCharName[count], ScaleMode.StretchToFill);   
    }
}
