/*
 * Draws the mana bar on the HUD. Update turns the shared static mana value (0 to 100) into a fill
 * width and caps mana at 100. OnGUI draws the back box and then the fill, but only while no pause,
 * reward or defeat screen is showing.
 */
using UnityEngine;

public class UserMana : MonoBehaviour {

	public static float mana = 0;

	#region Variables
	Texture texManaGreen = new Texture();				//Azul.
	Texture texManaBack = new Texture();				//Caja.

	public float widthMana;								//Limite del mana en pantalla.
	float divisionFactor = 7.6f;						//Factor de relacion a lo largo de la barra de mana.
	#endregion

	#region Funciones de inicialización
	void Awake(){
		texManaGreen = Resources.Load ("UI Elements/In Game/MANA_GREEN") as Texture;
		texManaBack = Resources.Load ("UI Elements/In Game/MANA_BACK") as Texture;
	}
	#endregion

	#region Funciones de actualización
	void Update () {
		// Example: at 1920 px wide with 50 mana, the fill is 1920 / 7.6 * 0.5, about 126 px.
		widthMana = (Screen.width/divisionFactor) * (mana/100);

		if (mana >= 100) mana = 100;
	}
	#endregion

	#region Funciones imprimibles en pantalla
	void OnGUI() {
		if (!Pause.gamePaused && !PlayerWin.drawRewardScreen && !PlayerDead.drawDefeatScreen){
			divisionFactor = 7.6f;
			// The box width matches the fill width at 100 mana, because both use Screen.width /
			// 7.6.
			GUI.DrawTexture(new Rect(Screen.width / 7.05f , Screen.height / 8f, Screen.width / 7.6f, Screen.height / 43f), texManaBack, ScaleMode.StretchToFill);
			GUI.DrawTexture(new Rect(Screen.width / 7.05f , Screen.height / 8f, widthMana, Screen.height / 43f), texManaGreen, ScaleMode.StretchToFill);
		}
	}
	#endregion
}
