/*
 * Caches textures under string keys, loaded from Resources or decoded from image bytes, and draws
 * them with IMGUI. Each draw helper except drawBorder does nothing when its key has not been
 * loaded. The Load methods keep an existing entry, while the forceLoad methods replace it.
 */
using System.Collections.Generic;
using UnityEngine;

public class CALVILIO_Textures
{
	private Dictionary<string, Texture> ImageDict = new Dictionary<string, Texture>();

	public CALVILIO_Textures()
	{
	}

	public void LoadTexture(string key)
	{
		if (!ImageDict.ContainsKey(key))
		{
			// Resources.Load looks the key up as a Resources path; the cast stores null if the
			// asset is not a Texture.
			ImageDict.Add(key, Resources.Load(key) as Texture);
		}
	}

	public void LoadTextureByData(byte[] datas, string Key)
	{
		// Decoding happens before the key check, so with an existing key the new texture is built
		// and then not stored. LoadImage resizes the texture to the image's own size.
		Texture2D texture2D = new Texture2D(100, 100);
		texture2D.LoadImage(datas);
		if (!ImageDict.ContainsKey(Key))
		{
			ImageDict.Add(Key, texture2D);
		}
	}

	public void forceLoadTexture(string key)
	{
		if (!ImageDict.ContainsKey(key))
		{
			ImageDict.Add(key, Resources.Load(key) as Texture);
		}
		else
		{
			ImageDict[key] = Resources.Load(key) as Texture;
		}
	}

	public void forceLoadTextureByData(byte[] datas, string Key)
	{
		Texture2D texture2D = new Texture2D(1, 1);
		texture2D.LoadImage(datas);
		if (!ImageDict.ContainsKey(Key))
		{
			ImageDict.Add(Key, texture2D);
		}
		else
		{
			ImageDict[Key] = texture2D;
		}
	}

	public Texture GetTexture(string key)
	{
		if (ImageDict.ContainsKey(key))
		{
			return ImageDict[key];
		}
		// Keys that were never loaded return null rather than throwing.
		return null;
	}

	public void DrawTexture(string texKey, float x, float y, float width, float height)
	{
		if (ImageDict.ContainsKey(texKey))
		{
			GUI.DrawTexture(new Rect(x, y, width, height), ImageDict[texKey]);
		}
	}

	public void DrawTexture(string texKey, Rect ImgRect, bool isSameRatio)
	{
		if (ImageDict.ContainsKey(texKey))
		{
			if (!isSameRatio)
			{
				GUI.DrawTexture(ImgRect, ImageDict[texKey]);
			}
			else
			{
				// The drawn height is reScaleX(w) / reScaleY(h) × w. Example: on a 640×960 screen
				// with w = 200 and h = 100, reScaleX gives 100 and reScaleY gives 50, so the
				// height is 2 × 200 = 400.
				GUI.DrawTexture(new Rect(ImgRect.x, ImgRect.y, ImgRect.width, CALVILIO_UIcommonFunc.reScaleX(ImgRect.width) / CALVILIO_UIcommonFunc.reScaleY(ImgRect.height) * ImgRect.width), ImageDict[texKey]);
			}
		}
	}

	/// <summary>
	/// ImgRect.x and ImgRect.y are the centre of the image; pivot offsets the rotation point from
	/// that centre in units of the rectangle's size.
	/// </summary>
	public void DrawTextureFromCenter(string texKey, Rect ImgRect, float angle = 0f, Vector2 pivot = default(Vector2))
	{
		if (ImageDict.ContainsKey(texKey))
		{
			if (angle != 0f)
			{
				// The GUI matrix is saved and restored so the rotation does not carry over to
				// later GUI calls.
				Matrix4x4 matrix = GUI.matrix;
				GUIUtility.RotateAroundPivot(angle, new Vector2(ImgRect.x + ImgRect.width * pivot.x, ImgRect.y + ImgRect.height * pivot.y));
				GUI.DrawTexture(new Rect(ImgRect.x - ImgRect.width / 2f, ImgRect.y - ImgRect.height / 2f, ImgRect.width, ImgRect.height), ImageDict[texKey]);
				GUI.matrix = matrix;
			}
			else
			{
				GUI.DrawTexture(new Rect(ImgRect.x - ImgRect.width / 2f, ImgRect.y - ImgRect.height / 2f, ImgRect.width, ImgRect.height), ImageDict[texKey]);
			}
		}
	}

