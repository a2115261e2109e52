// Stand-in for the Unity engine's uGUI (UnityEngine.UI): Text, Image and Button components; drawn by nobody, listed by GUIHost.
using UnityEngine.Events;
namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic
	{
		public Sprite sprite;
		public float fillAmount = 1f;
	}

	public class Button : Behaviour
	{
		public class ButtonClickedEvent : UnityEvent { }
		public ButtonClickedEvent onClick = new ButtonClickedEvent();
		public bool interactable = true;
		// a click as the EventSystem gives it: only to an active, enabled, interactable button
		public void Press() { if (interactable && isActiveAndEnabled) onClick.Invoke(); }
	}
}
