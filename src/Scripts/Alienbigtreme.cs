/*
 * Shakes the object sideways for a quarter second whenever other code sets starttremevida, white
 * on leftward legs and red on rightward ones. Between shakes alienbig follows the transform;
 * during one the transform is pinned to alienbig, which moves between startx and startx + 4. A
 * caller must also set a direction flag, or the object only waits out the timer.
 */
using UnityEngine;

public class Alienbigtreme : MonoBehaviour
{



	public bool starttremevida;
	public bool tremevidaesquerda;
	public bool tremevidadireita;
	private bool tremevida;

	private Shader shader1;
	private int vidaspeed;
	public Vector3 alienbig;
	private float timervida;
	private bool setstartx;
	private float startx;

	// Use this for initialization
	void Start ()
	{
		setstartx = true;
		shader1 = Shader.Find ("==/Alpha Red with color");
		gameObject.renderer.material.shader = shader1;
		alienbig = gameObject.transform.position;
		starttremevida = false;
		tremevidaesquerda = false;
		tremevidadireita = false;
		tremevida = false;
		vidaspeed = 60;
		timervida = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{


		if(starttremevida){

			// startx is fixed on the first shake, because setstartx is set true only in Start: 34
			// right of the player's x for gosmatag objects, -70 for all others.
			if(gameObject.tag == "gosmatag" && setstartx){
				GameObject player = GameObject.Find("Lindomarsprite");
				LindomarMovement playermovement = (LindomarMovement) player.GetComponent(typeof(LindomarMovement));
				startx = playermovement.lindomar.x + 34f;
				setstartx = false;
			}

			if(gameObject.tag != "gosmatag" && setstartx){
				startx = -70;
				setstartx = false;
			}
			tremevida = true;
			timervida += Time.deltaTime;
			gameObject.transform.position = alienbig;
		} else {
			alienbig = gameObject.transform.position;
		}






		if (tremevida) {

			if(tremevidaesquerda){
				gameObject.renderer.material.color = Color.white;
				alienbig.x -= vidaspeed*Time.deltaTime;

				if(alienbig.x <= startx){
					tremevidadireita = true;
					tremevidaesquerda = false;
				}
			}

			if(tremevidadireita){
				gameObject.renderer.material.color = Color.red;
				alienbig.x += vidaspeed*Time.deltaTime;
				
				if(alienbig.x >= startx + 4f){
					tremevidaesquerda = true;
					tremevidadireita = false;
				}
			}

			// At 60 units per second each 4-unit leg takes about 0.067 s, so the 0.25 s window
			// covers three or four legs.
			if(timervida > 0.25f){
				tremevidaesquerda = false;
				tremevidadireita = false;
				tremevida = false;
				timervida = 0;
				starttremevida = false;
				alienbig.x = startx;
			}
			
			
		}

	}








}
