/*
 * Spawns and moves background ships. The object tagged "NaveBGOriginal" acts as the spawner: every
 * 20 seconds it may clone navebg at a fixed start point and tag the copy "NaveBG". Every other
 * instance scrolls left, spins about Y and destroys itself past x -250.
 */
using UnityEngine;

public class NaveBG : MonoBehaviour {

	public GameObject navebg;
	Vector3 navebgvector;
	public LindomarMovement LindomarMovement;
	float timer;
	float timerrotation;
	int navebgrotation;
	float movespeed;
	int i;
	// Use this for initialization
	void Start () {
		timer = 0f;
		navebgrotation = 0;
		timerrotation=0f;
		// Each clone reads its own start position here, which is the Instantiate point (x 160).
		navebgvector = gameObject.transform.position;
	
	}
	
	// Update is called once per frame
	void Update () {

		if(gameObject.tag == "NaveBGOriginal")
		{

			timer = timer + Time.deltaTime;
			if(timer > 20)
			{
				// The int overload of Random.Range excludes its upper bound, so i is 0, 1 or 2 and
				// a ship appears on about one timer expiry in three.
				i = Random.Range(0, 3);
				if(i == 0)
				{
					GameObject newnave = (GameObject)Instantiate(navebg, new Vector3(160,-701.9296f,-810.7678f),navebg.transform.rotation);
					newnave.tag = "NaveBG";
				}
				timer=0f;
			}
		}
		else
		{

			timerrotation = timerrotation + Time.deltaTime;
			// When gamespeed is zero or below, a fallback of 60 is used, so the ship still moves
			// left at 120 units per second.
			if( LindomarMovement.gamespeed > 0)
			{
				movespeed = LindomarMovement.gamespeed;
			}
			else
			{
				movespeed = 60;
			}

			navebgvector.x = navebgvector.x - movespeed*2* Time.deltaTime; 
			gameObject.transform.position = navebgvector;
			if(timerrotation > 0.02f)
			{
				// 32 degrees every 0.02 seconds is roughly 1600 degrees per second.
				navebgrotation = navebgrotation+32;
				gameObject.transform.rotation = Quaternion.Euler(0, navebgrotation, 0);
				timerrotation=0f;
			}

			if(gameObject.transform.position.x < -250)
			{
				Destroy(gameObject);
			}
		}
	
	}
}
