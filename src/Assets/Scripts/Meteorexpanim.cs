using UnityEngine;

public class Meteorexpanim : MonoBehaviour {


	private float framerate;

	private int index;
	// Use this for initialization
	void Start () {
		// Start shows frame 0, then index is reset to -1, so the first timed step shows frame 0
		// again.
		SetSpriteAnimation(4, 3, 0, 12, 33);
		framerate = 0f;
		index = -1;
	
	}
	
	// Update is called once per frame
	void Update () {
		framerate+= Time.deltaTime;
		if(framerate> 0.01f)
		{
			SetSpriteAnimation(4, 3, 0, 12, 33);
			framerate = 0f;
		}
		// Frames 0 to 11 are shown once; the object goes right after frame 11.
		if(index > 10)
		{
			Destroy(gameObject);

		}
	}

	void SetSpriteAnimation(int colCount, int rowCount, int startFrame, int endFrame, int fps){

		framerate = 0f;
		// Calculate index
		index++;
		index = index % (endFrame-startFrame) + startFrame;

		// Size of every tile
		float sizeX = 1.0f / colCount;
		float sizeY = 1.0f / rowCount;
		Vector2 size =  new Vector2(sizeX,sizeY);

		//split into horizontal and vertical index
		var uIndex = index % colCount;
		var vIndex = index / colCount;
		
		// build offset
		// v coordinate is the bottom of the image in opengl so we need to invert.  
		float offsetX = uIndex * size.x;
		// Rows count from the top. Example with a 4x3 grid and index 5: u 1, v 1, offset (0.25,
		// 0.333).
		float offsetY = (1.0f - size.y ) - vIndex * size.y ;
		Vector2 offset = new Vector2(offsetX,offsetY);
		
		renderer.material.SetTextureOffset ("_MainTex", offset);
		renderer.material.SetTextureScale  ("_MainTex", size);


	}
}
