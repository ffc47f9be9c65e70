/*
 * Drives one alien. Start gives it a look and a name, and Update moves and animates it each frame
 * that isn't paused. Mataralien can be called from other scripts on any alien; it spawns the
 * matching death effect and score popup, then destroys the alien. Normal aliens scroll left with
 * the game speed and bob in z, and leaving the play area breaks the player's combo.
 */
using UnityEngine;

public class Alienmovement : MonoBehaviour
{
	public LindomarMovement LindomarMovement;
	public Hitboxdetection Hitboxdetection;
	public GameObject Alienmorteprefab;
	public GameObject pontuacaoprefab;
	public AudioClip goomba;
	/// <summary>
	/// alientexture and alpha share indices: 0 and 1 are the two random looks of a normal alien, 2
	/// the Alienbig sheet.
	/// </summary>
	public Texture2D[] alientexture;
	public Texture2D[] alpha;
	private float alienspeed;
	private bool coletavelsubir;
	private bool coletaveldescer;
	private int index;
	public int randomtex;
	private Vector3 alien;

	// Use this for initialization
	void Start ()
	{
		alien.x = 500;
		coletavelsubir = false;
		coletaveldescer = true;
		alienspeed = 8;
		// Each alien starts at the player script's spawn vector as it stands when Start runs, not
		// at its own transform.
		alien = LindomarMovement.alienspawnpointvector;
		randomtex = Random.Range (0, 2);

		if (gameObject.tag != "OAlienoriginal" && gameObject.tag != "Alienbig") {

			if (randomtex == 0) {
				renderer.material.mainTexture = alientexture [0];
				renderer.material.SetTexture ("_Mask", alpha [0]);
				SetSpriteAnimation (5, 3, 0, 0, 15, 30);
				// Mataralien later matches this name to pick the death animation.
				gameObject.name = "alienzero"; 
			}
			
			if (randomtex == 1) {
				renderer.material.mainTexture = alientexture [1];
				renderer.material.SetTexture ("_Mask", alpha [1]);
				SetSpriteAnimation (4, 4, 0, 0, 15, 30);
				gameObject.name = "alienum"; 

				gameObject.transform.localScale = new Vector3 (20, 18, 1);

				gameObject.GetComponent<BoxCollider>().size = new Vector3(0.25f, 1f, 50);


			}

				} 

		if (gameObject.tag == "Alienbig") {

						renderer.material.mainTexture = alientexture [2];
						renderer.material.SetTexture ("_Mask", alpha [2]);
						SetSpriteAnimation (5, 3, 0, 0, 15, 30);



			gameObject.GetComponent<BoxCollider>().size = new Vector3(0.2f, 1f, 37);
				}
   
						

	}

	/// <summary>
	/// The target may be any alien, not this one. Alienbig is matched by tag and the others by the
	/// names given in Start; Alienmorte's Start reads the clone's name or tag to choose its sheet.
	/// The alienum clone sits 1.5 further in z.
	/// </summary>
	public void Mataralien (GameObject target, bool showpoints)
	{
		if (showpoints) {
			Instantiate (pontuacaoprefab, target.transform.position, Quaternion.Euler(0,180,0));
				}

		if (target.tag == "Alienbig") {
						GameObject AlienMorte = (GameObject)Instantiate (Alienmorteprefab, target.transform.position, target.transform.rotation);
						AlienMorte.transform.localScale = new Vector3(140,166.4f,1);
						AlienMorte.name = "alienmortebig";
						AlienMorte.tag = "Alienbig";
		

				}

		if (target.name == "alienzero") {
						GameObject AlienMorte = (GameObject)Instantiate (Alienmorteprefab, target.transform.position, target.transform.rotation);
						AlienMorte.name = "alienmortezero";
				}

		if (target.name == "alienum") {
						GameObject AlienMorte = (GameObject)Instantiate (Alienmorteprefab, new Vector3 (target.transform.position.x, target.transform.position.y, target.transform.position.z + 1.5f), target.transform.rotation);
						AlienMorte.name = "alienmorteum";

				}

		LindomarMovement.lindomarsprite.audio.PlayOneShot (goomba);
		// The target is kept when this script sits on an object tagged MainCamera.
		if(gameObject.tag != "MainCamera"){
		Destroy (target);
		}
	}

