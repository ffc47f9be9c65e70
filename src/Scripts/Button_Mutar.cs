/*
 * On a left click it casts LindomarMovement's shared ray up to 100 units, writing its shared hit.
 * If the hit collider is tagged Mute, it raises botaomutarapertado; nothing here clears it.
 */
using UnityEngine;

public class Button_Mutar : MonoBehaviour
{
	public LindomarMovement LindomarMovement;
	public Hitboxdetection Hitboxdetection;
	public Texture2D[] mutesprite;
	public Texture2D[] alphamute;
	
	// Update is called once per frame
	void Update ()
	{
		
		if (Input.GetMouseButtonDown (0))
		{
			if (Physics.Raycast(LindomarMovement.ray.origin,LindomarMovement.ray.direction, out LindomarMovement.hit, 100f))
			{
				if (LindomarMovement.hit.collider.tag == "Mute") {							
					if(!LindomarMovement.botaomutarapertado){					
						LindomarMovement.botaomutarapertado = true;
					}
				} 
			} 
		}
		
		
		
	}
}
