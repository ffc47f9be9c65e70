using UnityEngine;

public class AnimatedTextureUV : MonoBehaviour
{
	// rows and columns of the sprite map
	public  int colCount =  4;
	public  int rowCount =  4;
	 	
	 // rows and columns offset within the sprite map
	public  int rowNumber =  0;
	public  int colNumber =  0;
	
	public int totalCells = 4;
	public int fps = 10;
	
	private Vector2 offset;
	
	void Update(){
		SetSpriteAnimation(colCount,rowCount,rowNumber,colNumber,totalCells,fps);

	}
	void SetSpriteAnimation(int colCount ,int rowCount ,int rowNumber ,int colNumber ,int totalCells ,int fps){
			// The index comes from Time.time, so instances with equal fps stay in step. totalCells
			// must be above 0.
			int index  = (int) (Time.time*fps);
		index = index % totalCells;

		float spriteWidth = 1f/colCount;
		float spriteHeight = 1f/rowCount;
		Vector2 spriteSize = new Vector2(spriteWidth,spriteHeight);

		// split into horizontal and vertical index
		int uIndex = index%colCount;
		int vIndex = index/colCount;

		// build offset
		// v coordinate is the bottom of the image in opengl so we need to invert.
		float spriteX = (uIndex + colNumber)*spriteSize.x;
		// With the defaults (4x4, fps 10), at 0.25 s index 2 gives offset (0.5, 0.75).
		float spriteY = 1f-spriteSize.y-(vIndex  + rowNumber)*spriteSize.y;
		Vector2 spriteOffset = new Vector2(spriteX,spriteY);

		renderer.material.SetTextureOffset("_MainTex",spriteOffset);
		renderer.material.SetTextureScale("_MainTex",spriteSize);
	}




}
