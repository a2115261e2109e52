// Stand-in for UnityEngine.Analytics (Unity Analytics): events are accepted and recorded nowhere.
using System.Collections.Generic;
namespace UnityEngine.Analytics
{
	public static class Analytics
	{
		public static void CustomEvent(string customEventName) { }
		public static void CustomEvent(string customEventName, IDictionary<string, object> eventData) { }
	}
}
