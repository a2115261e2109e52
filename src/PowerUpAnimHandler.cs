/*
 * Plays the object's Animation once each time the object is enabled.
 */
using UnityEngine;

public class PowerUpAnimHandler : MonoBehaviour 
{
	Animation currAnimation;



	void OnEnable () 
	{
		currAnimation = GetComponent<Animation>();
		currAnimation.wrapMode = WrapMode.Once;
		currAnimation.Play();
	}

}
