/*
 * When enabled and either pHero.bUseKey or pHero.bCanResume is set, shows a 3-2-1 countdown, one
 * step per second, by toggling three shared GameObjects. It then hides itself and calls
 * pHero.countDownChange.
 */
using UnityEngine;
using System.Collections;

public class CountDownAnimation : MonoBehaviour 
{
	void OnEnable () 
	{
		if(CALVILIO_GameView.pHero != null)
		{
			if(CALVILIO_GameView.pHero.bUseKey || CALVILIO_GameView.pHero.bCanResume)
			{
				// Invoke finds these methods by their string names, so renaming showThree,
				// showTwo, showOne or hideAllCanvasTemp stops them from running, and nothing
				// reports it.
				Invoke("showThree",0f);
				Invoke("showTwo",1f);
				Invoke("showOne",2f);
				Invoke("hideAllCanvasTemp",3f);
			}
		}
	}

	void showOne()
	{
		CALVILIO_GameView.count1.SetActive(true);
		CALVILIO_GameView.count2.SetActive(false);
		CALVILIO_GameView.count3.SetActive(false);
	}
	void showTwo()
	{
		CALVILIO_GameView.count1.SetActive(false);
		CALVILIO_GameView.count2.SetActive(true);
		CALVILIO_GameView.count3.SetActive(false);
	}
	void showThree()
	{
		CALVILIO_GameView.count1.SetActive(false);
		CALVILIO_GameView.count2.SetActive(false);
		CALVILIO_GameView.count3.SetActive(true);
	}
	void hideAllCanvasTemp()
	{
		CALVILIO_GameView.count3.SetActive(false);
		CALVILIO_GameView.count2.SetActive(false);
		CALVILIO_GameView.count1.SetActive(false);
		gameObject.SetActive(false);
		CALVILIO_GameView.pHero.countDownChange();
	}
	
	/// <summary>
	/// Does the same hiding after 3 seconds but does not call countDownChange.
	/// </summary>
	IEnumerator hideAllCanvas()
	{
		yield return new WaitForSeconds(3f);
		CALVILIO_GameView.count3.SetActive(false);
		CALVILIO_GameView.count2.SetActive(false);
		CALVILIO_GameView.count1.SetActive(false);
		gameObject.SetActive(false);
	}
}
