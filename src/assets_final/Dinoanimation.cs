using UnityEngine;

public class Dinoanimation : MonoBehaviour {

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
        frame = 0f;
        coletavelsubir = false;
        coletaveldescer = true;
        alienspeed = 8;
	}

         

    void OnTriggerStay(Collider target)
    {
        if (target.gameObject.tag == "Alien") {
        LindomarMovement.lindomarsprite.audio.PlayOneShot(Hitboxdetection.socoimpact); 
        Hitboxdetection.Mataralien(target.gameObject);
        }
    }

	// Update is called once per frame
	void Update () {

        // Follows lindomar on x and y every frame. Only z gets its own offset.
        dino.x = LindomarMovement.lindomar.x;
        dino.y = LindomarMovement.lindomar.y;
        frame += Time.deltaTime;
        if (frame > 0.037f){
            SetSpriteAnimation(2,4,0,8,33);
            frame = 0f;
        }

	// alienspeed swings between -8 and 8 in steps of 2, so z bobs around lindomar.z + 6. At a
	// deltaTime of 0.02 the offset spans ±0.64.
	dino.z = LindomarMovement.lindomar.z + 6 + (alienspeed * 4 * Time.deltaTime);

		if (coletaveldescer) {
			// The exact != tests work because the value starts at 8 and only moves by whole steps
			// of 2.
			if (alienspeed != -8) {
				alienspeed -= 2;
			} else {
				coletavelsubir = true;
				coletaveldescer = false;
			}
		}
		if (coletavelsubir) {
			if (alienspeed != 8) {
				alienspeed += 2;
			} else {
				coletaveldescer = true;
				coletavelsubir = false;
			}
		}

        gameObject.transform.position = dino;
	}

    /// <summary>
    /// Steps through frames startFrame..endFrame-1 of a colCount x rowCount sheet. With (2,4,0,8),
    /// index 3 gives column 1, row 1, offset (0.5, 0.5).
    /// </summary>
    void SetSpriteAnimation(int colCount,int rowCount,int startFrame,int endFrame,int fps)
    {
        //Update the frame index
        index++;
        //Loop back if necessary and reset the frame index
        index = index%(endFrame-startFrame)+startFrame;
        //Calculate index
        //Size of every tile
	float sizeX = 1.0f / colCount;
	float sizeY = 1.0f / rowCount;
	Vector2 size = new Vector2(sizeX,sizeY);
        //split into horizontal and vertical index
	int uIndex = index % colCount;
	int vIndex = index / colCount;
	//build offset
	//v coordinate is the bottom of the image in opengl so we need to invert.
	float offsetX = uIndex * size.x;
	float offsetY = 1.0f - size.y - vIndex * size.y;
	Vector2 offset = new Vector2 (offsetX, offsetY);
        renderer.material.SetTextureOffset("_MainTex", offset);
        renderer.material.SetTextureScale("_MainTex", size);
        renderer.material.SetTextureOffset("_Mask", offset);
        renderer.material.SetTextureScale("_Mask", size);
    }
}
