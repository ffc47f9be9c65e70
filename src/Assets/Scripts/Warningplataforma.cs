/*
 * Flashes a warning sprite while an obstacle from Plataforma approaches. When obstaculos.x drops
 * below gamespeed/1.9 and is still above -14, the warning sound plays once and the sprite's z
 * flips between -840 and -950 every 0.125 s. Once the obstacle passes -14, Start resets the state
 * and returns the sprite to its resting spot 23 units left of the HUD2 anchor.
 */
using UnityEngine;

public class Warningplataforma : MonoBehaviour 
{
	public Plataforma Plataforma;
	public LindomarMovement LindomarMovement;
	
	private bool warning;
	private float timer;
	public AudioClip warningsound;
	int i;
	private Vector3 warningposition;

	// Use this for initialization
	void Start () 
	{
		i = 0;
		warning = false;
		// Starting at 0.5 rather than 0 makes the first toggle happen on the first warning frame
		// instead of waiting 0.125 s.
		timer = 0.5f;
		LindomarMovement.HUD2.transform.position = LindomarMovement.camera.camera.ViewportToWorldPoint(new Vector3(1, 1, 0.1f));
		warningposition.x = LindomarMovement.HUD2.transform.position.x - 23f;
		warningposition.y = -680f;
		warningposition.z = -950f;
		gameObject.transform.position = warningposition;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Plataforma.obstaculos.x < LindomarMovement.gamespeed / 1.9f 
		   && Plataforma.obstaculos.x > -14 && warning == false)
		{
			warning = true;
			LindomarMovement.lindomarsprite.audio.PlayOneShot(warningsound);
		}
		
		if(warning == true)
		{
			timer += Time.deltaTime;
			
			if (timer > 0.125f)
			{
				// i only takes the values 0 and 1, so each tick swaps z between the two depths.
				if(i == 0)
				{
					warningposition.z = -840f;
				}
				
				else
				{
					warningposition.z = -950f;
				}
				
				i ++;
				if(i > 1)
				{
					i = 0;
				}
				timer = 0;
			}

			if(Plataforma.obstaculos.x < -14)
			{
				Start();
				gameObject.transform.position = warningposition;
			}
			gameObject.transform.position = warningposition;	
		}
	}
}
