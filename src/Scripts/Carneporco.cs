/*
 * Health pickup: when the player sprite touches it, adds 25 or 50 HP depending on the shared
 * pickup sprite's current texture, then plays effects and moves the pickup to z -900.
 */
using UnityEngine;

public class Carneporco : MonoBehaviour
{
	public LindomarMovement LindomarMovement;
	public Hitboxdetection Hitboxdetection;
	public Energybarpower Energybarpower;
	public GameObject coletavelexplosionprefab;
	public AudioClip coletavel;
	// Use this for initialization
	void Start ()
	{

	
	}

	void OnTriggerEnter (Collider target)
	{	
		
		// Skipped at 0 HP and at full health, so the pickup stays in place.
		if (target.gameObject.name == "Lindomarsprite" && LindomarMovement.HP != 0 && LindomarMovement.HP != LindomarMovement.maxhealth) {
			LindomarMovement.ganhouvida = true;
			// The texture on LindomarMovement.coletavelsprite picks the amount, not this object's
			// texture; matching neither slot only sets ganhouvida.
			if(LindomarMovement.coletavelsprite.renderer.material.mainTexture == LindomarMovement.texturacoletavel[0]){
				
				
				LindomarMovement.HP = LindomarMovement.HP + 25;
				Instantiate (coletavelexplosionprefab, gameObject.transform.position, gameObject.transform.rotation);
				LindomarMovement.lindomarsprite.audio.PlayOneShot(coletavel);
				LindomarMovement.coletavel.z = -900;
				
				
			}			
			if(LindomarMovement.coletavelsprite.renderer.material.mainTexture == LindomarMovement.texturacoletavel[1]){
				
				
				LindomarMovement.HP = LindomarMovement.HP + 50;
				Instantiate (coletavelexplosionprefab, gameObject.transform.position, gameObject.transform.rotation);
				LindomarMovement.lindomarsprite.audio.PlayOneShot(coletavel);

				// Only the +50 case is capped. With maxhealth 100 and HP 75 it gives 125, cut to
				// 100 unless Energybarpower.begin is set; the +25 case, for example 90 to 115, is
				// not capped.
				if(LindomarMovement.HP > LindomarMovement.maxhealth && !Energybarpower.begin){
					LindomarMovement.HP = LindomarMovement.maxhealth;
				}
				LindomarMovement.coletavel.z = -900;
				
			}
			
			
		}
		
		
	}
}
