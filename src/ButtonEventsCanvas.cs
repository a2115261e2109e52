using UnityEngine;

/// <summary>
/// Canvas hook for the pause button.
/// </summary>
public class ButtonEventsCanvas : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void PauseButtonEvent()
	{
		// Forwards the UI click to the game view's pause handling.
		CALVILIO_GameView.pauseButtonEvents ();
	}
}
