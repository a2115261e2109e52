// Stand-in for UnityEngine (the Unity engine): Transform and RectTransform (hierarchy and real local/world maths).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
namespace UnityEngine
{
	public enum Space { World, Self }

	public class Transform : Component, IEnumerable
	{
		internal Transform parentT;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		internal void CopyFrom(Transform t)
		{
			localPosition = t.localPosition; localRotation = t.localRotation; localScale = t.localScale; parentT = t.parentT; children = t.children;
			foreach (var c in children) c.parentT = this;
			if (parentT != null) parentT.children[parentT.children.IndexOf(t)] = this;
		}

		public Transform parent { get => parentT; set => SetParent(value, true); }
		public Transform root { get { var t = this; while (t.parentT != null) t = t.parentT; return t; } }
		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
		public bool IsChildOf(Transform p) { for (var t = this; t != null; t = t.parentT) if (t == p) return true; return false; }

		public void SetParent(Transform p) => SetParent(p, true);
		public void SetParent(Transform p, bool worldStays)
		{
			if (p == parentT || (p != null && p.IsChildOf(this))) return;
			Vector3 wp = position, ls = lossyScale; Quaternion wr = rotation;
			if (parentT != null) parentT.children.Remove(this); else EngineHost.roots.Remove(go);
			parentT = p;
			if (p != null) p.children.Add(this); else { go.asset = false; EngineHost.roots.Add(go); }
			if (worldStays) { position = wp; rotation = wr; Vector3 ps = p == null ? Vector3.one : p.lossyScale; localScale = new Vector3(ls.x / ps.x, ls.y / ps.y, ls.z / ps.z); }
			EngineHost.SyncTree(go);
		}

		internal Transform FindExisting(IEnumerable<string> parts)
		{
			var t = this;
			foreach (var n in parts) { t = n == ".." ? t.parentT : t.children.FirstOrDefault(c => c.name == n); if (t == null) return null; }
			return t;
		}
		/// <summary>Finds a child by path; one that nothing created is made then as a blank placeholder.</summary>
		public Transform Find(string path)
		{
			var t = this;
			foreach (var n in path.Split('/'))
			{
				var c = t.children.FirstOrDefault(x => x.name == n);
				// A name that matches no child creates a placeholder object here, whereas Unity's
				// Find returns null.
				if (c == null) { var g = new GameObject(n) { isPlaceholder = true, layer = go.layer }; g.transform.SetParent(t, false); c = g.transform; }
				t = c;
			}
			return t;
		}

		public Vector3 position
		{
			get => parentT == null ? localPosition : parentT.TransformPoint(localPosition);
			set => localPosition = parentT == null ? value : parentT.InverseTransformPoint(value);
		}
		public Quaternion rotation
		{
			get => parentT == null ? localRotation : parentT.rotation * localRotation;
			set => localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value;
		}
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
		public Vector3 lossyScale => parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale);
		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 right => rotation * Vector3.right;
		public Vector3 up => rotation * Vector3.up;

		public Vector3 TransformPoint(Vector3 p) { var l = localPosition + localRotation * Vector3.Scale(localScale, p); return parentT == null ? l : parentT.TransformPoint(l); }
		public Vector3 TransformPoint(float x, float y, float z) => TransformPoint(new Vector3(x, y, z));
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			var l = Quaternion.Inverse(localRotation) * ((parentT == null ? p : parentT.InverseTransformPoint(p)) - localPosition);
			return new Vector3(Div(l.x, localScale.x), Div(l.y, localScale.y), Div(l.z, localScale.z));
		}
		static float Div(float a, float b) => b == 0 ? 0 : a / b;

		public void Rotate(Vector3 e, Space s = Space.Self)
		{
			var q = Quaternion.Euler(e);
			if (s == Space.Self) localRotation = localRotation * q; else rotation = q * rotation;
		}
		public void Rotate(float x, float y, float z, Space s = Space.Self) => Rotate(new Vector3(x, y, z), s);
		public void Rotate(Vector3 axis, float angle, Space s = Space.Self)
		{
			if (s == Space.Self) localRotation = localRotation * Quaternion.AngleAxis(angle, axis); else rotation = Quaternion.AngleAxis(angle, axis) * rotation;
		}
		public void LookAt(Transform t) => LookAt(t.position, Vector3.up);
		public void LookAt(Transform t, Vector3 up) => LookAt(t.position, up);
		public void LookAt(Vector3 p) => LookAt(p, Vector3.up);
		public void LookAt(Vector3 p, Vector3 up) { var d = p - position; if (d.sqrMagnitude > 1e-10f) rotation = Quaternion.LookRotation(d, up); }
	}

	public class RectTransform : Transform
	{
		public Vector2 anchorMin = new Vector2(0.5f, 0.5f), anchorMax = new Vector2(0.5f, 0.5f);
		/// <summary>
		/// The local position itself is used, with anchors and pivot ignored, unlike Unity, which
		/// measures it from the anchor reference point.
		/// </summary>
		public Vector2 anchoredPosition { get => localPosition; set => localPosition = new Vector3(value.x, value.y, localPosition.z); }
	}
}
