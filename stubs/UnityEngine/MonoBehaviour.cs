// Stand-in for UnityEngine (the Unity engine): Component, Behaviour, MonoBehaviour (coroutines, Invoke) and the yield instructions.
using System;
using System.Collections;
using System.Linq;
namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject => go;
		public override string name { get => go != null ? go.name : base.name; set { if (go != null) go.name = value; else base.name = value; } }
		public Transform transform => go?.transform;
		public string tag { get => go.tag; set => go.tag = value; }
		/// <summary>
		/// An undefined tag just compares unequal here, whereas Unity reports an error for a tag
		/// that is not defined.
		/// </summary>
		public bool CompareTag(string t) => go.tag == t;
		public Component GetComponent(Type t) => go.GetComponent(t);
		public T GetComponent<T>() => go.GetComponent<T>();
		public T[] GetComponents<T>() => go.GetComponents<T>();
		public T GetComponentInChildren<T>(bool includeInactive = false) => go.GetComponentInChildren<T>(includeInactive);
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) => go.GetComponentsInChildren<T>(includeInactive);
	}

	public class Behaviour : Component
	{
		bool en = true;
		internal bool awoken, live, started;
		public bool enabled { get => en; set { if (en == value) return; en = value; EngineHost.Sync(this); } }
		public bool isActiveAndEnabled => live;
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator e) => EngineHost.StartCoroutine(this, e, null);
		public Coroutine StartCoroutine(string method, object arg = null)
			=> EngineHost.StartCoroutine(this, (IEnumerator)EngineHost.Call(this, method, arg, true), method);
		public void StopCoroutine(IEnumerator e) => EngineHost.StopCoroutines(c => c.owner == this && c.root == e);
		public void StopCoroutine(Coroutine co) => EngineHost.StopCoroutines(c => c == co);
		public void StopCoroutine(string method) => EngineHost.StopCoroutines(c => c.owner == this && c.method == method);
		public void Invoke(string method, float t) => EngineHost.invokes.Add(new EngineHost.Inv { owner = this, method = method, due = Time.timeAsDouble + t, rate = -1 });
		public void InvokeRepeating(string method, float t, float rate) => EngineHost.invokes.Add(new EngineHost.Inv { owner = this, method = method, due = Time.timeAsDouble + t, rate = rate });
		public void CancelInvoke() => EngineHost.invokes.RemoveAll(i => i.owner == this);
		public void CancelInvoke(string method) => EngineHost.invokes.RemoveAll(i => i.owner == this && i.method == method);
		public bool IsInvoking() => EngineHost.invokes.Any(i => i.owner == this);
		public bool IsInvoking(string method) => EngineHost.invokes.Any(i => i.owner == this && i.method == method);
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float s) { seconds = s; } }
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class WaitForFixedUpdate : YieldInstruction { }
	/// <summary>A yieldable that keeps the coroutine waiting while keepWaiting is true (services/gui stand-ins may derive from it).</summary>
	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current => null;
		public bool MoveNext() => keepWaiting;
		public virtual void Reset() { }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator root;
		internal string method;
		internal System.Collections.Generic.Stack<IEnumerator> stack = new System.Collections.Generic.Stack<IEnumerator>();
		internal object wait;
		internal int readyFrame;
		internal double until;
		internal bool done;
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
		/// <summary>
		/// Progress only jumps from 0 to 1 here, whereas Unity reports values in between as the
		/// operation advances.
		/// </summary>
		public float progress => isDone ? 1 : 0;
		public bool allowSceneActivation = true;
		public event Action<AsyncOperation> completed;
		internal void Finish() { isDone = true; completed?.Invoke(this); }
	}
}
