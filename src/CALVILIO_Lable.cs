/*
 * Draws text with Unity's immediate-mode GUI, optionally outlined, shadowed and rotated, using
 * fonts cached by key. LoadFont must be called for a key before any draw call names it, because
 * every draw method reads FontDict with the indexer. Each draw overload owns one GUIStyle and
 * overwrites its size, alignment, wrap, font and colour on every call. Outlines and shadows come
 * from drawing the same label several times at offsets in different colours, with later draws
 * landing on top. Like other GUI calls, the draw methods belong inside OnGUI.
 */
using System.Collections.Generic;
using UnityEngine;

// Description :
// This class is responsible for creating, drawing, and editing label with various look.
// Using it we can draw the label with borders, shadows, and with angle rotation

public class CALVILIO_Lable
{
	// fontKey >> font loading resource path
	public Dictionary<string, Font> FontDict = new Dictionary<string, Font>();
	
	// this class object suppored for drawing label
	GUIStyle style_drawLablefromCentre, style_StrokeShadowRotation, style_StrokeShdow, style_Stroke, style_Shadow, style_Roation, style_Old;
	
	/// <summary>
	/// Initializes a new instance of the <see cref="CALVILIO_Lable"/> class.
	/// And create objects for style
	/// </summary>
	public CALVILIO_Lable()
	{
		// Each drawing overload has its own style, so a call to one overload never changes the
		// style another overload relies on.
		style_drawLablefromCentre = new GUIStyle(); 
		style_StrokeShadowRotation = new GUIStyle();
		style_StrokeShdow = new GUIStyle();
		style_Stroke = new GUIStyle();
		style_Shadow = new GUIStyle();
		style_Roation = new GUIStyle();
		style_Old = new GUIStyle();
	}

	/// <summary>
	/// Loads the text from the font dictionary.
	/// </summary> 
	public void LoadFont(string key)
	{
		// A key is loaded once. A repeat call only logs and keeps the first font.
		if(!FontDict.ContainsKey(key))
		{ 
			// Resources.Load reads the asset at this path under a Resources folder. If it is
			// missing or is not a Font, null is stored under the key, and later calls with the
			// same key will not try again.
			FontDict.Add(key, Resources.Load(key) as Font); 
		}
		else
		{
			 Debug.Log(" Already Font loaded : " + key);
		}
	} 

	/// <summary>
	/// Gets the text font.
	/// </summary> 
	public  Font getFont(string key)
	{ 
		// Returns null for an unknown key instead of throwing, unlike the draw methods, which
		// index FontDict directly.
		if(!FontDict.ContainsKey(key)){ return null; } 
		return FontDict[key];
	}
 
