/*
 * Plays a sprite-sheet animation with IMGUI: draw advances a frame clock by elapsed time and shows
 * the current cell of the grid at a fixed screen rectangle. It must be called inside an OnGUI pass
 * each frame.
 */
using UnityEngine;

public class CALVILIO_Sprites
{
	private float cropX;
	private float cropY;
	private float cropWidth;
	private float cropHeight;

	private float imgX;
	private float imgY;
	private float imgWidth;
	private float imgHeigth;

	private int framenumber;
	private int TotalFrames;
	private float frameTime;

	private Texture pSpriteImg;
	private float fTotAnimTime;
	private bool bShowAnim;

	private int nColumnCount;
	private int nRowCount;

	public CALVILIO_Sprites(Texture Img, int TotFrameCnt, float animationTime, int rowCount, int columnCount, Rect imageDimension)
	{
		pSpriteImg = Img;
		TotalFrames = TotFrameCnt;
		nColumnCount = columnCount;
		nRowCount = rowCount;
		fTotAnimTime = animationTime;
		imgX = imageDimension.x;
		imgY = imageDimension.y;
		imgWidth = imageDimension.width;
		imgHeigth = imageDimension.height;
		framenumber = 0;

		cropWidth = 1f / (float)columnCount;
		cropHeight = 1f / (float)rowCount;
		cropX = 0f;
		// Texture coordinates start at the bottom, so the top-left cell begins at 1 − cellHeight.
		cropY = 1f - cropHeight;
		bShowAnim = true;
	}

	public void draw()
	{
		if (bShowAnim)
		{
			// The frame rate is TotalFrames / animationTime. For example, 10 frames over 2 s
			// advances 5 frames per second.
			frameTime += (float)TotalFrames / fTotAnimTime * Time.deltaTime;
			framenumber = (int)Mathf.Floor(frameTime);
			// The animation wraps back to frame 0 once the frame count reaches TotalFrames.
			if (framenumber >= TotalFrames)
			{
				frameTime = 0f;
				framenumber = 0;
				cropWidth = 1f / (float)nColumnCount;
				cropHeight = 1f / (float)nRowCount;
				cropX = 0f;
				cropY = 1f - cropHeight;
			}
			cropX = cropWidth * (float)(framenumber % nColumnCount);
			// Integer division gives the row. Example: 4 columns, 2 rows, frame 5 gives column 1
			// (cropX 0.25) and row 1 (cropY = 1 − 0.5 − 0.5 = 0).
			cropY = framenumber / nColumnCount;
			cropY = cropY / (float)nRowCount;
			cropY = 1f - cropY;
			cropY -= cropHeight;
			GUI.DrawTextureWithTexCoords(new Rect(imgX, imgY, imgWidth, imgHeigth), pSpriteImg, new Rect(cropX, cropY, cropWidth, cropHeight));
		}
	}

	public int getFramNumber()
	{
		return framenumber;
	}

	public void setStop(bool flag)
	{
		// false stops both drawing and the frame clock; true resumes them.
		bShowAnim = flag;
	}

	public Rect getDimension()
	{
		return new Rect(imgX, imgY, imgWidth, imgHeigth);
	}
}
