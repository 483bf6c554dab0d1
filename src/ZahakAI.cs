/*
 * Runs a spell-casting AI fighter. Each frame after StartTimer.fightStart, Update picks block,
 * idle, attack, stun or death handling in priority order. Random rolls choose the attacks,
 * AttackTimer counts them, and after MaxNumberofHits attacks Stunned either stuns the AI or pauses
 * it with a short block window. Each attack method spawns a prefab effect at a position fixed once
 * in Start, then applies damage or a blocked hit and moves mana between the static AIMana and
 * UserMana pools. Death plays once, followed by the player's victory and the win-screen flag.
 */
using UnityEngine;
using System.Collections;

public class ZahakAI : MonoBehaviour
{
	//Private variables
	private AIAnimControl objAIAnimControl;
	private AIHealth objAIHealth;
	private GameObject objPlayer;
	private UserControl objUser;
	private UserHealth objUserHealth;
	private UserAnimControl objUserAnimControl;
	private CameraShake objCamera;

	//Public variables
	public static Color colorSwordTrail;
	public bool enemyBlock;
	public bool enemyHit;
	public bool enemyAttack;
	public bool canBlock;
	public bool canAttack;
	public bool isStunned;
	public bool isAttacking;
	public bool isBlocking;
	public bool isBlockHit;
	public bool isPowerHit;
	public int MaxAttackDelay;
	public int MaxStunnedTime;
	public int attackType;
	/// <summary>
	/// Being static, these are shared by every instance: counter counts finished attacks and
	/// blockCounter counts attacks the player blocked.
	/// </summary>
	public static int counter;
	public static int blockCounter;
	/// <summary>
	/// drawWinScreen is raised by AIDead after a one-second delay; gameWin lets Update start AIDead
	/// a single time.
	/// </summary>
	public static bool drawWinScreen;
	public static bool gameWin;
	/// <summary>
	/// Start replaces this with 5.
	/// </summary>
	public static int MaxNumberofHits = 0;

	//Spell effect variables
	public GameObject Effect1;
	/// <summary>
	/// These three prefabs are spawned by the attack methods: Effect1 by Attack_01, Effect3 by
	/// Attack_02, and Effect2 by Power_Attack.
	/// </summary>
	public GameObject Effect2;
	public GameObject Effect3;
	/// <summary>
	/// These spawn positions are computed once in Start, so they do not follow either fighter's
	/// later movement.
	/// </summary>
	public Vector3 effect1instantiatePos;
	public Vector3 effect2instantiatePos;
	public Vector3 effect3instantiatePos;
	public GameObject player;

	//Audio Clips
	public AudioClip hitMagic;
	
	//Audio Source
	private AudioSource audio;
	
    // Use this for initialization
	void Start () 
	{
		objAIAnimControl = this.gameObject.GetComponent<AIAnimControl>();
		objAIHealth = this.gameObject.GetComponent<AIHealth>();
		// The same player object is kept in player, which is used for the effect positions, and in
		// objPlayer, which is used for the name check in Update.
		player = GameObject.FindGameObjectWithTag("Player");
		objPlayer = player;
		objUser = GameObject.FindGameObjectWithTag("Player").GetComponent<UserControl>();
		objUserHealth = GameObject.FindGameObjectWithTag("Player").GetComponent<UserHealth>();
		objUserAnimControl = GameObject.FindGameObjectWithTag("Player").GetComponent<UserAnimControl>();
		objCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CameraShake>();

		// Clearing the static state gives each fight zero attack and block counts.
		drawWinScreen = false;
		MaxNumberofHits = 5;
		counter = 0;
		blockCounter = 0;

		// This spot is offset 2 units on x and z from the player's starting position, at the
		// player's height. Power_Attack spawns Effect2 here.
		effect1instantiatePos.x = player.transform.position.x - 2f;
		effect1instantiatePos.y = player.transform.position.y;
		effect1instantiatePos.z = player.transform.position.z - 2f; 
		
		// This spot is 17 units above the AI's starting position and offset 5 on x and z.
		// Attack_01 and Attack_02 spawn their effects here.
		effect2instantiatePos.x = this.gameObject.transform.position.x - 5f;
		effect2instantiatePos.y = this.gameObject.transform.position.y + 17f;
		effect2instantiatePos.z = this.gameObject.transform.position.z - 5f; 
		
		// The values match effect1instantiatePos: the player's starting position offset by 2 on x
		// and z.
		effect3instantiatePos.x = player.transform.position.x - 2f;
		effect3instantiatePos.y = player.transform.position.y;
		effect3instantiatePos.z = player.transform.position.z - 2f; 

		//grab audio components
		audio = GetComponent<AudioSource>();

		// The same hitMagic clip plays for every attack method.
		audio.clip = hitMagic;
    }
	
