// Stand-in for UnityEngine's Android bridge (AndroidJavaClass/AndroidJavaObject, the phone): every call is accepted and recorded in AndroidJavaObject.Calls and the log; Call<bool> answers true, object results are new objects, others the default; moveTaskToBack hands the game over (EngineHost.HandOver).
using System.Collections.Generic;
namespace UnityEngine
{
	public class AndroidJavaObject
	{
		// Every call made, in order: "class.method(args)".
		public static readonly List<string> Calls = new List<string>();
		readonly string className;
		public AndroidJavaObject(string className, params object[] args) { this.className = className; }
		public T Call<T>(string methodName, params object[] args) => Answer<T>(methodName, args);
		public void CallStatic(string methodName, params object[] args) => Log(methodName, args);
		public T GetStatic<T>(string fieldName) => Answer<T>(fieldName, null);
		public override string ToString() => className;

		void Log(string member, object[] args)
		{
			Calls.Add(className + "." + member + (args == null ? "" : "(" + string.Join(", ", args) + ")"));
			Debug.Log("Android " + Calls[Calls.Count - 1]);
			if (member == "moveTaskToBack")
				EngineHost.HandOver();	// the phone shows another app, then the game again
		}
		T Answer<T>(string member, object[] args)
		{
			Log(member, args);
			if (typeof(T) == typeof(bool)) return (T)(object)true;
			if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject(className + "." + member);
			return default;
		}
	}
	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
