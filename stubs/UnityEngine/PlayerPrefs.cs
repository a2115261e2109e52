// Stand-in for UnityEngine (the Unity engine): PlayerPrefs kept in a JSON file under Application.persistentDataPath, and JsonUtility.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;
namespace UnityEngine
{
	public static class PlayerPrefs
	{
		class Store { public Dictionary<string, int> ints { get; set; } = new(); public Dictionary<string, float> floats { get; set; } = new(); public Dictionary<string, string> strings { get; set; } = new(); }
		static Dictionary<string, object> map = new Dictionary<string, object>();
		static bool dirty;
		static string File => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
		internal static void Load()
		{
			map.Clear(); dirty = false;
			if (!System.IO.File.Exists(File)) return;
			var s = JsonSerializer.Deserialize<Store>(System.IO.File.ReadAllText(File));
			foreach (var p in s.ints) map[p.Key] = p.Value;
			foreach (var p in s.floats) map[p.Key] = p.Value;
			foreach (var p in s.strings) map[p.Key] = p.Value;
		}
		public static void Save()
		{
			if (!dirty) return;
			var s = new Store();
			foreach (var p in map) { if (p.Value is int i) s.ints[p.Key] = i; else if (p.Value is float f) s.floats[p.Key] = f; else s.strings[p.Key] = (string)p.Value; }
			Directory.CreateDirectory(Application.persistentDataPath);
			System.IO.File.WriteAllText(File, JsonSerializer.Serialize(s));
			dirty = false;
		}
		static void Set(string k, object v) { map[k] = v; dirty = true; }
		static T Get<T>(string k, T d) => map.TryGetValue(k, out var v) && v is T t ? t : d;
		public static void SetInt(string k, int v) => Set(k, v);
		public static void SetString(string k, string v) => Set(k, v ?? "");
		public static int GetInt(string k, int d = 0) => Get(k, d);
		public static string GetString(string k, string d = "") => Get(k, d);
		public static bool HasKey(string k) => map.ContainsKey(k);
		public static void DeleteKey(string k) { if (map.Remove(k)) dirty = true; }
		public static void DeleteAll() { map.Clear(); dirty = true; }
	}

	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }

	/// <summary>Unity's JsonUtility rules: public (or [SerializeField]) fields; nested classes only when [Serializable]; no null (empty string/array, default object).</summary>
	public static class JsonUtility
	{
		static readonly Type[] unityStructs = { typeof(Vector2), typeof(Vector3), typeof(Quaternion), typeof(Color), typeof(Rect) };
		static IEnumerable<FieldInfo> Fields(Type t) => t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
			.Where(f => !f.IsDefined(typeof(NonSerializedAttribute)) && !f.IsInitOnly && (f.IsPublic || f.IsDefined(typeof(SerializeField))) && Ok(f.FieldType));
		static Type Elem(Type t) => t.IsArray ? t.GetElementType() : t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) ? t.GetGenericArguments()[0] : null;
		static bool Ok(Type t, bool inner = false)
		{
			if (t.IsPrimitive || t == typeof(string) || t.IsEnum || unityStructs.Contains(t)) return true;
			var e = Elem(t); if (e != null) return !inner && (!t.IsArray || t.GetArrayRank() == 1) && Ok(e, true);
			// Fields that hold engine objects are left out here, whereas Unity writes them as
			// instance IDs.
			return !typeof(Object).IsAssignableFrom(t) && t.IsDefined(typeof(SerializableAttribute), false) && !t.IsGenericType;
		}
		static object New(Type t) => t.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null) != null ? Activator.CreateInstance(t, true) : RuntimeHelpers.GetUninitializedObject(t);

		public static string ToJson(object o) => ToJson(o, false);
		public static string ToJson(object o, bool pretty)
		{
			if (o == null) return "";
			var ms = new MemoryStream();
			using (var w = new Utf8JsonWriter(ms, new JsonWriterOptions { Indented = pretty, Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping })) WriteObj(w, o, o.GetType(), 0);
			return System.Text.Encoding.UTF8.GetString(ms.ToArray());
		}
		static void WriteObj(Utf8JsonWriter w, object o, Type t, int depth)
		{
			w.WriteStartObject();
			if (depth < 10) foreach (var f in Fields(t)) { w.WritePropertyName(f.Name); Write(w, o == null ? null : f.GetValue(o), f.FieldType, depth + 1); }
			w.WriteEndObject();
		}
		static void Write(Utf8JsonWriter w, object v, Type t, int depth)
		{
			var e = Elem(t);
			if (t == typeof(string)) w.WriteStringValue((string)v ?? "");
			else if (t == typeof(bool)) w.WriteBooleanValue((bool)v);
			else if (t == typeof(char)) w.WriteNumberValue((char)v);
			else if (t.IsEnum) w.WriteNumberValue(Convert.ToInt64(v));
			else if (t == typeof(float)) w.WriteRawValue(((float)v).ToString("R", CultureInfo.InvariantCulture));
			else if (t == typeof(double)) w.WriteRawValue(((double)v).ToString("R", CultureInfo.InvariantCulture));
			else if (t.IsPrimitive) w.WriteRawValue(Convert.ToString(v, CultureInfo.InvariantCulture));
			else if (e != null) { w.WriteStartArray(); if (v != null) foreach (var x in (IEnumerable)v) Write(w, x, e, depth); w.WriteEndArray(); }
			else WriteObj(w, v, t, depth);
		}

		public static T FromJson<T>(string json) => (T)FromJson(json, typeof(T));
		public static object FromJson(string json, Type t)
		{
			if (string.IsNullOrEmpty(json)) return null;
			var o = New(t); FromJsonOverwrite(json, o); return o;
		}
		public static void FromJsonOverwrite(string json, object o) { using var d = JsonDocument.Parse(json); Fill(d.RootElement, o); }
		static void Fill(JsonElement el, object o)
		{
			// A root that is not a JSON object leaves the target unchanged here, whereas Unity
			// throws an ArgumentException.
			if (el.ValueKind != JsonValueKind.Object) return;
			foreach (var f in Fields(o.GetType())) if (el.TryGetProperty(f.Name, out var v)) { var r = Read(v, f.FieldType, f.GetValue(o)); if (r != null || !f.FieldType.IsValueType) f.SetValue(o, r); }
		}
		static object Read(JsonElement v, Type t, object cur)
		{
			var e = Elem(t);
			switch (v.ValueKind)
			{
				case JsonValueKind.String: return t == typeof(string) ? v.GetString() : null;
				case JsonValueKind.True: case JsonValueKind.False: return t == typeof(bool) ? v.GetBoolean() : null;
				case JsonValueKind.Number:
					if (t.IsEnum) return Enum.ToObject(t, v.GetInt64());
					if (t == typeof(string) || !t.IsPrimitive) return null;
					return t == typeof(long) || t == typeof(ulong) ? Convert.ChangeType(v.GetDecimal(), t, CultureInfo.InvariantCulture) : Convert.ChangeType(v.GetDouble(), t, CultureInfo.InvariantCulture);
				case JsonValueKind.Array:
					if (e == null) return null;
					var items = v.EnumerateArray().Select(x => Read(x, e, null) ?? (e.IsValueType ? Activator.CreateInstance(e) : null)).ToList();
					if (t.IsArray) { var a = Array.CreateInstance(e, items.Count); for (int i = 0; i < items.Count; i++) a.SetValue(items[i], i); return a; }
					var l = (IList)Activator.CreateInstance(t); foreach (var x in items) l.Add(x); return l;
				case JsonValueKind.Object:
					if (t.IsPrimitive || t == typeof(string) || e != null) return null;
					var o = cur ?? New(t); Fill(v, o); return o;
			}
			return null;
		}
	}
}