	// Update is called once per frame
	void Update ()
	{

		if (!LindomarMovement.pause) {

						// Normal aliens scroll, get culled and animate. OAlienoriginal skips those
						// steps but still bobs below, and Alienbig only animates.
						if (gameObject.tag != "Alienbig") {
								if (gameObject.tag != "OAlienoriginal") {
										if (!LindomarMovement.gameover && !LindomarMovement.pause) {
												// Leftward at gamespeed minus 20 units per second,
												// for example 80 per second at gamespeed 100; after
												// game over they drift right at 150 instead.
												alien.x -= (LindomarMovement.gamespeed - 20) * LindomarMovement.deltatime;
										}
			
										if (LindomarMovement.gameover) {
												alien.x += 150 * LindomarMovement.deltatime;
										}
			
										// && binds tighter than ||, so this reads: below z -740
										// and outside x -210 to 70. Leaving that way also resets
										// the combo counter and multiplier.
										if (alien.z < -740 && alien.x < -210 || alien.z < -740 && alien.x > 70) {
					Hitboxdetection.contador = 0;
					Hitboxdetection.scoremult = false;

												Destroy (gameObject);
										}
			
										if (randomtex == 0) {
												SetSpriteAnimation (5, 3, 0, 0, 15, 30);
										}
										if (randomtex == 1) {
												SetSpriteAnimation (4, 4, 0, 0, 15, 30);
										}
								}




										// alienspeed changes by 0.5 per frame, not per second:
										// from 8 it takes 34 frames to reach -9, then 36 to reach
										// 9. The != checks rely on 0.5 steps landing exactly on
										// ±9.
										alien.z += alienspeed*LindomarMovement.deltatime;
										if (coletaveldescer == true) {
												if (alienspeed != -9) {
														alienspeed = alienspeed - 0.5f;
												} else {
														coletavelsubir = true;
														coletaveldescer = false;
												}
										
										}
				
										if (coletavelsubir == true) {
												if (alienspeed != 9) {
														alienspeed = alienspeed + 0.5f;
												} else {
														coletaveldescer = true;
														coletavelsubir = false;
												}
										}

										
										transform.position = alien;
										
								} else {
				SetSpriteAnimation (5, 3, 0, 0, 15, 30);
								}
		}




		}

			




	

	/// <summary>
	/// The frame comes from the clock, not a counter. At fps 30 outside game over, Time.time 2 s
	/// gives 2 × 30 / 1.5 = 40, and 40 % 15 = cell 10, which is column 0, row 2 of a 5 by 3 sheet
	/// at offset (0, 0). Game over plays at full fps. Both branches do the same, and any randomtex
	/// other than 0 or 1 leaves the texture untouched.
	/// </summary>
	void SetSpriteAnimation(int colCount ,int rowCount ,int rowNumber ,int colNumber ,int totalCells ,int fps){
		if(randomtex == 0){
		 
		  if(LindomarMovement.gameover){
			index  = (int) (Time.time*fps);
		    }
		    if(!LindomarMovement.gameover){
			index  = (int) (Time.time*fps/1.5f);
		    }
		    index = index % totalCells;
		 
			// Size of every cell
		    float spriteWidth = 1f/colCount;
		    float spriteHeight = 1f/rowCount;
		    Vector2 spriteSize = new Vector2(spriteWidth,spriteHeight);
		 
			// split into horizontal and vertical index
		    int uIndex = index%colCount;
		    int vIndex = index/colCount;
		 
			// build offset
			// v coordinate is the bottom of the image in opengl so we need to invert.
		    float spriteX = (uIndex + colNumber)*spriteSize.x;
		    float spriteY = 1f-spriteSize.y-(vIndex  + rowNumber)*spriteSize.y;
		    Vector2 spriteOffset = new Vector2(spriteX,spriteY);
		   
		    renderer.material.SetTextureOffset("_MainTex",spriteOffset);
		    renderer.material.SetTextureScale("_MainTex",spriteSize);
		 
		    renderer.material.SetTextureOffset("_Mask",spriteOffset);
		    renderer.material.SetTextureScale("_Mask",spriteSize);

		}
		if(randomtex == 1){
			
			if(LindomarMovement.gameover){
				index  = (int) (Time.time*fps);
			}
			if(!LindomarMovement.gameover){
				index  = (int) (Time.time*fps/1.5f);
			}
			index = index % totalCells;
			
			// Size of every cell
			float spriteWidth = 1f/colCount;
			float spriteHeight = 1f/rowCount;
			Vector2 spriteSize = new Vector2(spriteWidth,spriteHeight);
			
			// split into horizontal and vertical index
			int uIndex = index%colCount;
			int vIndex = index/colCount;
			
			// build offset
			// v coordinate is the bottom of the image in opengl so we need to invert.
			float spriteX = (uIndex + colNumber)*spriteSize.x;
			float spriteY = 1f-spriteSize.y-(vIndex  + rowNumber)*spriteSize.y;
			Vector2 spriteOffset = new Vector2(spriteX,spriteY);
			
			renderer.material.SetTextureOffset("_MainTex",spriteOffset);
			renderer.material.SetTextureScale("_MainTex",spriteSize);
			
			renderer.material.SetTextureOffset("_Mask",spriteOffset);
			renderer.material.SetTextureScale("_Mask",spriteSize);
			
		}
	}
}
