// Stand-in for UnityEngine (the Unity engine): assets with no art: Texture/Texture2D (pixels kept, PNG in and out), Sprite, Material, Font, AudioClip, TextAsset.
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
namespace UnityEngine
{

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public class Texture2D : Texture
	{
		Color[] px;
		public Texture2D(int w, int h) { Resize(w, h); name = ""; }
		static Texture2D white;
		public static Texture2D whiteTexture { get { if (white == null) { white = new Texture2D(4, 4) { name = "UnityWhite" }; for (int i = 0; i < 16; i++) white.px[i] = Color.white; } return white; } }
		public bool Resize(int w, int h) { width = w; height = h; px = new Color[Math.Max(0, w * h)]; return true; }
		public void SetPixel(int x, int y, Color c) { if (x >= 0 && y >= 0 && x < width && y < height) px[y * width + x] = c; }
		public Color GetPixel(int x, int y) => px.Length == 0 ? Color.clear : px[Math.Clamp(y, 0, height - 1) * width + Math.Clamp(x, 0, width - 1)];
		public void Apply() { }

		static byte B(float f) => (byte)Math.Round(Mathf.Clamp01(f) * 255);
		public byte[] EncodeToPNG()
		{
			var raw = new MemoryStream();
			using (var z = new ZLibStream(raw, CompressionLevel.Fastest, true))
				for (int y = height - 1; y >= 0; y--) { z.WriteByte(0); for (int x = 0; x < width; x++) { var c = px[y * width + x]; z.Write(new[] { B(c.r), B(c.g), B(c.b), B(c.a) }); } }
			var o = new MemoryStream(); o.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			var hdr = new byte[13]; BE(hdr, 0, width); BE(hdr, 4, height); hdr[8] = 8; hdr[9] = 6;
			Chunk(o, "IHDR", hdr); Chunk(o, "IDAT", raw.ToArray()); Chunk(o, "IEND", new byte[0]);
			return o.ToArray();
		}
		static void BE(byte[] b, int i, int v) { b[i] = (byte)(v >> 24); b[i + 1] = (byte)(v >> 16); b[i + 2] = (byte)(v >> 8); b[i + 3] = (byte)v; }
		static int BE(byte[] b, int i) => b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3];
		static void Chunk(Stream o, string type, byte[] data)
		{
			var b = new byte[4]; BE(b, 0, data.Length); o.Write(b);
			var td = new byte[4 + data.Length]; Encoding.ASCII.GetBytes(type).CopyTo(td, 0); data.CopyTo(td, 4); o.Write(td);
			uint crc = 0xFFFFFFFF; foreach (var x in td) { crc ^= x; for (int k = 0; k < 8; k++) crc = (crc >> 1) ^ (0xEDB88320 & (uint)-(int)(crc & 1)); }
			BE(b, 0, (int)~crc); o.Write(b);
		}
		/// <summary>Reads a PNG's size; the pixels too when it is 8-bit RGBA with no row filters (as EncodeToPNG writes). Anything else fails, as a broken image does.</summary>
		public bool LoadImage(byte[] data)
		{
			// Only PNG is read, so a JPEG fails here, which Unity would decode.
			if (data == null || data.Length < 33 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G') return false;
			Resize(BE(data, 16), BE(data, 20));
			// Other bit depths or colour types keep the new size with every pixel clear, yet still
			// answer true, whereas Unity decodes them.
			if (data[24] != 8 || data[25] != 6) return true;
			var idat = new MemoryStream();
			for (int i = 8; i + 8 <= data.Length; ) { int n = BE(data, i); if (Encoding.ASCII.GetString(data, i + 4, 4) == "IDAT") idat.Write(data, i + 8, n); i += n + 12; }
			idat.Position = 0; var raw = new MemoryStream(); try { new ZLibStream(idat, CompressionMode.Decompress).CopyTo(raw); } catch (InvalidDataException) { return true; }
			var r = raw.ToArray(); int row = width * 4 + 1;
			for (int y = 0; y < height && (y + 1) * row <= r.Length; y++)
				if (r[y * row] == 0) for (int x = 0; x < width; x++) { int p = y * row + 1 + x * 4; px[(height - 1 - y) * width + x] = new Color(r[p] / 255f, r[p + 1] / 255f, r[p + 2] / 255f, r[p + 3] / 255f); }
			return true;
		}
	}

	public static class ImageConversion
	{
		public static bool LoadImage(Texture2D t, byte[] data) => t.LoadImage(data);
		public static byte[] EncodeToPNG(Texture2D t) => t.EncodeToPNG();
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }
		public Vector2 pivot { get; private set; }
		public Bounds bounds => new Bounds(Vector3.zero, new Vector3(rect.width / 100f, rect.height / 100f, 0));
		public static Sprite Create(Texture2D t, Rect r, Vector2 pivot) => new Sprite { texture = t, rect = r, pivot = pivot, name = t?.name };
		/// <summary>
		/// The pixels-per-unit is ignored, so bounds always assume 100 per unit, unlike Unity,
		/// which scales them by it.
		/// </summary>
		public static Sprite Create(Texture2D t, Rect r, Vector2 pivot, float ppu) => Create(t, r, pivot);
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Material() { }
		public Material(Material m) { name = m.name; color = m.color; mainTexture = m.mainTexture; }
		public bool HasProperty(string n) => n == "_Color" || n == "_MainTex";
	}

	public class Font : Object { }

	/// <summary>
	/// Every clip lasts zero seconds here, unlike Unity, where length is the clip's duration.
	/// </summary>
	public class AudioClip : Object { public float length => 0; }

	public class TextAsset : Object
	{
		byte[] data;
		internal TextAsset(byte[] b) { data = b; }
		public string text => new System.IO.StreamReader(new System.IO.MemoryStream(data), Encoding.UTF8, true).ReadToEnd();
		public byte[] bytes => data;
		public override string ToString() => text;
	}
}