    // Update is called once per frame
	void Update () 
	{
		if(StartTimer.fightStart == true)
		{
			// Only the first matching branch runs each frame.
			if(objAIHealth.isDead == false && objUserHealth.curHealth > 0)
			{
				if(isPowerHit == true)
				{
					// These names include the "(Clone)" suffix that Unity gives instantiated
					// objects. These two players make the AI play Hit_1Anim; any other player
					// triggers the double-hit reaction.
					if(objPlayer.name == "Koko(Clone)" || objPlayer.name == "Zahak(Clone)")
					{
						objAIAnimControl.Hit_1Anim();
					}
					else
					{
						objAIAnimControl.Double_HitAnim();
					}
				}
				else if(objUser.isAttactacking == true && canAttack == false)
				{
					// The AI reacts only while it waits between attacks and is not stunned:
					// AttackType 0 is blocked if canBlock is open, and any other type leaves it
					// idle.
					if(isStunned == false)
					{
						if(objUser.AttackType == 0)
						{
							if(canBlock == true)
							{
								Block();
							}
						}
						else
						{
							Idle();
						}
					}
				}
				else if(canAttack == true && UserControl.isPowerAttack == true)
				{
					// The player's power attack makes the AI idle without spending its turn, so
					// canAttack stays true.
					Idle();
				}
				else if(canAttack == true && counter < MaxNumberofHits && isStunned == false)
				{
					// Attacks continue while counter is below MaxNumberofHits; with 5, counter
					// values 0 through 4 allow five attacks.
					Attack();
				}
				else if(canAttack == true && counter >= MaxNumberofHits)
				{
					// Once the run is spent, Stunned picks either a stun or a pause with fresh
					// counters.
					Stunned();
				}
				else if(isStunned == true)
				{
					objAIAnimControl.StunnedAnim();
				}
				else
				{
					Idle();
				}
		
				// Resetting this every living frame lets the death branch find its first frame.
				gameWin = false;
			}
			else if(objAIHealth.isDead == true && objUserHealth.curHealth > 0)
			{
				// This test is true only on the first dead frame, so AIDead runs once.
				if(gameWin == false)
				{
					StartCoroutine(AIDead());
				}
				gameWin = true;
				objAIAnimControl.Die();
			}
			// isBlocking only holds during the one-second canBlock window that DelayBetweenAttacks
			// opens.
			if(canBlock == false)
			{
				isBlocking = false;
			}
		}
    }

	void Attack() 
	{
		AttackSelection();
		// The coroutine body runs up to its first yield inside StartCoroutine, so canAttack is
		// already false on the next frame.
		StartCoroutine(AttackTimer());
	}

	void AttackSelection()
	{
		//Used for selecting attacks
		float attackNo = Random.Range(0, 4);
		
		// Random.Range(0, 4) on ints yields 0 to 3. Rolls 0 and 1 choose attack 1, 2 chooses
		// attack 2, and 3 chooses the power attack.
		if(attackNo <= 1f)
		{
			colorSwordTrail = Color.white;
			attackType = 1;
			objAIAnimControl.Attack_01Anim();
		}
		else if(attackNo > 1f && attackNo <= 2f)
		{
			colorSwordTrail = Color.white;
			attackType = 2;
			objAIAnimControl.Attack_02Anim();
		}
		else if(attackNo > 2f && attackNo <= 3f)
		{
			// Without 100 mana, the method re-rolls recursively until a normal attack comes up.
			if(AIMana.mana >= 100f)
			{
				colorSwordTrail = Color.white;
				attackType = 3;
				objAIAnimControl.Power_AttackAnim();
			}
			else
			{
				AttackSelection();
			}
		}
	}
	
	void Stunned()
	{
		// A stun requires at least MaxNumberofHits blocked attacks; otherwise the AI pauses and
		// the counters reset.
		if(isStunned == true)
		{
			objAIAnimControl.StunnedAnim();
		}
		else if(blockCounter >= MaxNumberofHits && isStunned == false)
		{
			StartCoroutine(StunnedTimer());
		}
		else
		{
			StartCoroutine(DelayBetweenAttacks());
		}
	}
	
	void Idle() 
	{
		objAIAnimControl.IdleAnim();
	}
	
	void Attack_01()
	{
		audio.Play();
		// The effect spawns before the block check, so it appears whether or not the player
		// blocks.
		Instantiate(Effect1,effect2instantiatePos,this.gameObject.transform.localRotation);
		if(objUser.isBlocking == false)
		{
			if(UserControl.isPowerAttack == false)
			{
				objUser.isHit = true;
				objCamera.Shake2();
				objUserAnimControl.Hit_2Anim();
				objUserHealth.AdjustCurrentHealth(-10);
				// Because the check runs before the addition, mana can pass 100: 95 becomes 105.
				if(AIMana.mana <= 100f)
				{
					AIMana.mana += 10f;
				}
			}
		}
		else
		{
			objCamera.Shake1();
			objUser.isBlockHit = true;
			objUserAnimControl.Block_HitAnim();
			// Every blocked hit counts toward the stun checked in Stunned.
			blockCounter ++;
			StartCoroutine(IsBlockHitAnim());
			if(UserMana.mana <= 100f)
			{
				UserMana.mana += 5f;
			}
		}
	}
	
