/*
 * Restart button. Clicking resets the tombstone and calls LindomarMovement.Start, and zeroes
 * energy and the stored "heimdallbonus" value. During gameover, lapide descends in z at 320
 * units/s from -730 and comes to rest between -856 and -858.
 */
using UnityEngine;

public class playagainsc : MonoBehaviour 
{
public TextMesh objectt;
public LindomarMovement LindomarMovement;
public Hitboxdetection Hitboxdetection;

public GameObject lapide;

private Vector3 lapidevector;

	// Use this for initialization
	void Start () 
	{
		lapidevector.z = -730f;
		lapidevector.x = lapide.transform.position.x;
		lapidevector.y = -685f;
		lapide.transform.position = lapidevector;
	}
	
	public void OnMouseDown()
	{
		Start();
		LindomarMovement.Start();
		
		Hitboxdetection.energy = 0;
		
		PlayerPrefs.SetInt("heimdallbonus", 0);
		Hitboxdetection.heimdallbonus = PlayerPrefs.GetInt ("heimdallbonus");
	}
	
	void Update()
	{
		
	
		
		if(LindomarMovement.gameover == true)
		{
			lapide.transform.position = lapidevector;
			if(lapidevector.z > -856f)
			{
				lapidevector.z -= 320f * Time.deltaTime;
			}
			
			if(lapidevector.z < -858f)
			{
				lapidevector.z = -858f;
			}
		}
	}
}
