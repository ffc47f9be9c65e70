using UnityEngine;

public class thorultexplosion : MonoBehaviour {
private Color color;
private float i;
private int index;
private float framerate;
	// Use this for initialization
	void Start () {
		index = -1;
		framerate = 0;
		SetSpriteAnimation (2, 5, 1, 10, 33);
				
	}
	
	// Update is called once per frame
	void Update () {
			// i starts at 0 and only decreases, so the target alpha never rises and the fade ends
			// in Destroy.
			if (gameObject.renderer.material.color.a > 0) {
					color = gameObject.renderer.material.color;
					color.a = i;
					i = i - 0.8f;
					gameObject.renderer.material.color = Color.Lerp (gameObject.renderer.material.color, color, Time.deltaTime / 2);
			} else {
					Destroy (gameObject);
			}
		framerate = framerate + Time.deltaTime;
		
		// The frame advances about every 0.035 seconds, whatever the frame rate.
		if(framerate > 0.035f)
		{
			SetSpriteAnimation (2, 5, 1, 10, 33);
			framerate = 0;
		}


}

	private void SetSpriteAnimation(int colCount, int rowCount, int startFrame, int endFrame, int fps)
	{
		framerate = 0f;
				index++;
				// With frames 1 to 10 this cycles 1 to 9. The first call turns -1 into 1.
				index = index % (endFrame - startFrame) + startFrame;

				// Size of every tile
				Vector2 size = new Vector2 (1.0f / colCount, 1.0f / rowCount);
				Vector2 scale = new Vector2 (1.0f / colCount / 10, 1.0f / rowCount / 10);
		
				// split into horizontal and vertical index
				int uIndex = index % colCount;
				int vIndex = index / colCount;
		
				// build offset
				// v coordinate is the bottom of the image in opengl so we need to invert.
				float offsetx = uIndex * size.x;
				// Index 3 on a 2 by 5 sheet gives uIndex 1 and vIndex 1, so the offset is (0.5,
				// 0.6).
				float offsety = 1.0f - size.y - vIndex * size.y;
				Vector2 offset = new Vector2 (offsetx, offsety);
		
				renderer.material.SetTextureOffset ("_MainTex", offset);
				renderer.material.SetTextureScale ("_MainTex", scale);
				renderer.material.SetTextureOffset ("_Mask", offset);
				renderer.material.SetTextureScale ("_Mask", scale);

		}
}
