/*
 * Plain data holders for items that fly along a curve through three points. CALVILIO_CoinAnimation
 * keeps only the three points and a time. CALVILIO_BezierAnimation adds a speed, a width and
 * height for each of the three points, and either a texture or a text label. The purchase window's
 * upgrade handler fills pHero.pBezierAnimation_Group with ten CALVILIO_BezierAnimation items, each
 * with time 0 and speed 5.
 */
using UnityEngine;

public class CALVILIO_CoinAnimation  {

	public Vector3 StrtPos;
	public Vector3 IntermediatePos;
	public Vector3 TarPos;

	public float fTime;

	/// <summary>
	/// Stores the arguments as given; nothing is derived or checked.
	/// </summary>
	public CALVILIO_CoinAnimation(Vector3 strt, Vector3 centre, Vector3 end, float strTime)
	{
		StrtPos = strt;
		IntermediatePos = centre;
		TarPos = end;
		fTime = strTime;
	}
}



public class CALVILIO_BezierAnimation  {

	public Vector3 StrtPos;
	public Vector3 IntermediatePos;
	public Vector3 TarPos;
	
	public float fTime;
	public float fAnimSpd;
	public Texture pTexture;

	/// <summary>
	/// The three size pairs belong to the three points in order (start, centre, end), so an item
	/// can change size as it moves along the curve.
	/// </summary>
	public float fstrtWidth;
	public float fstrtHeight;
	public float fcenterWidth;
	public float fcenterHeight;
	public float fendWidth;
	public float fendHeight;

	
	public string textToDisplay;
	public Color textColor;
	public float fFontSize;

	/// <summary>
	/// Defaults to false and is passed as false by the upgrade handler in CALVILIO_GameView.
	/// </summary>
	public bool isSameRatio;

	/// <summary>
	/// Initializes a new instance of the <see cref="CALVILIO_BezierAnimation"/> class.
	/// </summary>
	/// <param name="strt">Strt.</param>
	/// <param name="centre">Centre.</param>
	/// <param name="end">End.</param>
	/// <param name="strTime">Starttime.</param>
	/// <param name="animSpd">Animation Speed.</param>
	/// <param name="textureToDisplay">Texture to display.</param>
	public CALVILIO_BezierAnimation(Vector3 strt, Vector3 centre, Vector3 end, float strTime, float animSpd, float strtWidth, float strtHeight,float centerWidth,float centerHeight, float endWidth, float endHeight, Texture textureToDisplay,bool sameRatio = false)
	{
		StrtPos = strt;
		IntermediatePos = centre;
		TarPos = end;
		fTime = strTime;
		fAnimSpd =  animSpd;
		fstrtWidth = strtWidth;
		fstrtHeight = strtHeight;
		fcenterWidth = centerWidth;
		fcenterHeight = centerHeight;
		fendWidth = endWidth;
		fendHeight = endHeight;
		pTexture = textureToDisplay;
		isSameRatio = sameRatio;
	}
	
	/// <summary>
	/// Text variant: it sets pTexture to null so the item carries a label, colour and font size
	/// instead of an image, and isSameRatio keeps its default of false.
	/// </summary>
	public CALVILIO_BezierAnimation(Vector3 strt, Vector3 centre, Vector3 end, float strTime, float animSpd, float strtWidth, float strtHeight,float centerWidth,float centerHeight, float endWidth, float endHeight,string text,Color textcolor, float fontsize)
	{
		StrtPos = strt;
		IntermediatePos = centre;
		TarPos = end;
		fTime = strTime;
		fAnimSpd =  animSpd;
		fstrtWidth = strtWidth;
		fstrtHeight = strtHeight;
		fcenterWidth = centerWidth;
		fcenterHeight = centerHeight;
		fendWidth = endWidth;
		fendHeight = endHeight;
		textToDisplay = text;
		textColor = textcolor;
		fFontSize = fontsize;
		pTexture = null;	
	}
}
