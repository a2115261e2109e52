/*
 * Draws a progress bar as a container texture with a filler texture over it, cropping the filler
 * in both screen size and texture coordinates to the current progress. The constructor or
 * setDimensions stores the filler's full rect as the Initial_ values, and each draw call
 * recomputes the visible part from them. A resize therefore only needs setDimensions before the
 * next draw, which uses GUI calls and belongs inside OnGUI.
 */
using UnityEngine;

public class CALVILIO_PrograssBar 
{
	private float containerX,containerY, containerWidth, containerHeight;
	private float fillerX,fillerY, fillerCurWidth, fillerCurHeight;
	/// <summary>
	/// The full filler rect. Crops are always taken from these values, never from the
	/// already-cropped ones.
	/// </summary>
	private float Initial_fillerWidth, Initial_fillerX,Initial_fillerHeight,Initial_fillerY;
	private Texture containerTexture;
	private Texture fillerTexture;
	private bool isLeftToRight;
	/// <summary>
	/// 1 fills left to right, 2 right to left and 3 bottom to top. Any other value leaves the
	/// filler at its stored size.
	/// </summary>
	private int fill_dir;
    private float curPrograssVal, totPrograssVal;
	/// <summary>
	/// Fractions of the texture shown, in 0..1. Each direction updates only its own axis, and the
	/// values persist between draws.
	/// </summary>
	private float ratio, ImgCropX=0f, ImgCropY=0f, ImgCropWidth = 1f, ImgCropHeight = 1f;
	private float minPrograssValue=0f; 
	private float maxPrograssValue=1f; 
	/// <summary>
	/// The texture-coordinate rect used for both textures. The filler's coordinates are a sub-rect
	/// of it scaled by the crop fractions.
	/// </summary>
	private Rect mirroredRect;
	
	public CALVILIO_PrograssBar (Texture containerTex, Rect containerDimension, 
	Texture fillerTex, Rect fillerDimension, int direction, 
	float curPercent_0_to_1, float totPercent_0_to_1, 
	Rect mirrorRect)
	{
		containerTexture = containerTex;
		containerX = containerDimension.x;
		containerY = containerDimension.y;
		containerWidth = containerDimension.width;
		containerHeight = containerDimension.height;
		
		fillerTexture = fillerTex;
		fillerX = fillerDimension.x;
		fillerY = fillerDimension.y;
		fillerCurWidth = fillerDimension.width;
		fillerCurHeight = fillerDimension.height;
		
		Initial_fillerX = fillerDimension.x;
		Initial_fillerWidth = fillerDimension.width;
		Initial_fillerY = fillerDimension.y;
		Initial_fillerHeight = fillerDimension.height;
		
		fill_dir = direction;
		// Overwritten by the first draw before it is used.
		curPrograssVal = curPercent_0_to_1;
        totPrograssVal = totPercent_0_to_1;
		mirroredRect = mirrorRect;
	}
	
 
	public void draw(float curPrograss)
	{
		curPrograssVal = curPrograss;
        // Input is clamped to 0..1 before dividing by the total, which must be non-zero.
        if(curPrograssVal < minPrograssValue){ curPrograssVal = minPrograssValue;}
		if(curPrograssVal > maxPrograssValue){ curPrograssVal = maxPrograssValue;}
		
   		 ratio = curPrograssVal / totPrograssVal;
		
		// fill left to right
		if(fill_dir == 1)
        { 
			ImgCropWidth = ratio;
            fillerCurWidth = ratio * Initial_fillerWidth;
        }else if(fill_dir == 2) // right to left
		{ 
			// Example: ratio 0.5, Initial_fillerX 100 and width 200 give a width of 100 at x 200.
			// The filled part stays against the right edge and shows the right half of the
			// texture.
			ImgCropWidth = ratio;
			fillerCurWidth = ratio * Initial_fillerWidth;
			ImgCropX = (1f - ratio);
			fillerX = Initial_fillerX + (Initial_fillerWidth * ImgCropX);
		}else if(fill_dir == 3) // bottom to top
		{
			ImgCropHeight = ratio;
			fillerCurHeight = ratio * Initial_fillerHeight;
			
			// The rect moves down by the empty share, so the bar grows upward from the bottom
			// edge. Because ImgCropY + ImgCropHeight is 1, the texture's v offset below stays at
			// mirroredRect.y, and the bottom part of the texture is shown, since GUI texture
			// coordinates start at the bottom.
			ImgCropY = (1f - ratio);
			fillerY = Initial_fillerY + (Initial_fillerHeight * ImgCropY);
		}
		
		// Vertical or Horizontal mirror rectangle
		GUI.DrawTextureWithTexCoords(new Rect(containerX, containerY, containerWidth, containerHeight),containerTexture, mirroredRect);
		  
        // Horizontal or Vertical mirror rectangle
		GUI.DrawTextureWithTexCoords(new Rect(fillerX, fillerY, fillerCurWidth, fillerCurHeight), fillerTexture,
					 new Rect(mirroredRect.x + (ImgCropX * mirroredRect.width), 
								mirroredRect.y + ((1f - ImgCropY - ImgCropHeight) * mirroredRect.height), 
				ImgCropWidth * mirroredRect.width, ImgCropHeight * mirroredRect.height)); 
		
	}
	
	
	public Rect getFillerdimensions()
	{
		return  new Rect(fillerX, fillerY, fillerCurWidth, fillerCurHeight);
	}
	
	public Rect getContainerDimensions()
	{
		return  new Rect(containerX, containerY, containerWidth, containerHeight);
	}
	
	/// <summary>
	/// Sets the current filler size and the Initial_ values, so the next draw call recomputes the
	/// size from these dimensions.
	/// </summary>
	public void setDimensions(Rect containerDimension, Rect fillerDimension)
	{ 
		containerX = containerDimension.x;
		containerY = containerDimension.y;
		containerWidth = containerDimension.width;
		containerHeight = containerDimension.height;
		
		fillerX = fillerDimension.x;
		fillerY = fillerDimension.y;
		fillerCurWidth = fillerDimension.width;
		fillerCurHeight = fillerDimension.height;
		
		Initial_fillerX = fillerDimension.x;
		Initial_fillerWidth = fillerDimension.width;
		Initial_fillerY = fillerDimension.y;
		Initial_fillerHeight = fillerDimension.height;
	}
}
