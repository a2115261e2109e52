// Stand-in for UnityEngine (the Unity engine): the runtime host: scene objects, MonoBehaviour messages in Unity's order, coroutines, Invoke, Destroy, Instantiate, scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
namespace UnityEngine
{
	public static class EngineHost
	{
		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<Component> comps = new List<Component>(); // every live component but Transforms, in creation order
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Inv> invokes = new List<Inv>();
		internal class Inv { public MonoBehaviour owner; public string method; public double due; public float rate; }
		static readonly List<(Object o, double due)> destroys = new List<(Object, double)>();
		static readonly List<Action> later = new List<Action>(); // a service's answer, given at the next frame's start as an SDK calls back
		static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		static readonly Dictionary<string, int> layers = new Dictionary<string, int>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static readonly HashSet<string> reported = new HashSet<string>();
		internal static readonly HashSet<string> gone = new HashSet<string>(); // names the game destroyed: Find answers null for them, as Unity does
		static int building;
		internal static int activeScene = -1, pendingScene = -1;
		internal static AsyncOperation pendingOp;

		/// <summary>Folder Resources.Load reads data files from (default: "Resources" beside the program).</summary>
		public static string ResourcesPath = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources");
		/// <summary>Run on a blank prefab made by Resources.Load (path, object) before the game sees it, e.g. to give a pickup its collider.</summary>
		public static readonly Dictionary<string, Action<GameObject>> PrefabBuilders = new Dictionary<string, Action<GameObject>>();
		/// <summary>Exceptions the game's scripts threw (Unity logs them and goes on); each distinct one is also written to stderr once.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();

		public static IEnumerable<GameObject> AllGameObjects => roots.ToArray().SelectMany(r => r.Tree(true));

		public static void Reset(string persistentDataPath)
		{
			foreach (var g in AllGameObjects.ToList()) { g.destroyed = true; foreach (var c in g.comps) c.destroyed = true; }
			roots.Clear(); comps.Clear(); gone.Clear(); later.Clear(); coroutines.Clear(); invokes.Clear(); destroys.Clear(); Errors.Clear(); reported.Clear();
			building = 0; activeScene = pendingScene = -1; pendingOp = null;
			Time.Reset(); Random.InitState(System.Random.Shared.Next()); Input.Reset(); Physics.Reset(); Resources.cache.Clear(); AudioSource.OneShots.Clear();
			Application.Reset(persistentDataPath); PlayerPrefs.Load(); GUIHost.Reset(); Facebook.Unity.FB.Reset(); Firebase.RemoteConfig.FirebaseRemoteConfig.Reset(); GoogleMobileAds.Api.RewardBasedVideoAd.Reset(); Social.Reset();
		}
		internal static void Later(Action a) => later.Add(a);
		/// <summary>The game hands the phone to another app (a URL opened, moveTaskToBack): as on a phone, OnApplicationPause(true) to every
		/// active script at the next frame's start, and OnApplicationPause(false) when the player comes back, the frame after.</summary>
		internal static void HandOver() => Later(() => { Pause(true); Later(() => Pause(false)); });
		static void Pause(bool bPause) { foreach (var m in Monos()) if (m.gameObject.activeInHierarchy) Call(m, "OnApplicationPause", bPause); }
		public static void RegisterScene(int buildIndex, Action build) => scenes[buildIndex] = build;
		/// <summary>Loads a scene at once, as at start-up: the old scene's objects (but DontDestroyOnLoad ones) go, the registered builder runs, then Awake/OnEnable.</summary>
		public static void LoadScene(int i)
		{
			foreach (var r in roots.ToArray()) if (!r.keep) DestroyNow(r);
			activeScene = i; Time.levelStart = Time.t; gone.Clear();
			building++;
			try { if (scenes.TryGetValue(i, out var b)) b(); }
			finally { building--; }
			foreach (var r in roots.ToArray()) SyncTree(r);
			SceneManagement.SceneManager.Loaded(i);
		}

