// Stand-in for UnityEngine (the Unity engine): UnityEngine.Events' UnityEvent and UnityAction.
using System.Collections.Generic;
namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		readonly List<UnityAction> pListeners = new List<UnityAction>();
		public void AddListener(UnityAction call) => pListeners.Add(call);
		public void Invoke() { foreach (UnityAction a in pListeners.ToArray()) a(); }
	}
}