	/// <summary>
	/// Draws the lable from centre.
	/// </summary> 
	public void DrawLableFromCenter  (Rect position,
								string text,
								string fontKey,
								int fontSize,
								TextAnchor txtAlignment,
								bool isWordWrapNeed,
								Color fontColor,
								float strokeWidth = 0f,
								Color strokeColor = default(Color),
								Vector2 ShadowWidth = default(Vector2),
								Color shadowColor = default(Color),
								float rotaionAngle = 0f,
								Vector2 rotationPivot = default(Vector2))
	{ 
		// Treats position as a centre point. For Rect(100, 50, 200, 40) the label is laid out from
		// (0, 30), so it is centred on (100, 50).
		position.x = position.x - (position.width/2f);
		position.y = position.y - (position.height/2f);

		// Sizes of zero or below are raised to 1.
		if(fontSize <= 0){ fontSize = 1; }
		 style_drawLablefromCentre.fontSize = fontSize;
		 style_drawLablefromCentre.alignment = txtAlignment;
		 style_drawLablefromCentre.wordWrap = isWordWrapNeed;
		 // Throws KeyNotFoundException if fontKey was never passed to LoadFont.
		 style_drawLablefromCentre.font = FontDict[fontKey];
		
		// The matrix is saved here and restored at the end, so the rotation applies only to this
		// label and the caller's matrix survives.
		Matrix4x4 matrixBackup= GUI.matrix; 
		
		// The pivot is a fraction of the shifted rect: (0,0), the default, is its top-left corner
		// and (0.5,0.5) is its centre.
		GUIUtility.RotateAroundPivot(rotaionAngle, new Vector2( position.x + (position.width * rotationPivot.x), position.y + (position.height * rotationPivot.y))); 
		 
		 // For the outline, four copies are drawn in strokeColor, offset strokeWidth left, right,
		 // up and down. Each pair of moves returns position to where it started, and with
		 // strokeWidth 0 all four sit under the main text.
		 style_drawLablefromCentre.normal.textColor = strokeColor;

		position.x -= strokeWidth;
		GUI.Label(position, text, style_drawLablefromCentre);
		position.x += strokeWidth * 2;
		GUI.Label(position, text, style_drawLablefromCentre);
		position.x -= strokeWidth;
		
		position.y -= strokeWidth;
		GUI.Label(position, text, style_drawLablefromCentre);
		position.y += strokeWidth * 2;
		GUI.Label(position, text, style_drawLablefromCentre);
		position.y -= strokeWidth;
		
		// lable color
		 style_drawLablefromCentre.normal.textColor = fontColor;
		// The face is drawn after the outline so it covers it.
		GUI.Label(position, text, style_drawLablefromCentre);
		
		// shadoW..
		 style_drawLablefromCentre.normal.textColor = shadowColor;
		// The shadow is drawn after the face, so the face is drawn once more afterwards to sit on
		// top. With the default shadowColor, which is fully transparent, the shadow shows nothing.
		position.x += ShadowWidth.x;
		position.y += ShadowWidth.y;
		GUI.Label(position, text, style_drawLablefromCentre);
		 style_drawLablefromCentre.normal.textColor = fontColor;
		position.x -= ShadowWidth.x;
		position.y -= ShadowWidth.y;
 		GUI.Label(position, text, style_drawLablefromCentre); 
		GUI.matrix = matrixBackup;
	}
	
	/// <summary>
	/// Draws the lable.
	/// </summary> 
	public void DrawLable	(Rect position,
							string text,
							string fontKey,
							int fontSize,
							TextAnchor txtAlignment,
							bool isWordWrapNeed,
							Color fontColor,
							float strokeWidth,
							Color strokeColor,
							Vector2 ShadowWidth,
							Color shadowColor,
							float rotaionAngle = 0f,
							Vector2 rotationPivot = default(Vector2))
	{ 
		// Same steps as DrawLableFromCenter, except position is used as the top-left corner
		// without shifting.
		if(fontSize <= 0){ fontSize = 1; }
		 style_StrokeShadowRotation.fontSize = fontSize;
		 style_StrokeShadowRotation.alignment = txtAlignment;
		 style_StrokeShadowRotation.wordWrap = isWordWrapNeed;
		 style_StrokeShadowRotation.font = FontDict[fontKey];
		
		Matrix4x4 matrixBackup= GUI.matrix;
		// Here the pivot fraction is taken from the unshifted rect.
		GUIUtility.RotateAroundPivot(rotaionAngle, new Vector2( position.x + (position.width * rotationPivot.x), position.y + (position.height * rotationPivot.y))); 
		 
		 style_StrokeShadowRotation.normal.textColor = strokeColor;
   		position.x -= strokeWidth;
		GUI.Label(position, text, style_StrokeShadowRotation);
		position.x += strokeWidth * 2;
		GUI.Label(position, text, style_StrokeShadowRotation);
		position.x -= strokeWidth;
		
		position.y -= strokeWidth;
		GUI.Label(position, text, style_StrokeShadowRotation);
		position.y += strokeWidth * 2;
		GUI.Label(position, text, style_StrokeShadowRotation);
		position.y -= strokeWidth;
		
		// lable color
		 style_StrokeShadowRotation.normal.textColor = fontColor;
		GUI.Label(position, text, style_StrokeShadowRotation);
		
		// shadow
		 style_StrokeShadowRotation.normal.textColor = shadowColor;
		position.x += ShadowWidth.x;
		position.y += ShadowWidth.y;
		GUI.Label(position, text, style_StrokeShadowRotation);
		 style_StrokeShadowRotation.normal.textColor = fontColor;
		position.x -= ShadowWidth.x;
		position.y -= ShadowWidth.y;
 		GUI.Label(position, text, style_StrokeShadowRotation); 
		GUI.matrix = matrixBackup;
	}
	
