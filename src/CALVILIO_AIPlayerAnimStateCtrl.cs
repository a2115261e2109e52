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

	// Called by the animation events of the thief's clips: 2 ends a jump, slide or hit, and the run goes on; in the robbing
	// scene's snatch, 3 the bag reaches the thief's hand and 4 the thief starts running; 5 ends the U-turn; 6 the caught
	// thief lets the bag go (the hero's level-up waits for nGameOverAnimFinshd 6 to throw it to the next thief).
	public void EndOfAnimCheck(int val)
	{
		if (val == 2 && !CALVILIO_Hero.bGameOver)
			nHeroAnimState = 1;
		else if (val == 3)
			CALVILIO_Hero.bBagInHeroinHand = true;
		else if (val == 4)
		{
			CALVILIO_Hero.bAIplayerStart = true;
			nHeroAnimState = 1;
		}
		else if (val == 5)
		{
			CALVILIO_AIPlayer.bUTurnAnimationPlaying = false;
			nHeroAnimState = 1;
		}
		else if (val == 6)
			CALVILIO_AnimStatesCntrler.nGameOverAnimFinshd = 6;
	}
}
