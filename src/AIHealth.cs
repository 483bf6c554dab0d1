/*
 * Holds an AI fighter's health and draws its life bar with the immediate-mode GUI. Awake picks the
 * maximum health and portrait from PlayerData by the spawned object's name. Update turns the
 * health ratio into a bar width and clamps health. OnGUI draws the frame, the blood fill and the
 * portrait, and flags death at zero. Other code changes health through AdjustCurrentHealth.
 */
using UnityEngine;

public class AIHealth : MonoBehaviour
{
	Texture healthBarTexture = new Texture ();
	Rect healthBarTextureRect;
	Texture texBlood = new Texture();
	Texture texAIIcon = new Texture();
	public float maxHealth;
	public float curHealth;
	public float widthHealth;
	float divisionFactor = 3.63f;
	public bool isDead;
	
	
	void Awake ()
	{
		// Anchored at the right screen edge with a negative width, so the frame extends leftward
		// over 1/2.25 of the screen width and is one sixth of the height tall.
		healthBarTextureRect = new Rect(Screen.width, 0, -Screen.width / 2.25f, Screen.height / 6f);

        // Only instantiated prefab names with "(Clone)" match. Any other name leaves both health
        // values at their Inspector settings and the icon as an empty Texture.
        if(gameObject.name == "Katya(Clone)"){
            maxHealth = PlayerData.healthKatyaAI;
            curHealth = PlayerData.healthKatyaAI;
            texAIIcon = Resources.Load("UI Elements/In Game/Life/Katya/Katya") as Texture;
        }
        else if(gameObject.name == "Guena(Clone)"){
            maxHealth = PlayerData.healthGuenaAI;
            curHealth = PlayerData.healthGuenaAI;
            texAIIcon = Resources.Load("UI Elements/In Game/Life/Guena/Guena") as Texture;
        }
        else if(gameObject.name == "Mitra(Clone)"){
            maxHealth = PlayerData.healthMitraAI;
            curHealth = PlayerData.healthMitraAI;
            texAIIcon = Resources.Load("UI Elements/In Game/Life/Mitra/Mitra") as Texture;
        }
        else if(gameObject.name == "Koko(Clone)"){
            maxHealth = PlayerData.healthKokoAI;
            curHealth = PlayerData.healthKokoAI;
            texAIIcon = Resources.Load("UI Elements/In Game/Life/Koko/Koko") as Texture;
        }
        else if(gameObject.name == "Guepardo(Clone)"){
            maxHealth = PlayerData.healthGuepardoAI;
            curHealth = PlayerData.healthGuepardoAI;
            texAIIcon = Resources.Load("UI Elements/In Game/Life/Guepardo/Guepardo") as Texture;
        }
        else if(gameObject.name == "Zahak(Clone)"){
            maxHealth = PlayerData.healthZahakAI;
            curHealth = PlayerData.healthZahakAI;
            texAIIcon = Resources.Load("UI Elements/In Game/Life/Zahak/Zahak") as Texture;
        }
        else if(gameObject.name == "Shaina(Clone)"){
            maxHealth = PlayerData.healthShainaAI;
            curHealth = PlayerData.healthShainaAI;
            texAIIcon = Resources.Load("UI Elements/In Game/Life/Shaina/Shaina") as Texture;
        }
        else if(gameObject.name == "Lolita(Clone)"){
            maxHealth = PlayerData.healthLolitaAI;
            curHealth = PlayerData.healthLolitaAI;
            texAIIcon = Resources.Load("UI Elements/In Game/Life/Lolita/Lolita") as Texture;
        }
        else if(gameObject.name == "Aghori(Clone)"){
            maxHealth = PlayerData.healthAghoriAI;
            curHealth = PlayerData.healthAghoriAI;
            texAIIcon = Resources.Load("UI Elements/In Game/Life/Aghori/Aghori") as Texture;
        }
        
		healthBarTexture = Resources.Load("UI Elements/In Game/Life Bar/life0") as Texture;
        texBlood = Resources.Load("UI Elements/In Game/blood") as Texture;

	}

	void Update ()
	{
		// divisionFactor starts at the value OnGUI sets; full health spans Screen.width / 3.63,
		// about 528.9 px at 1920 wide, and half health about 264.5.
		widthHealth = Screen.width / divisionFactor * (curHealth/maxHealth);

		// Adding zero only reapplies the clamps each frame. Because it runs after the width is
		// computed, that width uses the values from before this frame's clamp.
		AdjustCurrentHealth (0);
	}
	
	void OnGUI ()
	{
		// While the pause, reward or defeat screen is up, nothing is drawn and isDead is not set.
		if (!Pause.gamePaused && !PlayerWin.drawRewardScreen && !PlayerDead.drawDefeatScreen) {
 
			divisionFactor = 3.63f;

			GUI.DrawTexture (healthBarTextureRect, healthBarTexture, ScaleMode.StretchToFill);

			// The negative width grows the blood fill leftward from 1/1.158 of the screen width,
			// so lost health shrinks it toward that anchor.
			GUI.DrawTexture(new Rect(Screen.width / 1.158f, Screen.height / 15.5f, -widthHealth, Screen.height / 20f), texBlood, ScaleMode.StretchToFill );

			GUI.DrawTexture (healthBarTextureRect, texAIIcon, ScaleMode.StretchToFill);

		
			// curHealth is clamped at zero, so this is true only at exactly zero. isDead is never
			// cleared here.
			if ((curHealth / maxHealth) * 100 <= 0) {
				isDead = true;
			}
		}
	}
	
	/// <summary>
	/// Adds adj, then clamps curHealth to between 0 and maxHealth. For example, with max 100 and
	/// current 40, adj -55 gives 0 and adj 80 gives 100. maxHealth is raised to 1 only after
	/// curHealth was clamped against the old value.
	/// </summary>
	public void AdjustCurrentHealth (int adj)
	{
		curHealth += adj;
		if (curHealth < 0)
			curHealth = 0;
		if (curHealth > maxHealth)
			curHealth = maxHealth;
		if (maxHealth < 1)
			maxHealth = 1;
	}

}