	/// <summary>
	/// Draws the lable.
	/// </summary> 
	public void DrawLable	(Rect position,
							string text,
							string fontKey,
							int fontSize,
							TextAnchor txtAlignment,
							bool isWordWrapNeed,
							Color fontColor,
							float strokeWidth,
							Color strokeColor,
							Vector2 ShadowWidth,
							Color shadowColor = default(Color))
	{ 
		// Same outline and shadow steps without rotation. GUI.matrix is not touched, so any
		// rotation the caller set still applies.
		if(fontSize <= 0){ fontSize = 1; }
		 style_StrokeShdow.fontSize = fontSize;
		 style_StrokeShdow.alignment = txtAlignment;
		 style_StrokeShdow.wordWrap = isWordWrapNeed;
		 style_StrokeShdow.font = FontDict[fontKey];
		
		 style_StrokeShdow.normal.textColor = strokeColor; 
		
		position.x -= strokeWidth;
		GUI.Label(position, text, style_StrokeShdow);
		position.x += strokeWidth * 2;
		GUI.Label(position, text, style_StrokeShdow);
		position.x -= strokeWidth;
		
		position.y -= strokeWidth;
		GUI.Label(position, text, style_StrokeShdow);
		position.y += strokeWidth * 2;
		GUI.Label(position, text, style_StrokeShdow);
		position.y -= strokeWidth;
		
		// lable color
		 style_StrokeShdow.normal.textColor = fontColor;
		GUI.Label(position, text, style_StrokeShdow);
		
		// shadow
		 style_StrokeShdow.normal.textColor = shadowColor;
		position.x += ShadowWidth.x;
		position.y += ShadowWidth.y;
		GUI.Label(position, text, style_StrokeShdow);
		 style_StrokeShdow.normal.textColor = fontColor;
		position.x -= ShadowWidth.x;
		position.y -= ShadowWidth.y;
 		GUI.Label(position, text, style_StrokeShdow); 
	}
	
	/// <summary>
	/// Draws the lable.
	/// </summary> 
	public void DrawLable	(Rect position,
							string text,
							string fontKey,
							int fontSize,
							TextAnchor txtAlignment = TextAnchor.UpperLeft,
							bool isWordWrapNeed = false,
							Color fontColor = default(Color),
							float strokeWidth = 0f,
							Color strokeColor = default(Color))
	{ 
		if(fontSize <= 0){ fontSize = 1; }
		 style_Stroke.fontSize = fontSize;
		 style_Stroke.alignment = txtAlignment;
		 style_Stroke.wordWrap = isWordWrapNeed;
		 style_Stroke.font = FontDict[fontKey];
		
		 // With the defaults strokeWidth 0 and a transparent strokeColor, the outline draws add
		 // nothing visible. The default fontColor is also fully transparent, so callers pass a
		 // colour to see the text.
		 style_Stroke.normal.textColor = strokeColor;
		
		position.x -= strokeWidth;
		GUI.Label(position, text, style_Stroke);
		position.x += strokeWidth * 2;
		GUI.Label(position, text, style_Stroke);
		position.x -= strokeWidth;
		
		position.y -= strokeWidth;
		GUI.Label(position, text, style_Stroke);
		position.y += strokeWidth * 2;
		GUI.Label(position, text, style_Stroke);
		position.y -= strokeWidth;
		
		// lable color
		 style_Stroke.normal.textColor = fontColor;
		GUI.Label(position, text, style_Stroke);
	}