		public static void SetTouches(params Touch[] touches) => Input.next = touches;
		public static void PressKey(KeyCode k) { Input.queued.Add(k); GUIHost.QueueKey(k); }
		public static void SetAcceleration(Vector3 a) => Input.acceleration = a;
		/// <summary>The app's end: OnApplicationQuit to every active script, then PlayerPrefs written.</summary>
		public static void Quit() { foreach (var m in Monos()) if (m.gameObject.activeInHierarchy) Call(m, "OnApplicationQuit"); PlayerPrefs.Save(); }
		public static void Frames(int n) { for (int i = 0; i < n; i++) Frame(); }

		public static void Frame()
		{
			Time.Advance(); Input.BeginFrame();
			foreach (var a in later.ToArray()) { later.Remove(a); try { a(); } catch (Exception e) { Report(e); } }
			for (int n = 0; n < 10; n++)
			{
				var s = Monos().Where(m => m.live && !m.started).ToList();
				if (s.Count == 0) break;
				foreach (var m in s) if (m.live && !m.started) { m.started = true; Call(m, "Start"); }
			}
			float dt = Time.deltaTime;
			// The fixed steps catch up with no cap per frame, unlike Unity, which limits them
			// through maximumDeltaTime.
			while (Time.fixedDeltaTime > 0 && Time.fixedT + Time.fixedDeltaTime <= Time.t + 1e-7)
			{
				Time.fixedT += Time.fixedDeltaTime; Time.deltaTime = Time.fixedDeltaTime;
				Each("FixedUpdate"); Physics.Step(Time.fixedDeltaTime);
				Resume(w => w is WaitForFixedUpdate);
			}
			Time.deltaTime = dt;
			Each("Update");
			Resume(w => !(w is WaitForFixedUpdate || w is WaitForEndOfFrame));
			RunInvokes();
			foreach (var a in comps.OfType<Animator>().ToArray()) if (a.live) a.Tick(Time.deltaTime);
			Each("LateUpdate");
			GUIHost.RunOnGUI(() => Each("OnGUI"));
			Resume(w => w is WaitForEndOfFrame);
			// Scheduled destroys run here, at the very end of the frame, after the end-of-frame
			// coroutines have resumed.
			foreach (var d in destroys.ToArray()) if (d.due <= Time.t + 1e-7) { destroys.Remove(d); Forget(d.o); DestroyNow(d.o); }
			// LoadSceneAsync's operation finishes together with the load at this frame's end,
			// whereas Unity's async loads run over later frames.
			if (pendingScene >= 0) { int i = pendingScene; var op = pendingOp; pendingScene = -1; pendingOp = null; LoadScene(i); op?.Finish(); }
			// PlayerPrefs are written to disk at the end of every frame, which Unity does not do.
			PlayerPrefs.Save();
		}

		internal static IEnumerable<MonoBehaviour> Monos() => comps.OfType<MonoBehaviour>().ToArray();
		static void Each(string msg) { foreach (var m in Monos()) if (m.live && m.started && Find(m.GetType(), msg) != null) Call(m, msg); }

		internal static MethodInfo Find(Type t, string name)
		{
			if (methods.TryGetValue((t, name), out var mi)) return mi;
			for (var b = t; b != null && mi == null && b != typeof(MonoBehaviour); b = b.BaseType)
				mi = b.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(m => m.Name == name && m.GetParameters().Length <= 1).OrderBy(m => m.GetParameters().Length).FirstOrDefault();
			return methods[(t, name)] = mi;
		}
		/// <summary>Calls a message by name (Unity style: any visibility, no or one argument); an IEnumerator result becomes a coroutine unless asked for.</summary>
		internal static object Call(MonoBehaviour m, string name, object arg = null, bool wantResult = false)
		{
			var mi = Find(m.GetType(), name);
			if (mi == null) return null;
			object r;
			try { r = mi.Invoke(m, mi.GetParameters().Length == 0 ? null : new[] { arg }); }
			catch (TargetInvocationException e) { Report(e.InnerException); return null; }
			if (!wantResult && r is IEnumerator e2) StartCoroutine(m, e2, name);
			return r;
		}
		internal static void Report(Exception e)
		{
			// Errors keeps only the first 1000 exceptions, and stderr gets one entry per distinct
			// type, message and top stack line, whereas Unity logs every occurrence.
			if (Errors.Count < 1000) Errors.Add(e);
			var key = e.GetType().Name + e.Message + e.StackTrace?.Split('\n')[0];
			if (reported.Add(key)) Console.Error.WriteLine("Script exception: " + e.GetType().Name + ": " + e.Message + "\n" + string.Join("\n", (e.StackTrace ?? "").Split('\n').Take(4)));
		}

