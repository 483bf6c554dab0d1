/*
 * Draws the AI's mana gauge as a fixed back strip with a green fill sized by the static mana
 * value, which all instances share and Update caps at 100.
 */
using UnityEngine;

public class AIMana : MonoBehaviour
{
	Texture texManaGreen = new Texture();
	Texture texManaBack = new Texture();
	public static float mana = 0;
	public float widthMana;
	float divisionFactor = 7.6f;
	
	void Awake ()
	{
		texManaGreen = Resources.Load ("UI Elements/In Game/MANA_GREEN") as Texture;
		texManaBack = Resources.Load ("UI Elements/In Game/MANA_BACK") as Texture;

	}
	
	void Update ()
	{
		// Full mana spans Screen.width / 7.6, about 252.6 px at 1920 wide. The cap below runs
		// after this, so a value above 100 widens the fill for one frame.
		widthMana = Screen.width / divisionFactor * (mana / 100);

		if (mana >= 100) {
			mana = 100;
		}
	}
	
	void OnGUI ()
	{
		if (!Pause.gamePaused && !PlayerWin.drawRewardScreen && !PlayerDead.drawDefeatScreen) {
 
			divisionFactor = 7.6f;

			GUI.DrawTexture (new Rect (Screen.width/1.168f, Screen.height/8f, -Screen.width / 7.6f, Screen.height / 43f), texManaBack, ScaleMode.StretchToFill);
			GUI.DrawTexture (new Rect (Screen.width/1.168f, Screen.height/8f, -widthMana, Screen.height / 43f), texManaGreen, ScaleMode.StretchToFill);
		}
	}
}
