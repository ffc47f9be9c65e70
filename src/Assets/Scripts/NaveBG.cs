using UnityEngine;

public class NaveBG : MonoBehaviour {

	public GameObject navebg;
	Vector3 navebgvector;
	public LindomarMovement LindomarMovement;
	float timer;
	float timerfreyr;
	int freyrrotation;
	float movespeed;
	int i;
	// Use this for initialization
	void Start () {
		timer = 0f;
		freyrrotation = 0;
		timerfreyr=0f;
		navebgvector = gameObject.transform.position;
	
	}
	
	// Update is called once per frame
	void Update () {

		if(gameObject.tag == "NaveBGOriginal")
		{

			timer = timer + Time.deltaTime;
			if(timer > 20)
			{
				i = Random.Range(0, 3);
				if(i == 0)
				{
					GameObject spawnedfreya = (GameObject)Instantiate(navebg, new Vector3(160,-701.9296f,-810.7678f),navebg.transform.rotation);
					spawnedfreya.tag = "NaveBG";
				}
				timer=0f;
			}
		}
		else
		{

			timerfreyr = timerfreyr + Time.deltaTime;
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
			if(timerfreyr > 0.02f)
			{
				freyrrotation = freyrrotation+32;
				gameObject.transform.rotation = Quaternion.Euler(0, freyrrotation, 0);
				timerfreyr=0f;
			}

			if(gameObject.transform.position.x < -250)
			{
				Destroy(gameObject);
			}
		}
	
	}
}
