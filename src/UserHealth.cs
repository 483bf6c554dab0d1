using UnityEngine;

/// <summary>
/// Draws the chosen fighter's health frame, blood fill and portrait, keeping health between 0 and
/// maxHealth.
/// </summary>
public class UserHealth : MonoBehaviour {

	#region Variables

	Rect healthBarTextureRect;

	Texture healthBarTexture = new Texture();			//Caja de vida.
	Texture texPlayerIcon = new Texture();				//Icono del personaje.
	Texture texBlood = new Texture();					//Textura que imprime el icono sobre la caja de vida (la barra de vida).
	
	public float maxHealth;								//Vida limite.
	public float curHealth;								//Vida actual.
	public float widthHealth;							//Limite de la vida en pantalla.
	float divisionFactor = 3.63f;						//Factor de relacion a lo largo de la barra de vida.

	#endregion

	#region Funciones de inicialización

	void Awake(){
		//Mediante el nombre del gameobject en la jerarquía, nos aseguramos de setear correctamente la vida y el icono.
		if (this.gameObject.name == "Katya(Clone)"){
			maxHealth = PlayerData.healthKatya; curHealth = maxHealth;
			texPlayerIcon = Resources.Load("UI Elements/In Game/Life/Katya/Katya") as Texture;
		}
		else if (this.gameObject.name == "Guena(Clone)"){
			maxHealth = PlayerData.healthGuena; curHealth = maxHealth;
			texPlayerIcon = Resources.Load("UI Elements/In Game/Life/Guena/Guena") as Texture;
		}
		else if (this.gameObject.name == "Mitra(Clone)"){
			maxHealth = PlayerData.healthMitra; curHealth = maxHealth;
			texPlayerIcon = Resources.Load("UI Elements/In Game/Life/Mitra/Mitra") as Texture;
		}
		else if (this.gameObject.name == "Koko(Clone)"){
			maxHealth = PlayerData.healthKoko; curHealth = maxHealth;
			texPlayerIcon = Resources.Load("UI Elements/In Game/Life/Koko/Koko") as Texture;
		}
		else if (this.gameObject.name == "Guepardo(Clone)"){
			maxHealth = PlayerData.healthGuepardo; curHealth = maxHealth;
			texPlayerIcon = Resources.Load("UI Elements/In Game/Life/Guepardo/Guepardo") as Texture;
		}
		else if (this.gameObject.name == "Zahak(Clone)"){
			maxHealth = PlayerData.healthZahak; curHealth = maxHealth;
			texPlayerIcon = Resources.Load("UI Elements/In Game/Life/Zahak/Zahak") as Texture;
		}
		else if (this.gameObject.name == "Shaina(Clone)"){
			maxHealth = PlayerData.healthShaina; curHealth = maxHealth;
			texPlayerIcon = Resources.Load("UI Elements/In Game/Life/Shaina/Shaina") as Texture;
		}
		else if (this.gameObject.name == "Lolita(Clone)"){
			maxHealth = PlayerData.healthLolita; curHealth = maxHealth;
			texPlayerIcon = Resources.Load("UI Elements/In Game/Life/Lolita/Lolita") as Texture;
		}
		else if (this.gameObject.name == "Aghori(Clone)"){
			maxHealth = PlayerData.healthAghori; curHealth = maxHealth;
			texPlayerIcon = Resources.Load("UI Elements/In Game/Life/Aghori/Aghori") as Texture;
		}

		healthBarTexture = Resources.Load ("UI Elements/In Game/Life Bar/life0") as Texture;
		texBlood = Resources.Load ("UI Elements/In Game/blood") as Texture;

		healthBarTextureRect = new Rect(0, 0, Screen.width / 2.25f, Screen.height / 6f);
	}
	
	#endregion

	#region Funciones de actualización

	void Update () {		
		// divisionFactor starts at the value OnGUI sets, so the first frame is drawn right too. At
		// full health the fill is Screen.width / 3.63, about 529 px at 1920 wide. Half health
		// gives about 264 px.
		widthHealth = (Screen.width/divisionFactor) * (curHealth/maxHealth);

		// Applies the limits again every frame, which catches direct writes to the public
		// curHealth.
		AdjustCurrentHealth (0);
	}
	
	#endregion
		
	#region Funciones imprimibles en pantalla
	void OnGUI() {
		if (!Pause.gamePaused && !PlayerWin.drawRewardScreen && !PlayerDead.drawDefeatScreen){
			divisionFactor = 3.63f;
			GUI.DrawTexture (this.healthBarTextureRect, healthBarTexture, ScaleMode.StretchToFill); 
			GUI.DrawTexture(new Rect(Screen.width / 7.3f , Screen.height / 15.5f, widthHealth, Screen.height/20f), texBlood, ScaleMode.StretchToFill);
			// Drawn last so the portrait sits over the frame and fill in the same rectangle.
			GUI.DrawTexture (this.healthBarTextureRect, texPlayerIcon, ScaleMode.StretchToFill); 
		}
	}
	#endregion

	#region Funciones de reajuste
	/// <summary>
	/// A negative adj deals damage and a positive one heals.
	/// </summary>
	public void AdjustCurrentHealth(float adj) {
		
		curHealth += adj;
		
		if (curHealth < 0) curHealth = 0;
		if (curHealth > maxHealth) curHealth = maxHealth;
		// Keeps the curHealth / maxHealth ratio in Update from dividing by zero. It runs after
		// curHealth is clamped.
		if (maxHealth < 1) maxHealth = 1;
	}
	#endregion
}
