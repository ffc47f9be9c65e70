using UnityEngine;

public class Corvo : MonoBehaviour {
    public Alienmovement Alienmovement;
    public LindomarMovement LindomarMovement;
    public Hitboxdetection Hitboxdetection;
    int index;

    Vector3 corvo;
    float frame;

    // Use this for initialization
    void Start ()
    {
        corvo = gameObject.transform.position;
        index = 0;
        frame = 0f;
    }

    void OnTriggerEnter(Collider target)
    {
        // The Corvooriginal-tagged instance neither moves nor kills. Only copies act.
        if (gameObject.tag != "Corvooriginal") { 
            if (target.gameObject.tag == "Alien") {
                Alienmovement.Mataralien(target.gameObject, true);
                LindomarMovement.score += 100f;
                Hitboxdetection.powerup = true;
                // 26 is a full meter. Adding 1 only below 26 cannot overshoot.
                if (Hitboxdetection.powerup && Hitboxdetection.energy != 26) {Hitboxdetection.energy += 1;}
            }
            if (target.gameObject.tag == "Alienbig") {
                Alienmovement.Mataralien(gameObject, true);
                LindomarMovement.score += 200f;
                Hitboxdetection.powerup = true;
                // Adds 2 and then clamps, so from 25 it lands on 26, not 27.
                if (Hitboxdetection.powerup && Hitboxdetection.energy != 26) {Hitboxdetection.energy += 2;
                    if (Hitboxdetection.energy > 26) {Hitboxdetection.energy = 26;}}
            }
        }
    }


    // Update is called once per frame
    void FixedUpdate () {
        // Runs in FixedUpdate, so x advances 2.5 per fixed step whatever the frame rate. The crow
        // is destroyed once x passes -17.
        if (LindomarMovement.pause == false && gameObject.tag != "Corvooriginal") { 
            frame += Time.deltaTime;
            corvo.x += 2.5f;
            if (corvo.x > -17){
            Destroy (gameObject);
            }
            if (frame > 0.037f){
            SetSpriteAnimation(6,3,1,17,33);
            frame = 0f;
            }
        
            gameObject.transform.position = corvo;
        }
    }
    
    /// <summary>
    /// Cycles index 1..16 on a 6x3 sheet. Index 7 gives column 1, row 1, offset (1/6, 1/3).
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
