/*
 * Plays an eight-frame horizontal sprite strip: Start loads the texture and scales the screen
 * rectangle, Update turns elapsed time into a horizontal texture offset, and OnGUI draws the
 * single frame that offset selects.
 */
using UnityEngine;

public class spriteTesting : MonoBehaviour
{
	public static string goblin = "Images/goblin_joy_256";


	CALVILIO_Textures pCalvilio_Textures;
	int framenumber  = 1;
	int TotalFrames = 8;

	float cropX;
	float cropY;
	float cropWidth;
	float cropHeight;
	float imgX;
	float imgY;
	float imgWidth;
	float imgHeigth;

	float frameTime;

	// Use this for initialization
	void Start ()
	{
		pCalvilio_Textures =new CALVILIO_Textures();
		pCalvilio_Textures.LoadTexture(goblin);

		imgX = CALVILIO_UIcommonFunc.ScaleX(10);
		imgY=CALVILIO_UIcommonFunc.ScaleY(240);
		imgWidth = CALVILIO_UIcommonFunc.ScaleX(256);
		imgHeigth= CALVILIO_UIcommonFunc.ScaleY(256);

		cropX = 0f;
		cropY = 0;
		// Each frame is one eighth of the strip, which is 0.125 in texture coordinates.
		cropWidth = 1f/TotalFrames;
		cropHeight = 1;

		framenumber = 0;
		TotalFrames = 8;



	}
	
	// Update is called once per frame
	void Update ()
	{
		// TotalFrames / 0.5 gives 16 frames per second, so one pass through the strip takes half a
		// second.
		frameTime += TotalFrames / 0.5f * Time.deltaTime;
		framenumber= (int) Mathf.Floor(frameTime);
		if(framenumber>= TotalFrames)  
		{
			frameTime = 0;
			framenumber=0;
		}

		// For example, frame 3 gives a cropX of 3/8 = 0.375.
		cropX = framenumber / (float) TotalFrames;
		Debug.Log("rameTime: " + frameTime + " frame  " +framenumber+ " cropX: "+cropX +" cropwid: "+cropWidth);
	}

	void OnGUI()
	{
		GUI.DrawTextureWithTexCoords(new Rect(imgX, imgY, imgWidth,imgHeigth),
		                             pCalvilio_Textures.GetTexture(goblin),
		                             new Rect(cropX, cropY, cropWidth, cropHeight));

	}
}
