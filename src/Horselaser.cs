/*
 * Plays a one-shot laser animation from a 4x7 sprite sheet, stepping one frame roughly every 0.02
 * seconds. Partway through, it awards a score once, spawns a score prefab at the big alien and
 * restarts that alien's tremevida flags. It destroys itself when the last frame is reached. An
 * object tagged "laseroriginal" is never animated or destroyed.
 */
using UnityEngine;

public class Horselaser : MonoBehaviour {
	private float framerate;
	private GameObject Hitboxscript;
	public Hitboxdetection Hitboxdetection;
	private GameObject Alienbigtreme;
	private GameObject Alienmovement;
	private int index;
	private bool addpoint;
	private GameObject Alienscript;
	
	// Use this for initialization
	void Start () {
		addpoint = true;
		// Starts at -1 so the first SetSpriteAnimation call advances it to 0 and wraps it to frame
		// 1.
		index = -1;
		framerate = 0;
		SetSpriteAnimation(4, 7, 1, 28, 33);
	}
	
	// Update is called once per frame
	void Update () {
		if(gameObject.tag != "laseroriginal")
		{
			framerate += Time.deltaTime;
			if (framerate > 0.02f)
			{
				SetSpriteAnimation(4, 7, 1, 28, 33);
				framerate = 0;
			}		
			// addpoint makes this run once, on the first frame past 12.
			if(index > 12 && addpoint == true)
			{
				this.Hitboxdetection.Addscore();
				Alienscript = GameObject.Find("Alienbigman");
				Alienbigtreme Alienbigtremescript = (Alienbigtreme)Alienscript.GetComponent(typeof(Alienbigtreme));
				Alienmovement Alienmovementscript = (Alienmovement)Alienscript.GetComponent (typeof(Alienmovement));
				Instantiate(Alienmovementscript.pontuacaoprefab,Alienbigtremescript.alienbig,Quaternion.Euler(0,180,0));
				Alienbigtremescript.starttremevida = false;
				Alienbigtremescript.tremevidaesquerda = false;
				Alienbigtremescript.tremevidadireita = true;
				// Clearing starttremevida before setting it true again restarts it even if it was
				// already true.
				Alienbigtremescript.starttremevida = true;
				addpoint = false;
			}		
			// index wraps within 1..27, so this fires on frame 27.
			if(index > 26)
			{
				Destroy(gameObject);
			}
		}
	}
	
	private void SetSpriteAnimation(int colCount, int rowCount, int startFrame, int endFrame, int fps)
	{
		framerate = 0;
		index++;
		
		// With startFrame 1 and endFrame 28 the index cycles 1..27, e.g. 27 % 27 + 1 = 1.
		index = index % (endFrame - startFrame) + startFrame;
 
		float sizeX = 1f / colCount;
    	float sizeY = 1f / rowCount;
    	var size = new Vector2(sizeX,sizeY);
		var scale = new Vector2(sizeX/10,sizeY/10);
    
    	int u = index % colCount;
    	int v = index / colCount;

    	float offsetX = u * size.x;
    	// Rows count down from the top of the texture: index 5 gives u=1, v=1, so the offset is
    	// (0.25, 5/7).
    	float offsetY = (1.0f - size.y) - v * size.y;
    	var offset = new Vector2(offsetX, offsetY);
 
    	renderer.material.SetTextureOffset ("_MainTex",offset);
		renderer.material.SetTextureScale ("_MainTex", scale);

	}

}
