using UnityEngine;

public class FPS : MonoBehaviour
{
	private float deltaTime;
	
	void Update() 
	{
		// An exponential average with weight 0.1 smooths the jitter. It samples in Update, so
		// Time.deltaTime there is the real frame time.
		deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
	}
	
	void OnGUI()
	{
		GUIStyle style = new GUIStyle();

		style.fontSize = (int)CALVILIO_UIcommonFunc.ScaleX (20f);
		style.fontStyle = FontStyle.BoldAndItalic;
		style.normal.textColor = Color.white;

		// This is frames per second, not milliseconds. It is infinite until the first sample
		// arrives.
		float msec = 1.0f / deltaTime;
		string text = string.Format("{0:00.00}",msec);
		GUI.Label(new Rect(1, 10, 50, 50), text,style);
	}
}
