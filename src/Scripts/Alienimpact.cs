/*
 * Resolves a trigger contact between an alien and the player sprite. If the alien's z is less than
 * 9 below the player's, the player is hurt, unless Hitboxdetection.thor is on; in that case the
 * shield bursts and the alien dies. Otherwise Hitboxdetection.Mataralien takes the alien.
 */
using UnityEngine;

public class Alienimpact : MonoBehaviour
{
	public Alienmovement Alienmovement;
	public LindomarMovement LindomarMovement;
	public Hitboxdetection Hitboxdetection;
	public AudioClip thorshieldexplode;
	public AudioClip dano;
	public Energybarpower Energybarpower;
	// Use this for initialization
	void Start ()
	{
	
	}

	public void thorexplodir(){
		Hitboxdetection.index2 = -1;
		Hitboxdetection.shieldexplode = true;
		Alienmovement.Mataralien (gameObject, false);
		LindomarMovement.lindomarsprite.audio.PlayOneShot (thorshieldexplode);
	}


	/// <summary>
	/// Same as thorexplodir but leaves the alien alive.
	/// </summary>
	public void thorexplodirlaser(){
		Hitboxdetection.index2 = -1;
		Hitboxdetection.shieldexplode = true;
		LindomarMovement.lindomarsprite.audio.PlayOneShot (thorshieldexplode);
	}


	void OnTriggerEnter (Collider target)
	{
		if (target.gameObject.name == "Lindomarsprite") {
			if(transform.position.z - LindomarMovement.lindomar.z > -9f){

				if(Hitboxdetection.thor){
					thorexplodir();
				} else {

					// A combo above 3 is broken with an explosion at the score box's x and z
					// before contador resets.
					if(Hitboxdetection.contador > 3){
					Instantiate (Hitboxdetection.coletavelexplosionprefab, new Vector3 (Hitboxdetection.scorebox.transform.position.x, -654.8f, Hitboxdetection.scorebox.transform.position.z), new Quaternion (0, 0, 0, 0));
					}
					Hitboxdetection.contador = 0;

					// At exactly 25 HP the alien is spared; this is the hit that would take HP to
					// 0.
					if(LindomarMovement.HP != 25){
			     		Alienmovement.Mataralien (gameObject, false);					
					}
										
					LindomarMovement.lindomarsprite.renderer.material.color = Color.red;
					LindomarMovement.redtimerstart = true;
					// Clearing and then setting the shake flags restarts the player's shake from a
					// leftward leg.
					LindomarMovement.starttremevida = false;
					LindomarMovement.tremevidaesquerda = false;
					LindomarMovement.tremevidadireita = false;
					LindomarMovement.starttremevida = true;
					LindomarMovement.tremevidaesquerda = true;
					LindomarMovement.perdeuvida = true;
					if(!Energybarpower.invincible){
					LindomarMovement.HP = LindomarMovement.HP - 25;
					
					if(LindomarMovement.HP != 0){
					LindomarMovement.audio.PlayOneShot (dano);
					}}
					
					
					
				}

			} else {


				Hitboxdetection.Mataralien (gameObject);
	
		}



		}

	}


	// Update is called once per frame
	void Update ()
	{

	}




}
