/*
 * Shows a loading screen driven by a timed progress value. FixedUpdate raises tempVal each physics
 * step, starts loading scene 1 once it passes 0.1, and removes the "Loading Camera" object near
 * the end. OnGUI fills a character image from the bottom up by the same value.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
public class LoadingScreen : MonoBehaviour
{
	private Texture2D loadingBarEmpty;

	private Texture2D loadingBarFilled;

	private Texture2D loadingBG;

	private float tempVal;

	private Rect rect_loadingBarFilled;

	private Rect rect_loadingBG;

	private AsyncOperation async;

	/// <summary>
	/// Ensures the async load starts only once: it is set in Awake and cleared after the first
	/// call.
	/// </summary>
	private bool canSwitch;

	private string sAndInterID = "YOUR_ANDROID_INTERSTITIAL_AD_UNIT_ID";

	private string sIOSInterID = "YOUR_IOS_INTERSTITIAL_AD_UNIT_ID";

	private string sIOSRewardID = "YOUR_IOS_REWARDED_AD_UNIT_ID";

	private string sAndRewardID = "YOUR_ANDROID_REWARDED_AD_UNIT_ID";

	private void Awake()
	{
		// The data files write decimals with '.', so numbers are parsed with the invariant culture on
		// every device.
		System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
		tempVal = 0f;
		loadingBG = Resources.Load<Texture2D>("Images/LoadingScreen_BG");
		loadingBarEmpty = Resources.Load<Texture2D>("Images/Character_White");
		loadingBarFilled = Resources.Load<Texture2D>("Images/Character_Color");
		rect_loadingBarFilled = new Rect(CALVILIO_UIcommonFunc.ScaleX(0.0f), CALVILIO_UIcommonFunc.ScaleY(0.0f), CALVILIO_UIcommonFunc.ScaleX(320f), CALVILIO_UIcommonFunc.ScaleY(480f));
		rect_loadingBG = new Rect(CALVILIO_UIcommonFunc.ScaleX(95f), CALVILIO_UIcommonFunc.ScaleY(230f), CALVILIO_UIcommonFunc.ScaleX(170f), CALVILIO_UIcommonFunc.ScaleX(170f));
		// Keeps this object alive through the single-mode load of scene 1, so OnGUI keeps drawing
		// over the new scene.
		UnityEngine.Object.DontDestroyOnLoad(this);
		canSwitch = true;
	}

	private void FixedUpdate()
	{
		if (tempVal < 1f)
		{
			tempVal += 0.009f;
		}
		// With steps of 0.009, this first holds on the 12th fixed step (0.108), since 11 steps
		// give only 0.099.
		if (tempVal >= 0.1f && canSwitch)
		{
			Debug.Log("call 1");
			async = SceneManager.LoadSceneAsync(1, LoadSceneMode.Single);
			async.allowSceneActivation = true;
			canSwitch = false;
		}
		// Holds on every fixed step after tempVal passes 0.9, each time requesting the destroy
		// with a 1 second delay.
		if (SceneManager.sceneCount > 0 && tempVal > 0.9f && tempVal >= 0.9f)
		{
			UnityEngine.Object.Destroy(GameObject.Find("Loading Camera"), 1f);
		}
	}

	private void Update()
	{
	}

	private void sceneLoaded(Scene arg1, LoadSceneMode arg2)
	{
	}

	private void OnGUI()
	{
		GUI.DrawTexture(rect_loadingBarFilled, loadingBG);
		GUI.DrawTexture(rect_loadingBG, loadingBarEmpty);
		if (tempVal < 0.9f)
		{
			// Grows upward from the bottom edge: at tempVal 0.5 the rect starts halfway down and
			// is half as tall.
			Rect position = new Rect(rect_loadingBG.x, rect_loadingBG.y + rect_loadingBG.height - rect_loadingBG.height * tempVal, rect_loadingBG.width, rect_loadingBG.height * tempVal);
			// Unity texture coordinates start at the bottom, so 0..tempVal samples the matching
			// lower part of the image.
			GUI.DrawTextureWithTexCoords(position, loadingBarFilled, new Rect(0f, 0f, 1f, tempVal));
		}
		else
		{
			GUI.DrawTexture(rect_loadingBG, loadingBarFilled);
		}
	}
}
