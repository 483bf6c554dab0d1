/*
 * Drives the Animator on the same object through one integer parameter, "AnimPara". Each public
 * method writes a fixed value to it, and the controller's transitions decide which clip plays.
 * Callers pick an animation by calling the matching method, and the last value written is the one
 * the Animator sees.
 */
using UnityEngine;

public class AIAnimControl : MonoBehaviour {

    public Animator aiAnimator;

    // Use this for initialization
    void Start () {
        // The Animator is fetched in Start, replacing any reference assigned in the Inspector.
        aiAnimator = GetComponent<Animator>();
    }
	
	// Update is called once per frame
	void Update () {
	}

    /// <summary>
    /// Writes 0; the methods below differ only in the value they write.
    /// </summary>
    public void IntroAnim(){
        aiAnimator.SetInteger("AnimPara", 0);
    }

    public void IdleAnim(){
        aiAnimator.SetInteger("AnimPara", 1);
    }

    public void Attack_01Anim(){
        aiAnimator.SetInteger("AnimPara", 2);
    }

    public void Attack_02Anim(){
        aiAnimator.SetInteger("AnimPara", 3);
    }

    public void Power_AttackAnim(){
        aiAnimator.SetInteger("AnimPara", 4);
    }

    public void Block_HitAnim(){
        aiAnimator.SetInteger("AnimPara", 19);
    }

    public void Block_HoldAnim(){
        aiAnimator.SetInteger("AnimPara", 7);
    }

    public void Hit_1Anim()
    {
        aiAnimator.SetInteger("AnimPara", 9);
	}
	
    public void Hit_2Anim(){
        aiAnimator.SetInteger("AnimPara", 10);
    }

    public void Hit_3Anim(){
        aiAnimator.SetInteger("AnimPara", 11);
    }

    public void Double_HitAnim(){
        aiAnimator.SetInteger("AnimPara", 20);
    }

    public void Die(){
        aiAnimator.SetInteger("AnimPara", 12);
    }

    public void StunnedAnim(){
        aiAnimator.SetInteger("AnimPara", 17);
    }

    public void VictoryAnim(){
        aiAnimator.SetInteger("AnimPara", 18);
    }
}
