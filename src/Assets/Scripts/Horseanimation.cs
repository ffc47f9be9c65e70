/*
 * Keeps a sprite on the player, showing a 3x5 sheet one frame every 0.037 seconds. Its z bobs as
 * alienspeed swings between 8 and -8 by one each frame. Contacts with Alien-tagged objects play
 * the punch sound and kill through Hitboxdetection.Mataralien, so scoring and energy follow the
 * punch path.
 */
using UnityEngine;

public class Horseanimation : MonoBehaviour {

	int index;
	float frame;
	bool coletavelsubir;
	bool coletaveldescer;
	public Hitboxdetection Hitboxdetection;
	float alienspeed;
	public GameObject dinoobject;
	public LindomarMovement LindomarMovement;
	Vector3 dino;

	// Use this for initialization
	void Start () {
		index = 0;
		frame = 0;
		coletavelsubir = false;
		coletaveldescer = true;
		alienspeed = 8;
	}

	void OnTriggerStay(Collider target) {
		if (target.gameObject.tag == "Alien") { //sinistra
			LindomarMovement.lindomarsprite.audio.PlayOneShot (Hitboxdetection.socoimpact);
			Hitboxdetection.Mataralien (target.gameObject);
		}
	}

	// Update is called once per frame
	void Update () {
		dino.x = LindomarMovement.lindomar.x;
		dino.y = LindomarMovement.lindomar.y;
		frame = frame + Time.deltaTime;
		if (frame > 0.037f) {
			SetSpriteAnimation (3, 5, 0, 15, 33);
			frame = 0;
		}
		// The offset is 6 plus alienspeed * 4 scaled by frame time; at 60 fps with alienspeed 8,
		// that adds about 0.53.
		dino.z = LindomarMovement.lindomar.z + 6 + (alienspeed * 4) * Time.deltaTime;
		if (coletaveldescer) {
			if (alienspeed != -8) {
				alienspeed = alienspeed - 1;
			} else {
				coletavelsubir = true;
				coletaveldescer = false;
			}
		}

		if (coletavelsubir) {
			if (alienspeed != 8) {
				alienspeed = alienspeed + 1;
			} else {
				coletaveldescer = true;
				coletavelsubir = false;
			}
		}

		gameObject.transform.position = dino;
	}

	void SetSpriteAnimation(int colCount, int rowCount, int startFrame, int endFrame, int fps)
	{	
		index++;
		// With start 0 and end 15, index runs 1 to 14 and then wraps to 0. Frame 14 is column 2,
		// row 4, so its offsetY is 1 - 0.2 - 0.8 = 0.
		index = index % (endFrame - startFrame) + startFrame;
		float sizeX = 1.0f / colCount;
		float sizeY = 1.0f / rowCount;
		Vector2 size = new Vector2(sizeX, sizeY);
		int uIndex = index % colCount;
		int vIndex = index / colCount;
		float offsetX = (uIndex) * size.x;
		float offsetY = (1.0f - size.y) - (vIndex) * size.y;
		Vector2 offset = new Vector2(offsetX, offsetY);
		renderer.material.SetTextureOffset ("_MainTex", offset);
		renderer.material.SetTextureScale ("_MainTex", size);
	}
}