	/// <summary>
	/// Draws the lable.
	/// </summary> 
	public void DrawLable	(Rect position,
							string text,
							string fontKey,
							int fontSize,
							TextAnchor txtAlignment,
							bool isWordWrapNeed,
							Color fontColor,
							Vector2 ShadowWidth,
							Color shadowColor = default(Color))
	{ 
		if(fontSize <= 0){ fontSize = 1; }
		 style_Shadow.fontSize = fontSize;
		 style_Shadow.alignment = txtAlignment;
		 style_Shadow.wordWrap = isWordWrapNeed;
		 style_Shadow.font = FontDict[fontKey];

		// shadow lable color
		
		 style_Shadow.normal.textColor = shadowColor;
		// The shadow is drawn first and the face second, so no extra face draw is needed.
		position.x += ShadowWidth.x;
		position.y += ShadowWidth.y;
		GUI.Label(position, text, style_Shadow);
		
		 style_Shadow.normal.textColor = fontColor;
		position.x -= ShadowWidth.x;
		position.y -= ShadowWidth.y;
		GUI.Label(position, text, style_Shadow);
	}

	/// <summary>
	/// Draws the lable.
	/// </summary> 
	public void DrawLable	(Rect position,
							string text,
							string fontKey,
							float fontSize,
							Color fontColor,
							TextAnchor txtAlignment = TextAnchor.UpperLeft,
							bool isWordWrapNeed = false,
							float rotationAngle = 0f,
							float pivotX = 0f,
							float pivotY = 0f)
	{
		if(fontSize <= 0){ fontSize = 1; } 
		// The cast truncates, so 12.7 becomes size 12.
		style_Roation.fontSize = (int)fontSize; 
		style_Roation.normal.textColor = fontColor;
		style_Roation.alignment = txtAlignment;
		style_Roation.wordWrap = isWordWrapNeed; 
		style_Roation.font = FontDict[fontKey]; 
		
		// Rotation is applied only for a non-zero angle. Afterwards GUI.matrix is reset to
		// identity rather than to the matrix in effect before the call.
		if(rotationAngle != 0f){ 
		
			GUIUtility.RotateAroundPivot(rotationAngle, new Vector2(position.x + position.width * pivotX, position.y + position.height * pivotY));	
			GUI.Label(position, text, style_Roation );
			GUI.matrix = Matrix4x4.identity;
		
		}else{
			
			GUI.Label( position, text, style_Roation);
		}
	}
	
	/// <summary>
	/// Draws the lable.
	/// </summary> 
	public void DrawLable(float x, 
						float y,
						float w,
						float h,
						string text, 
						string fontKey,
						int fontSize,
						Color fontColor,
						TextAnchor txtAlignment,
						bool isWordWrapNeed	= false,
						float rotaionAngle = 0f,
						float pivotX = 0f,
						float pivotY = 0f)
	{ 
		// The font lookup happens before the size check, so an unknown key throws before anything
		// is drawn.
		style_Old.font = FontDict[fontKey]; 
		if(fontSize <= 0){ fontSize = 1; } 
		style_Old.fontSize = fontSize; 
		style_Old.normal.textColor = fontColor;
		style_Old.alignment = txtAlignment;
		style_Old.wordWrap = isWordWrapNeed; 
		
		
			// Rotation is applied on every call, even for angle 0, and GUI.matrix is set to
			// identity afterwards whatever it was before.
			GUIUtility.RotateAroundPivot(rotaionAngle, new Vector2(x + w * pivotX, y + h * pivotY));	
			GUI.Label(new Rect( x , y , w, h), text, style_Old);
			GUI.matrix = Matrix4x4.identity; 
	}
}