	void Attack_02()
	{
		audio.Play();
		// Effect3 spawns at the same spot above the AI that Attack_01 uses.
		Instantiate(Effect3,effect2instantiatePos,this.gameObject.transform.localRotation);
		if(objUser.isBlocking == false)
		{
			if(UserControl.isPowerAttack == false)
			{
				objUser.isHit = true;
				objCamera.Shake2();
				objUserAnimControl.Hit_2Anim();
				objUserAnimControl.userAnimator.speed = 1.0f;
				objUserHealth.AdjustCurrentHealth(-5);
				if(AIMana.mana <= 100f)
				{
					AIMana.mana += 5f;
				}
			}
		}
		else
		{
			objCamera.Shake1();
			objUser.isBlockHit = true;
			objUserAnimControl.Block_HitAnim();
			blockCounter ++;
			StartCoroutine(IsBlockHitAnim());
			if(UserMana.mana <= 100f)
			{
				UserMana.mana += 5f;
			}
		}
	}
	
	void Power_Attack()
	{
		audio.Play();
		// Effect2 spawns near the player's starting position rather than above the AI.
		Instantiate(Effect2,effect1instantiatePos,this.gameObject.transform.localRotation);
		if(objUser.isBlocking == false)
		{
			if(UserControl.isPowerAttack == false)
			{
				objUser.isHit = true;
				objCamera.Shake2();
				// Unlike the normal attacks, a landed power attack plays Hit_1Anim on the player
				// and removes 50 health.
				objUserAnimControl.Hit_1Anim();
				objUserHealth.AdjustCurrentHealth(-50);
			}
		}
		else
		{
			objCamera.Shake3();
			objUser.isBlockHit = true;
			objUserAnimControl.Block_HitAnim();
			blockCounter ++;
			StartCoroutine(IsBlockHitAnim());
			if(UserMana.mana <= 100f)
			{
				UserMana.mana += 20f;
			}
		}
		// AI mana resets whether or not the hit was blocked.
		AIMana.mana = 0f;
	}
	
	void Block()
	{
		//Selecting Block animations
		colorSwordTrail = Color.black;

		// If isBlockHit is set, this call clears it without holding; the next call holds the block
		// again.
		if(isBlockHit == false)
		{
			isBlocking = true;
			objAIAnimControl.Block_HoldAnim();
		}
		else
		{
			isBlockHit = false;
		}
	}
	
	IEnumerator AttackTimer()
	{
		//Timer for each attack
		if(isStunned == false && UserControl.isPowerAttack == false)
		{
			canAttack = false;
			// Attacks are spaced one second apart, and counter rises only after the wait.
			yield return new WaitForSeconds(1f);
			canAttack = true;
			counter ++;
		}
	}
	
	IEnumerator StunnedTimer()
	{
		isBlocking = false;
		isBlockHit = false;
		canAttack = false;
		isStunned = true;
		// The stun lasts MaxStunnedTime seconds, then the counters reset. Update clears the
		// isBlocking set here on the next frame unless canBlock is true.
		yield return new WaitForSeconds(MaxStunnedTime);
		canAttack = true;
		isBlocking = true;
		isStunned = false;
		counter = 0;
		blockCounter = 0;
	}
	
	IEnumerator DelayBetweenAttacks()
	{
		// The pause totals 1 + MaxAttackDelay seconds: with 2, blocking is open for the first
		// second and attacks resume at 3 seconds.
		if(isStunned == false && UserControl.isPowerAttack == false)
		{
			counter = 0;
			blockCounter = 0;
			canAttack = false;
			canBlock = true;
			yield return new WaitForSeconds(1f);
			canBlock = false;
			yield return new WaitForSeconds(MaxAttackDelay);
			canAttack = true;
		}
	}
	
	/// <summary>
	/// Waits 1/16 of the length of the player animator's current layer-0 state, then clears the
	/// player's isBlockHit; a 1.6 s state gives 0.1 s.
	/// </summary>
	IEnumerator IsBlockHitAnim() 
	{
		//Stops the block hit to say true forever...or *alot* = bugs
		yield return new WaitForSeconds(objUserAnimControl.userAnimator.GetCurrentAnimatorStateInfo(0).length / 16f);
		objUser.isBlockHit = false;
	}
	
	IEnumerator BlockTimer()
	{
		yield return new WaitForSeconds(1f);
		isBlocking = false;
	}
	
	IEnumerator AIDead()
	{
		//Uses a timer to play the dead animation then the victory for the player
		
		objAIAnimControl.Die();
		// One second after the death animation starts, the player's victory animation plays and
		// the win screen is flagged.
		yield return new WaitForSeconds(1f);
		objUserAnimControl.VictoryAnim();
		drawWinScreen = true;
	}
}
