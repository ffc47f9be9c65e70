/*
 * Plays a one-shot death animation from a sprite sheet and then destroys the object. Start chooses
 * the sheet and grid from the object's name or tag and shows cell 0. Update advances at most one
 * cell per 0.037 s through SetSpriteAnimation and removes the object when the cell index reaches
 * 14. Colour and _Mask always share the same offset and scale.
 */
using UnityEngine;

public class Alienmorte : MonoBehaviour
{
	/// <summary>
	/// alienmorte and alpha share indices: 0 for alienmortezero, 1 for alienmorteum, 2 for the
	/// Alienbig tag, with each colour sheet's mask going to _Mask.
	/// </summary>
	public Texture2D[] alienmorte;
	public Texture2D[] alpha;
	private float frame;
	private int index;

	// Use this for initialization
	void Start ()
	{


		// Start runs before the first frame, after Alienmovement.Mataralien has renamed and
		// retagged the clone, so these checks see the final name.
		if (gameObject.name == "alienmortezero") {

			gameObject.renderer.material.mainTexture = alienmorte [0];
			renderer.material.SetTexture ("_Mask", alpha [0]);

			index = 0;
			frame = 0;

			float spriteWidth = 1f / 7;
			float spriteHeight = 1f / 2;
			Vector2 spriteSize = new Vector2 (spriteWidth, spriteHeight);

			int uIndex = index % 7;
			int vIndex = index / 7;
			float spriteX = uIndex * spriteSize.x;
			float spriteY = 1f - spriteSize.y - vIndex * spriteSize.y;
			Vector2 spriteOffset = new Vector2 (spriteX, spriteY);
			renderer.material.SetTextureOffset ("_MainTex", spriteOffset);
			renderer.material.SetTextureScale ("_MainTex", spriteSize);

			renderer.material.SetTextureOffset ("_Mask", spriteOffset);
			renderer.material.SetTextureScale ("_Mask", spriteSize);
		}
		if (gameObject.tag == "Alienbig") {
						gameObject.renderer.material.mainTexture = alienmorte [2];
						renderer.material.SetTexture ("_Mask", alpha [2]);

						index = 0;
						frame = 0;

						float spriteWidth = 1f / 7;
						float spriteHeight = 1f / 2;
			Vector2 spriteSize = new Vector2 (spriteWidth, spriteHeight);

						int uIndex = index % 7;
						int vIndex = index / 7;
						float spriteX = uIndex * spriteSize.x;
						float spriteY = 1f - spriteSize.y - vIndex * spriteSize.y;
						Vector2 spriteOffset = new Vector2 (spriteX, spriteY);
						renderer.material.SetTextureOffset ("_MainTex", spriteOffset);
						renderer.material.SetTextureScale ("_MainTex", spriteSize);
						
						renderer.material.SetTextureOffset ("_Mask", spriteOffset);
						renderer.material.SetTextureScale ("_Mask", spriteSize);
				}
		if (gameObject.name == "alienmorteum") {
			gameObject.renderer.material.mainTexture = alienmorte [1];
			renderer.material.SetTexture ("_Mask", alpha [1]);

			gameObject.transform.localScale = new Vector3 (38, 44, 1);

			index = 0;
			frame = 0;
			
			float spriteWidth = 1f / 5;
			float spriteHeight = 1f / 3;
			Vector2 spriteSize = new Vector2 (spriteWidth, spriteHeight);
			
			int uIndex = index % 5;
			int vIndex = index / 5;
			float spriteX = uIndex * spriteSize.x;
			float spriteY = 1f - spriteSize.y - vIndex * spriteSize.y;
			Vector2 spriteOffset = new Vector2 (spriteX, spriteY);
			renderer.material.SetTextureOffset ("_MainTex", spriteOffset);
			renderer.material.SetTextureScale ("_MainTex", spriteSize);
			
			renderer.material.SetTextureOffset ("_Mask", spriteOffset);
			renderer.material.SetTextureScale ("_Mask", spriteSize);
		}
	}

	// Update is called once per frame
	void Update ()
	{
		frame += Time.deltaTime;
		// A step is taken once more than 0.037 s has built up; the leftover time is dropped when
		// frame resets.
		if (frame > 0.037f) {

						if (gameObject.name == "alienmortezero" || gameObject.tag == "Alienbig") {
			SetSpriteAnimation (7, 2, 1, 15, 33);
						}
						if (gameObject.name == "alienmorteum") {

			SetSpriteAnimation (5, 3, 1, 15, 33);
						}
			frame = 0;
		}

		// From 0 the index moves by two per step, so it reaches 14 after seven steps, roughly a
		// quarter second. An object matching none of the three names or tags never advances and is
		// not removed here.
		if (index == 14) {
						Destroy (gameObject);
				}
	}

	/// <summary>
	/// index++ and + startFrame both add one, so the index climbs by two: with startFrame 1 and
	/// endFrame 15, 0 becomes 1 % 14 + 1 = 2 and 12 becomes 13 % 14 + 1 = 14. Rows count from the
	/// top, so cell 0 of a 7 by 2 sheet sits at offset (0, 0.5).
	/// </summary>
	void SetSpriteAnimation(int colCount ,int rowCount ,int startFrame ,int endFrame ,int fps){

		index ++;
		index = index%(endFrame-startFrame) + startFrame;
	 

		float spriteWidth = 1f/colCount;
		float spriteHeight = 1f/rowCount;
		Vector2 spriteSize = new Vector2(spriteWidth,spriteHeight);
	 
		int uIndex = index%colCount;
		int vIndex = index/colCount;
		float spriteX = uIndex*spriteSize.x;
		float spriteY = 1f-spriteSize.y-vIndex*spriteSize.y;
		Vector2 spriteOffset = new Vector2(spriteX,spriteY);
		renderer.material.SetTextureOffset("_MainTex",spriteOffset);
		renderer.material.SetTextureScale("_MainTex",spriteSize);

		renderer.material.SetTextureOffset("_Mask",spriteOffset);
		renderer.material.SetTextureScale("_Mask",spriteSize);

	}
}
