// Stand-in for UnityEngine (the Unity engine): Resources.Load: data files from src/Resources as TextAssets, any other asset a blank placeholder of the asked type.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
namespace UnityEngine
{
	/// <summary>A controller asset: the host describes its states by the controller's path (the asset is absent), one state a ';'-separated part:
	/// "Name [Param=value] [seconds] [loop] [Function(int)@normalizedTime ...] [bone:lift@normalizedTime]", e.g. "Jump AnimState=2 0.8 EndOfAnimCheck(2)@1 Body/hip:0.5@1"
	/// (the clip moves the bone up by lift at the middle of that span, in an arc, and back).</summary>
	public class RuntimeAnimatorController : Object
	{
		public static readonly Dictionary<string, string> Described = new Dictionary<string, string>();
		List<AnimatorState> states;
		internal List<AnimatorState> States => states ??= (Described.TryGetValue(name, out var d) ? d : "").Split(';', StringSplitOptions.RemoveEmptyEntries).Select(Parse).ToList();
		static AnimatorState Parse(string d)
		{
			string[] w = d.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			var s = new AnimatorState { name = w[0] };
			foreach (string x in w.Skip(1))
				if (x == "loop") s.loop = true;
				else if (x.Contains('(')) { string[] e = x.Split('(', ')', '@'); s.events.Add((float.Parse(e[3], CultureInfo.InvariantCulture), e[0], int.Parse(e[1]))); }
				else if (x.Contains('=')) { s.param = x.Split('=')[0]; s.value = int.Parse(x.Split('=')[1]); }
				else if (x.Contains(':')) { string[] c = x.Split(':', '@'); s.bone = c[0]; s.lift = float.Parse(c[1], CultureInfo.InvariantCulture); s.liftEnd = float.Parse(c[2], CultureInfo.InvariantCulture); }
				else s.length = float.Parse(x, CultureInfo.InvariantCulture);
			return s;
		}
	}

	public static class Resources
	{
		internal static readonly Dictionary<(string, Type), Object> cache = new Dictionary<(string, Type), Object>();

		public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
		/// <summary>The untyped form: the asked type is the cast the caller applies to the result (read from its IL), else a data file or a prefab.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Object Load(string path) => Load(path, AskedType(new StackFrame(1)) ?? typeof(Object));
		public static Object Load(string path, Type t)
		{
			if (cache.TryGetValue((path, t), out var o) && o) return o;
			return cache[(path, t)] = Make(path, t);
		}
		public static AsyncOperation UnloadUnusedAssets() { var op = new AsyncOperation(); op.Finish(); return op; }

		static Object Make(string path, Type t)
		{
			string file = DataFile(path);
			if (file != null && (t == typeof(Object) || t == typeof(TextAsset))) return new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileName(path) };
			if (t == typeof(TextAsset)) return null;
			if (t == typeof(Object) || t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t))
			{
				var g = new GameObject(Path.GetFileName(path), true) { isPlaceholder = true };
				if (EngineHost.PrefabBuilders.TryGetValue(path, out var b)) b(g);
				return t == typeof(Object) || t == typeof(GameObject) ? g : g.GetComponent(t);
			}
			if (t == typeof(Texture) || t == typeof(Texture2D)) return new Texture2D(64, 64) { name = path };
			if (t == typeof(Sprite)) { var tx = (Texture2D)Load(path, typeof(Texture2D)); return Sprite.Create(tx, new Rect(0, 0, tx.width, tx.height), new Vector2(0.5f, 0.5f)); }
			if (t.IsAbstract || t.GetConstructor(Type.EmptyTypes) == null) return null;
			var a = (Object)Activator.CreateInstance(t); a.name = path; return a;
		}
		static string DataFile(string path)
		{
			string dir = Path.Combine(EngineHost.ResourcesPath, Path.GetDirectoryName(path) ?? ""), n = Path.GetFileName(path);
			return Directory.Exists(dir) ? Directory.GetFiles(dir, n + ".*").OrderBy(f => f).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == n && !f.EndsWith(".meta")) : null;
		}
		// the castclass/isinst right after the caller's call to Load names the type it asked for (the frame's offset may be its statement's start)
		static Type AskedType(StackFrame f)
		{
			var m = f.GetMethod(); int off = f.GetILOffset();
			var il = m?.GetMethodBody()?.GetILAsByteArray();
			if (il == null || off < 0) return null;
			for (int i = off; i < Math.Min(off + 48, il.Length - 10); i++)
			{
				if (il[i] != 0x28) continue;
				try
				{
					var callee = m.Module.ResolveMethod(BitConverter.ToInt32(il, i + 1));
					if (callee.DeclaringType != typeof(Resources) || callee.Name != "Load") continue;
					if (il[i + 5] == 0x74 || il[i + 5] == 0x75) return m.Module.ResolveType(BitConverter.ToInt32(il, i + 6), m.DeclaringType?.GetGenericArguments(), m.IsGenericMethod ? m.GetGenericArguments() : null);
					return null;
				}
				catch (ArgumentException) { }
			}
			return null;
		}
	}
}
