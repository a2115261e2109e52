// Stand-in for UnityEngine (the Unity engine): Object, the base of every engine object (identity, destroy, instantiate).
using System;
using System.Collections.Generic;
using System.Linq;
namespace UnityEngine
{

	public class Object
	{
		static int nextId;
		int id = ++nextId;
		internal bool destroyed;
		public virtual string name { get; set; }
		public int GetInstanceID() => id;
		public override string ToString() => name + " (" + GetType().FullName + ")";
		public override bool Equals(object o) => o is Object u ? this == u : (o == null && destroyed);
		public override int GetHashCode() => id;
		public static bool operator ==(Object a, Object b)
		{
			bool an = a is null || a.destroyed, bn = b is null || b.destroyed;
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;

		public static void Destroy(Object o) => Destroy(o, 0);
		public static void Destroy(Object o, float t) { if (o) EngineHost.ScheduleDestroy(o, t); }
		public static void DontDestroyOnLoad(Object o)
		{
			GameObject g = o as GameObject ?? (o as Component)?.gameObject;
			// This marks the root of the object's hierarchy, so calling it on a child keeps the
			// whole tree; Unity applies DontDestroyOnLoad only to root objects and warns for
			// others.
			if (g) g.transform.root.gameObject.keep = true;
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			var l = new List<T>();
			foreach (var g in EngineHost.AllGameObjects) if (g.activeInHierarchy) { if (g is T t) l.Add(t); l.AddRange(g.comps.OfType<T>()); }
			return l.ToArray();
		}
		public static T Instantiate<T>(T o) where T : Object => (T)EngineHost.Clone(o, null, null, null, false);
		public static T Instantiate<T>(T o, Transform parent) where T : Object => (T)EngineHost.Clone(o, null, null, parent, false);
		public static T Instantiate<T>(T o, Transform parent, bool worldStays) where T : Object => (T)EngineHost.Clone(o, null, null, parent, worldStays);
		public static T Instantiate<T>(T o, Vector3 p, Quaternion r) where T : Object => (T)EngineHost.Clone(o, p, r, null, true);
		public static T Instantiate<T>(T o, Vector3 p, Quaternion r, Transform parent) where T : Object => (T)EngineHost.Clone(o, p, r, parent, true);
		public static Object Instantiate(Object o) => EngineHost.Clone(o, null, null, null, false);
		public static Object Instantiate(Object o, Vector3 p, Quaternion r) => EngineHost.Clone(o, p, r, null, true);
		public static Object Instantiate(Object o, Vector3 p, Quaternion r, Transform parent) => EngineHost.Clone(o, p, r, parent, true);

		internal Object CloneRaw() { var c = (Object)MemberwiseClone(); c.id = ++nextId; return c; }
	}
}
