// Stand-in for UnityEngine (the Unity engine): GameObject (components, tags, active flags, Find with blank placeholders).
using System;
using System.Collections.Generic;
using System.Linq;
namespace UnityEngine
{

	public sealed class GameObject : Object
	{
		internal List<Component> comps = new List<Component>();
		internal bool selfActive = true, keep, asset;
		/// <summary>Made on demand for a scene/prefab object nothing created (or cloned from one): engine components are added to it when asked.</summary>
		public bool isPlaceholder;
		public string tag = "Untagged";
		public int layer;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false) { }
		public GameObject(string name, params Type[] types) : this(name, false) { foreach (var t in types) AddComponent(t); }
		internal GameObject(string name, bool asAsset)
		{
			this.name = name; asset = asAsset;
			comps.Add(new Transform { go = this });
			if (!asAsset) EngineHost.roots.Add(this);
		}

		public Transform transform => (Transform)comps[0];
		public GameObject gameObject => this;
		public bool activeSelf => selfActive;
		public bool activeInHierarchy { get { var p = transform.parent; return selfActive && !destroyed && (p == null ? !asset : p.gameObject.activeInHierarchy); } }
		public bool CompareTag(string t) => tag == t;
		public void SetActive(bool v) { if (selfActive == v) return; selfActive = v; EngineHost.SyncTree(this); }

		public Component AddComponent(Type t)
		{
			if (t == typeof(Transform)) return transform;
			if (t == typeof(RectTransform)) { if (transform is RectTransform rt) return rt; var r = new RectTransform { go = this }; r.CopyFrom(transform); comps[0] = r; return r; }
			var c = (Component)Activator.CreateInstance(t, true);
			c.go = this; comps.Add(c);
			EngineHost.Added(c);
			return c;
		}
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		internal Component Own(Type t) => comps.FirstOrDefault(c => t.IsInstanceOfType(c) && !c.destroyed);
		// physics parts are not made on demand: the scripts add (and size) them where an object lacks one
		internal static bool OnDemand(Type t) => t.Assembly == typeof(Object).Assembly && !t.IsAbstract && t != typeof(Rigidbody) && !typeof(Collider).IsAssignableFrom(t) && typeof(Component).IsAssignableFrom(t);
		/// <summary>
		/// On a placeholder, a missing engine component is created and attached on request. In
		/// Unity, GetComponent gives null when the object has none.
		/// </summary>
		public Component GetComponent(Type t) => Own(t) ?? (isPlaceholder && OnDemand(t) ? AddComponent(t) : null);
		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
		public Component GetComponent(string type) => comps.FirstOrDefault(c => c.GetType().Name == type);
		public T[] GetComponents<T>() => comps.OfType<T>().ToArray();
		public Component[] GetComponents(Type t) => comps.Where(t.IsInstanceOfType).ToArray();
		internal IEnumerable<GameObject> Tree(bool inactive)
		{
			if (!inactive && !activeInHierarchy) yield break;
			yield return this;
			foreach (var ch in transform.children.ToArray()) foreach (var g in ch.gameObject.Tree(inactive)) yield return g;
		}
		public T GetComponentInChildren<T>(bool includeInactive = false) => (T)(object)GetComponentInChildren(typeof(T), includeInactive);
		public Component GetComponentInChildren(Type t, bool includeInactive = false)
			=> Tree(includeInactive).Select(g => g.Own(t)).FirstOrDefault(c => c != null) ?? (isPlaceholder && OnDemand(t) ? AddComponent(t) : null);
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) => Tree(includeInactive).SelectMany(g => g.comps.OfType<T>()).ToArray();

		public static GameObject Find(string path)
		{
			string[] parts = path.Trim('/').Split('/');
			var all = EngineHost.AllGameObjects.ToList();
			foreach (var g in all.Where(g => g.name == parts[0]))
			{
				var t = g.transform.FindExisting(parts.Skip(1));
				if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
			}
			var root = all.FirstOrDefault(g => g.transform.parent == null && g.name == parts[0] && g.activeInHierarchy); // an active instance holds its prefab's children
			if (root == null && all.Any(g => g.name == parts[0] && g.transform.FindExisting(parts.Skip(1)) != null)) return null; // exists but inactive
			if (EngineHost.gone.Contains(parts[parts.Length - 1])) return null;
			if (root == null) root = all.FirstOrDefault(g => g.transform.parent == null && g.name == parts[0]);
			// When no object of that name exists, a blank placeholder root is made and returned,
			// or its child is reached through transform.Find. Unity's Find gives null for a
			// missing object.
			if (root == null) root = new GameObject(parts[0]) { isPlaceholder = true };
			return parts.Length == 1 ? root : root.transform.Find(string.Join("/", parts.Skip(1))).gameObject;
		}
		public static GameObject FindGameObjectWithTag(string tag) => EngineHost.AllGameObjects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		public static GameObject[] FindGameObjectsWithTag(string tag) => EngineHost.AllGameObjects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
	}
}