	public void DrawTexture(string texKey, Rect ImgRect, float angle = 0f, Vector2 pivot = default(Vector2))
	{
		if (ImageDict.ContainsKey(texKey))
		{
			Matrix4x4 matrix = GUI.matrix;
			// The pivot is relative to the rectangle's top-left corner, with (0,0) as the default.
			// The rotation is applied even when the angle is 0.
			GUIUtility.RotateAroundPivot(angle, new Vector2(ImgRect.x + ImgRect.width * pivot.x, ImgRect.y + ImgRect.height * pivot.y));
			GUI.DrawTexture(ImgRect, ImageDict[texKey]);
			GUI.matrix = matrix;
		}
	}

	public void DrawTexture_SameRatio(string texKey, float x, float y, float width, float height)
	{
		if (ImageDict.ContainsKey(texKey))
		{
			GUI.DrawTexture(new Rect(x, y, width, CALVILIO_UIcommonFunc.reScaleX(width) / CALVILIO_UIcommonFunc.reScaleY(height) * width), ImageDict[texKey]);
		}
	}

	public void Draw_MirroredTexture(string texKey, Rect ImgDrawRect, Rect whatToMirrorRect, bool isCenterPoint)
	{
		if (ImageDict.ContainsKey(texKey))
		{
			if (!isCenterPoint)
			{
				// whatToMirrorRect is a texture-coordinate rectangle; with isCenterPoint set, the
				// height is derived the same way as in the same-ratio draw.
				GUI.DrawTextureWithTexCoords(ImgDrawRect, ImageDict[texKey], whatToMirrorRect);
			}
			else
			{
				GUI.DrawTextureWithTexCoords(new Rect(ImgDrawRect.x, ImgDrawRect.y, ImgDrawRect.width, CALVILIO_UIcommonFunc.reScaleX(ImgDrawRect.width) / CALVILIO_UIcommonFunc.reScaleY(ImgDrawRect.height) * ImgDrawRect.width), ImageDict[texKey], whatToMirrorRect);
			}
		}
	}

	public void drawBorder(Rect rectDimension, float borderWidth, Texture pTex)
	{
		// Draws four strips inside the rectangle's edges: top, left, right and bottom. It takes
		// the texture directly rather than a cache key.
		GUI.DrawTexture(new Rect(rectDimension.xMin, rectDimension.yMin, rectDimension.width, borderWidth), pTex);
		GUI.DrawTexture(new Rect(rectDimension.xMin, rectDimension.yMin, borderWidth, rectDimension.height), pTex);
		GUI.DrawTexture(new Rect(rectDimension.xMax - borderWidth, rectDimension.yMin, borderWidth, rectDimension.height), pTex);
		GUI.DrawTexture(new Rect(rectDimension.xMin, rectDimension.yMax - borderWidth, rectDimension.width, borderWidth), pTex);
	}

	public void DrawTexture_coords(string texkey, Rect ImgRect, Rect CropRect)
	{
		if (ImageDict.ContainsKey(texkey))
		{
			GUI.DrawTextureWithTexCoords(ImgRect, ImageDict[texkey], CropRect);
		}
	}

	public Texture2D Get_MirroredTexture(Texture2D original)
	{
		Texture2D texture2D = new Texture2D(original.width, original.height);
		int width = original.width;
		int height = original.height;
		for (int i = 0; i < width; i++)
		{
			for (int j = 0; j < height; j++)
			{
				// Flips horizontally: pixel (i, j) moves to (width − 1 − i, j). Apply uploads the
				// result to the GPU.
				texture2D.SetPixel(width - i - 1, j, original.GetPixel(i, j));
			}
		}
		texture2D.Apply();
		return texture2D;
	}
}
