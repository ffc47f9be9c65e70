/*
 * Animates a sprite sheet by moving the material's texture offset across a grid of frames; Start
 * sets one frame and hides the object, then Update advances the frames.
 */
using UnityEngine;

public class Thorult : MonoBehaviour {

	public int index;
	public GameObject thorultobj;
	private float framerate;
	// Use this for initialization
	void Start () {
		framerate = 0;
		index = -1;
		SetSpriteAnimation(5, 4, 1, 19, 33);
		gameObject.SetActive(false);

	}
	
	// Update is called once per frame
	void Update () {
		framerate += Time.deltaTime;
		
		// Frames advance once each 0.035 seconds of built-up time, at most one frame per Update
		// call.
		if(framerate > 0.035f)
		{
			SetSpriteAnimation(4, 4, 0, 16, 33);
			framerate = 0;
			
		}
	
	}

	void SetSpriteAnimation(int colCount, int rowCount, int startFrame, int endFrame, int fps) 
	{
		framerate = 0;
		index++;
		// Keeps index in [startFrame, endFrame): in Update's 0..16 range, index 15 steps to 16 %
		// 16 + 0 = 0.
		index = index % (endFrame - startFrame) + startFrame;
		float sizex = 1.0f / colCount;
		float sizey = 1.0f / rowCount;
		var uvSize = new Vector2(sizex, sizey);
		var scale = new Vector2(sizex/10, sizey/10);
		var col = index % colCount;
		var row = index / colCount;
		
		// Rows count down from the top, so in a 4x4 grid frame 6 (col 2, row 1) gets offset (0.5,
		// 0.5).
		var offset = new Vector2(col * (uvSize.x) , (1.0f - uvSize.y) - row * uvSize.y);
		renderer.material.SetTextureOffset ("_MainTex", offset); 
		renderer.material.SetTextureScale ("_MainTex", scale);
		
		//Mascara, give edge for animation
		renderer.material.SetTextureOffset ("_Mask", offset); 
		renderer.material.SetTextureScale ("_Mask", uvSize);
		
		
	}

}
