/*
 * Runs a computer-controlled fighter each frame once StartTimer.fightStart is true. While both
 * fighters are alive, Update picks one action from a fixed priority chain; after the AI's death it
 * plays the death sequence once and sets the static win flags. Attacks are rolled at random and
 * gated by canAttack, which AttackTimer clears for one second per attack. After MaxNumberofHits
 * attacks, the AI is either stunned, if enough of them were blocked, or pauses and opens a short
 * block window. The Attack_01, Attack_02 and Power_Attack methods apply damage, camera shake and
 * mana changes to the player and to the static mana pools.
 */
using UnityEngine;
using System.Collections;

public class MitraAI : MonoBehaviour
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
	/// Static, so it is shared by every instance of this class: counter counts finished attacks and
	/// blockCounter counts attacks the player blocked, and both feed the threshold checks in Update
	/// and Stunned.
	/// </summary>
	public static int counter;
	public static int blockCounter;
	/// <summary>
	/// drawWinScreen is set by AIDead one second after death; gameWin lets Update start AIDead only
	/// once.
	/// </summary>
	public static bool drawWinScreen;
	public static bool gameWin;
	/// <summary>
	/// Start overwrites this with 5.
	/// </summary>
	public static int MaxNumberofHits = 0;

	//Audio clips
	public AudioClip hitKick1;
	public AudioClip hitKick2;
	
	//Audio Sources
	private AudioSource audio1;
	/// <summary>
	/// A second source is added at runtime, so hitKick2 keeps its own source while audio1 keeps
	/// hitKick1.
	/// </summary>
	private AudioSource audio2;


    // Use this for initialization
	void Start () 
	{
		objAIAnimControl = this.gameObject.GetComponent<AIAnimControl>();
		objAIHealth = this.gameObject.GetComponent<AIHealth>();
		objPlayer = GameObject.FindGameObjectWithTag("Player");
		objUser = GameObject.FindGameObjectWithTag("Player").GetComponent<UserControl>();
		objUserHealth = GameObject.FindGameObjectWithTag("Player").GetComponent<UserHealth>();
		objUserAnimControl = GameObject.FindGameObjectWithTag("Player").GetComponent<UserAnimControl>();
		objCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CameraShake>();

		// The static fight state is reset here, so each fight starts with zero attack and block
		// counts.
		drawWinScreen = false;
		MaxNumberofHits = 5;
		counter = 0;
		blockCounter = 0;

		//grab audio components
		audio1 = GetComponent<AudioSource>();
		audio2 = gameObject.AddComponent<AudioSource>();
		
		audio1.clip = hitKick1;
		audio2.clip = hitKick2;
	
    }
	
    // Update is called once per frame
	void Update () 
	{
		if(StartTimer.fightStart == true)
		{
			if(objAIHealth.isDead == false && objUserHealth.curHealth > 0)
			{
				if(isPowerHit == true)
				{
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
					// The player is attacking while the AI waits between attacks. The AI blocks
					// only AttackType 0, and only while canBlock is open; any other attack type
					// makes it idle.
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
					// A player power attack takes precedence over the AI's turn, so the AI idles
					// and canAttack stays true.
					Idle();
				}
				else if(canAttack == true && counter < MaxNumberofHits && isStunned == false)
				{
					// With MaxNumberofHits 5, counter values 0 to 4 each allow one attack; at 5
					// the next branch ends the run.
					Attack();
				}
				else if(canAttack == true && counter >= MaxNumberofHits)
				{
					// Stunned decides between a stun and a pause, and both paths reset the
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
		
				// This is cleared on every living frame so that the death branch below can
				// recognise its first frame.
				gameWin = false;
			}
			else if(objAIHealth.isDead == true && objUserHealth.curHealth > 0)
			{
				// gameWin is false only on the first dead frame, so AIDead starts once even though
				// Die() runs every frame.
				if(gameWin == false)
				{
					StartCoroutine(AIDead());
				}
				gameWin = true;
				objAIAnimControl.Die();
			}
	
			// Blocking only lasts while canBlock is true, and DelayBetweenAttacks keeps canBlock
			// true for one second.
			if(canBlock == false)
			{
				isBlocking = false;
			}
		}

    }

	void Attack() 
	{
		AttackSelection();
		// StartCoroutine runs the coroutine up to its first yield immediately, so canAttack is
		// already false on the next frame and Attack does not fire again.
		StartCoroutine(AttackTimer());
	}

	void AttackSelection()
	{
		//Used for selecting attacks
		float attackNo = Random.Range(0, 4);
		
		// Random.Range with int arguments returns 0 to 3, excluding the maximum. A roll of 0 or 1
		// gives attack 1 (half of all rolls), 2 gives attack 2, and 3 gives the power attack.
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
			// Below 100 mana, the method re-rolls recursively until it picks attack 1 or 2.
			if(AIMana.mana >= 100)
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
		// Once the attack run is used up, a count of blocked attacks of at least MaxNumberofHits
		// starts a stun. A smaller count starts the pause in DelayBetweenAttacks.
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
		audio1.Play();
		if(objUser.isBlocking == false)
		{
			if(UserControl.isPowerAttack == false)
			{
				objUser.isHit = true;
				objCamera.Shake2();
				objUserAnimControl.Hit_2Anim();
				objUserHealth.AdjustCurrentHealth(-10);
				// Mana is added only when it is at most 100, so it can go past 100: 95 becomes
				// 105, and 100 becomes 110.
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
			// Each blocked hit counts toward the stun threshold checked in Stunned.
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
		audio2.Play();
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
		audio1.Play();
		if(objUser.isBlocking == false)
		{
			if(UserControl.isPowerAttack == false)
			{
				objUser.isHit = true;
				objCamera.Shake2();
				objUserAnimControl.Double_HitAnim();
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
		// This runs whether or not the player blocked, so a power attack always resets AI mana to
		// zero.
		AIMana.mana = 0f;
	}
	
	void Block()
	{
		//Selecting Block animations
		colorSwordTrail = Color.black;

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
			// Each attack takes one second, and counter goes up only when that second ends.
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
		// The int MaxStunnedTime is waited in seconds before both counters reset. The isBlocking
		// value set below is cleared by Update on the next frame unless canBlock is true.
		yield return new WaitForSeconds(MaxStunnedTime);
		canAttack = true;
		isBlocking = true;
		isStunned = false;
		counter = 0;
		blockCounter = 0;
	}
	
	IEnumerator DelayBetweenAttacks()
	{
		// The pause lasts 1 + MaxAttackDelay seconds. With MaxAttackDelay 2, blocking is allowed
		// during the first second and canAttack returns after 3 seconds.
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
	/// Waits one sixteenth of the length of the player animator's current layer-0 state, then
	/// clears the player's isBlockHit. For example, a 1.28 s state gives a 0.08 s wait.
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
		// A one-second gap separates the AI's death animation from the player's victory animation
		// and the win-screen flag.
		yield return new WaitForSeconds(1f);
		objUserAnimControl.VictoryAnim();
		drawWinScreen = true;
	}
}
