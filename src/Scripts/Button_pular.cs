/*
 * For each touch that began this frame, casts a main-camera ray through it and sets
 * botaopularapertado when a Pular-tagged collider is hit.
 */
using UnityEngine;

public class Button_pular : MonoBehaviour
{
	public LindomarMovement LindomarMovement;
	public Hitboxdetection Hitboxdetection;
	
	// Update is called once per frame
	void Update ()
	{
		TapSelect ();
	}
	void TapSelect ()
	{
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Began) {
				Ray ray = Camera.main.ScreenPointToRay (touch.position);
				RaycastHit hit;
				if (Physics.Raycast (ray, out hit)) {
					if (hit.collider.tag == "Pular") {						
						LindomarMovement.botaopularapertado = true;
					}
				} 
			} 
		}
		
	}
} 
