/*
 * Controls a computer-controlled sword fighter with the same frame loop as the other AI scripts:
 * once StartTimer.fightStart is true, Update chooses block, idle, attack, stun or death handling
 * in priority order. A random roll chooses each attack, AttackTimer counts attacks, and Stunned
 * ends each run of MaxNumberofHits attacks with either a stun or a pause that opens a block
 * window. The attack methods damage the player or register a blocked hit, and they move mana
 * between the static AIMana and UserMana pools. All three attack methods play the same hitSword
 * clip.
 */
using UnityEngine;
using System.Collections;

public class ShainaAI : MonoBehaviour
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
	/// These static counters are shared across every instance: counter tracks completed attacks and
	/// blockCounter tracks attacks the player blocked.
	/// </summary>
	public static int counter;
	public static int blockCounter;
	/// <summary>
	/// drawWinScreen becomes true one second into AIDead; gameWin keeps AIDead from starting more
	/// than once.
	/// </summary>
	public static bool drawWinScreen;
	public static bool gameWin;
	/// <summary>
	/// The value 5 is assigned in Start.
	/// </summary>
	public static int MaxNumberofHits = 0;
	
	//Audio clips
	public AudioClip hitSword;

	//Audio Source
	private AudioSource audio;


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

		// Resetting the static flags and counters here makes every fight begin with empty counts.
		drawWinScreen = false;
		MaxNumberofHits = 5;
		counter = 0;
		blockCounter = 0;

		//grab audio components
		audio = GetComponent<AudioSource>();

		// The single source plays hitSword for Attack_01, Attack_02 and Power_Attack alike.
		audio.clip = hitSword;
    }
	
    // Update is called once per frame
	void Update () 
	{
		if(StartTimer.fightStart == true)
		{
			// Branches are tested in order, and only the first match runs each frame.
			if(objAIHealth.isDead == false && objUserHealth.curHealth > 0)
			{
				if(isPowerHit == true)
				{
					// Unity appends "(Clone)" to instantiated objects. For these two player names
					// the AI plays Hit_1Anim; for any other player it plays the double-hit
					// reaction.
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
					// The AI answers only while it is not attacking and not stunned: attack type 0
					// is blocked if canBlock is open, and any other type leaves it idle.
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
					// While the player's power attack is active, the AI idles instead of
					// attacking, and canAttack remains true.
					Idle();
				}
				else if(canAttack == true && counter < MaxNumberofHits && isStunned == false)
				{
					// counter must stay below MaxNumberofHits, so a run holds at most five attacks
					// with the value set in Start.
					Attack();
				}
				else if(canAttack == true && counter >= MaxNumberofHits)
				{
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
		
				// Resetting this on every living frame is what lets the death branch detect its
				// first frame.
				gameWin = false;
			}
			else if(objAIHealth.isDead == true && objUserHealth.curHealth > 0)
			{
				// AIDead starts only on the first frame after death; after that gameWin is true.
				if(gameWin == false)
				{
					StartCoroutine(AIDead());
				}
				gameWin = true;
				objAIAnimControl.Die();
			}
	
			// The AI's block ends as soon as the one-second canBlock window in DelayBetweenAttacks
			// closes.
			if(canBlock == false)
			{
				isBlocking = false;
			}
		}

    }

	void Attack() 
	{
		AttackSelection();
		// canAttack drops inside StartCoroutine itself, because a coroutine runs synchronously up
		// to its first yield.
		StartCoroutine(AttackTimer());
	}

	void AttackSelection()
	{
		//Used for selecting attacks
		float attackNo = Random.Range(0, 4);
		
		// The int overload of Random.Range gives 0 to 3. Rolls 0 and 1 pick attack 1, 2 picks
		// attack 2, and 3 picks the power attack.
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
			// The power attack needs at least 100 mana; otherwise the method calls itself to roll
			// again.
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
		// A stun follows only when blocked attacks reached MaxNumberofHits; otherwise the AI
		// pauses and both counters reset.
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
		if(objUser.isBlocking == false)
		{
			if(UserControl.isPowerAttack == false)
			{
				objUser.isHit = true;
				objCamera.Shake2();
				objUserAnimControl.Hit_2Anim();
				objUserHealth.AdjustCurrentHealth(-10);
				// The check happens before adding, so mana can overshoot: 100 becomes 110.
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
			// Blocked hits accumulate toward the stun in Stunned.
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
		// AI mana is cleared regardless of the outcome, so the next power attack needs a full
		// refill.
		AIMana.mana = 0f;
	}
	
	void Block()
	{
		//Selecting Block animations
		colorSwordTrail = Color.black;

		// If isBlockHit is set, one call clears it and skips the hold, so the next call holds the
		// block again.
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
			// The one-second wait spaces out attacks, and counter is incremented only afterwards.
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
		// The stun lasts MaxStunnedTime seconds, then attacking resumes with fresh counters.
		// Update clears isBlocking again the next frame unless canBlock is open.
		yield return new WaitForSeconds(MaxStunnedTime);
		canAttack = true;
		isBlocking = true;
		isStunned = false;
		counter = 0;
		blockCounter = 0;
	}
	
	IEnumerator DelayBetweenAttacks()
	{
		// Example: with MaxAttackDelay 3, the AI may block for one second and attacks again four
		// seconds after the pause began.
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
	/// Clears the player's isBlockHit after 1/16 of the player animator's current layer-0 state
	/// length; a 0.8 s state gives 0.05 s.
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
		// The victory animation and the win-screen flag follow one second after the AI's death
		// animation starts.
		yield return new WaitForSeconds(1f);
		objUserAnimControl.VictoryAnim();
		drawWinScreen = true;
	}
}
