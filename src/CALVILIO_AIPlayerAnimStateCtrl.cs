using UnityEngine;

/// <summary>
/// Drives a thief's animator from nHeroAnimState, as CALVILIO_AnimStatesCntrler does for the hero.
/// </summary>
public class CALVILIO_AIPlayerAnimStateCtrl : MonoBehaviour
{
	public Animator AIHeroAnimator;
	public int nHeroAnimState;

	void Update()
	{
		AIHeroAnimator.SetInteger("AnimState", nHeroAnimState);
	}

	// Called by the animation events of the thief's clips: 2 ends a jump or slide, and the run goes on.
	public void EndOfAnimCheck(int val)
	{
		if (val == 2 && !CALVILIO_Hero.bGameOver)
			nHeroAnimState = 1;
	}
}
