/*
 * Picks the character's animation by writing one integer Animator parameter, "AnimPara", with a
 * fixed value for each public method. The Animator's conditions on that value decide which state
 * plays. The only thing shared between calls is the last value written, which stays until another
 * method overwrites it.
 */
using UnityEngine;
using UnityEngine.UI;


    public class UserAnimControl : MonoBehaviour
    {
        /// <summary>
        /// Must reference an Animator before any method below runs; while it is null, each call
        /// throws a NullReferenceException.
        /// </summary>
        public Animator userAnimator;

        void Awake()
        {
        }

        // Update is called once per frame
        void Update()
        {

        }

        public void IntroAnim()
        {
            userAnimator.SetInteger("AnimPara", 0);
        }

        public void IdleAnim()
        {
            userAnimator.SetInteger("AnimPara", 1);
        }

        public void Attack_01Anim()
        {
            userAnimator.SetInteger("AnimPara", 2);
        }
        public void Attack_02Anim()
        {
            userAnimator.SetInteger("AnimPara", 3);
        }

        public void Power_AttackAnim()
        {
            userAnimator.SetInteger("AnimPara", 4);
        }

        public void Block_FullAnim()
        {
            userAnimator.SetInteger("AnimPara", 5);
        }

        public void Block_InitAnim()
        {
            userAnimator.SetInteger("AnimPara", 6);
        }

        public void Block_HoldAnim()
        {
            userAnimator.SetInteger("AnimPara", 7);
        }

        public void Block_HitAnim()
        {
            // Uses 19 rather than the next number in sequence, so the values do not follow method
            // order; each must still match the Animator's conditions.
            userAnimator.SetInteger("AnimPara", 19);
        }

        public void Block_ReleaseAnim()
        {
            userAnimator.SetInteger("AnimPara", 8);
        }

        public void Hit_1Anim()
        {
            userAnimator.SetInteger("AnimPara", 9);
        }
        public void Hit_2Anim()
        {
            Debug.Log("hit");
            userAnimator.SetInteger("AnimPara", 10);
        }
        public void Hit_3Anim()
        {
            userAnimator.SetInteger("AnimPara", 11);
        }

        public void Double_HitAnim()
        {
            userAnimator.SetInteger("AnimPara", 20);
        }

        public void Die_InitAnim()
        {
            userAnimator.SetInteger("AnimPara", 13);
        }
        public void Die_SitAnim()
        {
            userAnimator.SetInteger("AnimPara", 1);
            // The Animator reads parameters on its next update, so only this last write, 14, is
            // seen there.
            userAnimator.SetInteger("AnimPara", 14);
            Debug.Log("dieeee");
        }
        public void Die_DeadAnim()
        {
            userAnimator.SetInteger("AnimPara", 15);
        }
        public void Die_ReviveAnim()
        {
            userAnimator.SetInteger("AnimPara", 16);
        }

        public void VictoryAnim()
        {
            userAnimator.SetInteger("AnimPara", 18);
        }
    }