		// ---- activation: Awake / OnEnable / OnDisable
		internal static void Added(Component c)
		{
			comps.Add(c);
			if (c is Behaviour b) Sync(b);
		}
		internal static void SyncTree(GameObject g) { if (building == 0) foreach (var x in g.Tree(true).ToList()) foreach (var b in x.comps.OfType<Behaviour>().ToList()) Sync(b); }
		internal static void Sync(Behaviour b)
		{
			if (building > 0 || b.destroyed || b.go == null) return;
			bool act = b.go.activeInHierarchy;
			if (act && !b.awoken) { b.awoken = true; if (b is MonoBehaviour m0) Call(m0, "Awake"); act = b.go.activeInHierarchy && !b.destroyed; }
			bool live = act && b.enabled;
			if (live == b.live) return;
			b.live = live;
			if (b is MonoBehaviour m)
			{
				if (!live && !act) StopCoroutines(c => c.owner == m);
				Call(m, live ? "OnEnable" : "OnDisable");
			}
		}

		// ---- destroy / instantiate
		internal static void ScheduleDestroy(Object o, float t) => destroys.Add((o, Time.timeAsDouble + t));
		internal static void Forget(Object o) { if (o is GameObject g && g) foreach (var x in g.Tree(true)) gone.Add(x.name); }
		internal static void DestroyNow(Object o)
		{
			if (o == null) return;
			if (o is GameObject g)
			{
				var tree = g.Tree(true).ToList();
				foreach (var b in tree.SelectMany(x => x.comps.OfType<Behaviour>()).ToList()) Gone(b);
				var p = g.transform.parent;
				if (p != null) p.children.Remove(g.transform); else roots.Remove(g);
				foreach (var x in tree) { x.destroyed = true; foreach (var c in x.comps) { c.destroyed = true; comps.Remove(c); } }
			}
			else if (o is Component c && !(o is Transform))
			{
				if (c is Behaviour b) Gone(b);
				c.destroyed = true; c.go.comps.Remove(c); comps.Remove(c);
			}
			else if (!(o is Transform)) o.destroyed = true;
		}
		static void Gone(Behaviour b)
		{
			if (b.destroyed) return;
			if (b is MonoBehaviour m)
			{
				StopCoroutines(c => c.owner == m); invokes.RemoveAll(i => i.owner == m);
				if (b.live) { b.live = false; Call(m, "OnDisable"); }
				if (b.awoken) Call(m, "OnDestroy");
			}
			b.live = false;
		}

