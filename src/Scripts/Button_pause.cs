/*
 * Toggles pause from clicks on a Pause-tagged collider outside game over. While paused,
 * LindomarMovement.gamespeed is zero, the button sprite is swapped and Menuscreen is slid in.
 */
using UnityEngine;

public class Button_pause : MonoBehaviour
{
	public LindomarMovement LindomarMovement;
	public bool bpause;
	public bool pauseativado;
	private float gamespeedbackup;
	public GameObject Menuscreen;
	public Texture2D[] pausesprite;
	public AudioClip bodyimpact;

	public Vector3 Backmov;
	public Texture2D[] alpha;

	// Use this for initialization
	public void Start ()
	{
		renderer.material.mainTexture = pausesprite [0];
		renderer.material.SetTexture ("_Mask", alpha [0]);

		Backmov.x = -107.073f;
		Backmov.y = -670;
		Backmov.z = -700;
		bpause = false;
		pauseativado = false;
	}

	
	// Update is called once per frame
	void Update ()
	{

		// && evaluates left to right, so the raycast runs and overwrites the shared hit on every
		// frame, before the click is checked.
		if (((Physics.Raycast (LindomarMovement.ray.origin, LindomarMovement.ray.direction, out LindomarMovement.hit, 100f)) && Input.GetMouseButtonDown (0) && LindomarMovement.hit.collider.tag == "Pause" && !LindomarMovement.gameover)) {

			LindomarMovement.lindomarsprite.audio.PlayOneShot (bodyimpact);
			pauseativado = true;
			renderer.material.mainTexture = pausesprite [1];
			renderer.material.SetTexture ("_Mask", alpha [1]);

			if (pauseativado) {
					if (bpause == false) {
							pauseativado = false;
							// The speed is saved before zeroing so the unpause branch and Continue
							// can restore it.
							gamespeedbackup = LindomarMovement.gamespeed;
			
							LindomarMovement.pause = true;
							LindomarMovement.gamespeed = 0;
			
							bpause = true;
							Backmov.z = -841;
						
						
					} else {
						renderer.material.mainTexture = pausesprite [0];
						renderer.material.SetTexture ("_Mask", alpha [0]);
							pauseativado = false;
							LindomarMovement.pause = false;
							LindomarMovement.gamespeed = gamespeedbackup;
			
							bpause = false;
							
							Backmov.z = -700;
					}
			}
		}

		// Menuscreen is placed from Backmov every frame, so switching z between -841 when paused
		// and -700 otherwise is what shows and hides it.
		Menuscreen.transform.position = Backmov;
	}


		/// <summary>
		/// Continue is the unpause branch without the click or sound. Before any pause
		/// gamespeedbackup is still 0, so speed stays 0.
		/// </summary>
		public void Continue () {
			renderer.material.mainTexture = pausesprite [0];
			renderer.material.SetTexture ("_Mask", alpha [0]);
			pauseativado = false;
			LindomarMovement.pause = false;
			LindomarMovement.gamespeed = gamespeedbackup;
			
			bpause = false;
			
			Backmov.z = -700;


		}
}
