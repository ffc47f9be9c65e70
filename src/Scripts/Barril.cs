/*
 * Once the tutorial has ended, rolls a barrel right along a fixed y and z at 100 units per second
 * while the player script's timer is 5 or less, cycling three sheet cells. It deactivates itself
 * after that.
 */
using UnityEngine;

public class Barril : MonoBehaviour
{
	public LindomarMovement LindomarMovement;
	public Tutorialscript tutorialscript;
	private Vector3 barrilvec;
	private int i;
	private int index;
	private float timer;
	private float framerate;
	
	// Use this for initialization
	public void Start ()
	{	

		gameObject.active = true;
		framerate = 0.03f;
		index = -1;
		timer = 0f;
		i = 0;
		barrilvec.x = -180;
		barrilvec.y = -694;
		barrilvec.z = -860;
	}

	void Update ()
	{

		if (tutorialscript.end) {

						// The first frame with timer above 5 deactivates the object, which stops
						// its Update.
						if (LindomarMovement.timer <= 5) {
								framerate += Time.deltaTime;
								barrilvec.x += 100 * Time.deltaTime;

								if (LindomarMovement.timer <= 5 && !LindomarMovement.pause && framerate > 0.03f) {
										// With this wrap and SetSpriteAnimation, index cycles
										// through cells 1, 3, 2: -1 gives 0 % 3 + 1 = 1, then 1
										// gives 3, then 3 wraps to 0 and gives 2, and 2 gives 1.
										if (index >= 3)
												index = 0;
										SetSpriteAnimation (4, 1, 1, 4, 33);
										framerate = 0;

								}

						} else {
								gameObject.active = false;
						}

						gameObject.transform.position = barrilvec;
				}



	}

	void SetSpriteAnimation (int colCount, int rowCount, int startFrame, int endFrame, int fps)
	{
		
		index++;
		index = index % (endFrame - startFrame) + startFrame;
		
		
		float spriteWidth = 1f / colCount;
		float spriteHeight = 1f / rowCount;
		Vector2 spriteSize = new Vector2 (spriteWidth, spriteHeight);
		// The texture scale is a tenth of a cell, so only that fraction is sampled, while the
		// offset still steps by whole cells.
		Vector2 scale = new Vector2 (spriteWidth/10, spriteHeight/10);
		int uIndex = index % colCount;
		int vIndex = index / colCount;
		float spriteX = uIndex * spriteSize.x;
		float spriteY = 1f - spriteSize.y - vIndex * spriteSize.y;
		Vector2 spriteOffset = new Vector2 (spriteX, spriteY);
		renderer.material.SetTextureOffset ("_MainTex", spriteOffset);
		renderer.material.SetTextureScale ("_MainTex", scale);

		renderer.material.SetTextureOffset ("_Mask", spriteOffset);
		renderer.material.SetTextureScale ("_Mask", scale);
	}



}