		internal static Object Clone(Object o, Vector3? p, Quaternion? r, Transform parent, bool worldStays)
		{
			if (o == null) throw new ArgumentException("The Object you want to instantiate is null.");
			var g = o as GameObject ?? (o as Component)?.gameObject;
			if (g == null) { var a = o.CloneRaw(); a.destroyed = false; a.name = o.name + "(Clone)"; return a; }
			var map = new Dictionary<Object, Object>();
			building++;
			GameObject n;
			try
			{
				n = Copy(g, map, null);
				n.name = g.name + "(Clone)";
				if (parent != null) n.transform.SetParent(parent, worldStays);
				if (p.HasValue) { n.transform.position = p.Value; n.transform.rotation = r.Value; }
				foreach (var c in map.Values.OfType<Component>()) Remap(c, map);
			}
			finally { building--; }
			SyncTree(n);
			return o is GameObject ? n : map[o];
		}
		static GameObject Copy(GameObject src, Dictionary<Object, Object> map, Transform parent)
		{
			var n = (GameObject)src.CloneRaw();
			n.comps = new List<Component>(); n.keep = n.asset = false; n.destroyed = false;
			map[src] = n;
			foreach (var c in src.comps)
			{
				var k = (Component)c.CloneRaw(); k.go = n; map[c] = k; n.comps.Add(k);
				if (k is Transform t) { t.children = new List<Transform>(); t.parentT = parent; if (parent != null) parent.children.Add(t); else roots.Add(n); }
				else comps.Add(k);
				if (k is Behaviour b) b.awoken = b.live = b.started = false;
			}
			foreach (var ch in src.transform.children) Copy(ch.gameObject, map, n.transform);
			return n;
		}
		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			for (var t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					var v = f.GetValue(c);
					if (v is Object u) { if (map.TryGetValue(u, out var m)) f.SetValue(c, m); }
					else if (v is Array a && !f.IsInitOnly) { var a2 = (Array)a.Clone(); for (int i = 0; i < a2.Length; i++) if (a2.GetValue(i) is Object e && map.TryGetValue(e, out var m2)) a2.SetValue(m2, i); f.SetValue(c, a2); }
					else if (v is IList l && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>) && !f.IsInitOnly)
					{ var l2 = (IList)Activator.CreateInstance(v.GetType()); foreach (var e in l) l2.Add(e is Object eo && map.TryGetValue(eo, out var m3) ? m3 : e); f.SetValue(c, l2); }
				}
		}

		// ---- coroutines and Invoke
		internal static Coroutine StartCoroutine(MonoBehaviour m, IEnumerator e, string method)
		{
			var c = new Coroutine { owner = m, root = e, method = method };
			// Unity refuses to start a coroutine on an inactive GameObject and logs an error; here
			// a finished Coroutine is returned and nothing is logged.
			if (e == null || !m.gameObject.activeInHierarchy) { c.done = true; return c; }
			c.stack.Push(e); coroutines.Add(c); Step(c);
			return c;
		}
		internal static void StopCoroutines(Predicate<Coroutine> p) { foreach (var c in coroutines.Where(x => p(x)).ToList()) { c.done = true; coroutines.Remove(c); } }
		static void Step(Coroutine c)
		{
			c.wait = null;
			while (c.stack.Count > 0)
			{
				var e = c.stack.Peek(); bool more;
				try { more = e.MoveNext(); } catch (Exception x) { Report(x); break; }
				if (c.done) return;
				if (!more) { c.stack.Pop(); continue; }
				var y = e.Current;
				if (y is IEnumerator ie) { c.stack.Push(ie); continue; }
				if ((y is Coroutine co && co.done) || (y is AsyncOperation op && op.isDone)) continue;
				c.wait = y; c.readyFrame = Time.frameCount + 1;
				if (y is WaitForSeconds w) c.until = Time.timeAsDouble + w.seconds;
				return;
			}
			c.done = true; coroutines.Remove(c);
			foreach (var w in coroutines.Where(x => x.wait == c).ToList()) Step(w); // a parent waiting on it goes on at once
		}
		static bool Ready(Coroutine c) => c.wait switch
		{
			WaitForSeconds _ => Time.timeAsDouble + 1e-7 >= c.until,
			Coroutine co => co.done,
			AsyncOperation op => op.isDone,
			WaitForEndOfFrame _ => true,
			WaitForFixedUpdate _ => true,
			_ => Time.frameCount >= c.readyFrame,
		};
		static void Resume(Func<object, bool> phase)
		{
			foreach (var c in coroutines.ToArray())
				if (!c.done && phase(c.wait) && Ready(c)) { if (c.owner.destroyed) { c.done = true; coroutines.Remove(c); } else Step(c); }
		}
		static void RunInvokes()
		{
			foreach (var i in invokes.OrderBy(x => x.due).ToList())
				for (int n = 0; n < 100 && invokes.Contains(i) && i.due <= Time.timeAsDouble + 1e-7; n++)
				{
					if (i.rate <= 0) invokes.Remove(i); else i.due += i.rate;
					Call(i.owner, i.method);
				}
		}

		/// <summary>
		/// Any name gets a layer here, numbered from 8 in the order the names are first asked for,
		/// whereas in Unity a layer name must be defined in the project's settings and an unknown
		/// one gives -1.
		/// </summary>
		internal static int Layer(string n) { if (!layers.TryGetValue(n, out var i)) layers[n] = i = 8 + layers.Count; return i; }
	}
}
