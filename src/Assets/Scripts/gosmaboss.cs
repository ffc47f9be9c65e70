/*
 * Spawns the gosma boss once per Start cycle. When the score reaches a random integer threshold of
 * 100000–499999, with the game unpaused and Energybarpower.timer false, it sets pauseboss, shows
 * bloq, and instantiates gosmaobj at target, tagged "gosmatag". offen blocks repeats until Start
 * runs again. bloq hides once pauseboss is cleared.
 */
using UnityEngine;

public class gosmaboss : MonoBehaviour
{
	public LindomarMovement LindomarMovement;
	public Energybarpower Energybarpower;

	public bool pauseboss;
	public GameObject gosmaobj;
	
	public int random;
	int fakestart;
	
	float scorerandom;
	
	int stop;
	
	public GameObject target;
	
	bool offen;
	public GameObject bloq;
	
	
	// Use this for initialization
	public void Start()
	{
		scorerandom = Random.Range(100000, 500000);
		bloq.SetActive(false);
		offen = true;
		fakestart = 0;
		pauseboss = false;
		random = 0;
		stop=0;
	}

	// Update is called once per frame
	void Update()
	{
		
		if(LindomarMovement.score >= scorerandom && offen == true && LindomarMovement.pause == false && Energybarpower.timer == false)
		{
			offen = false;
			fakestart = 1;
		}
		
		if(fakestart == 1)
		{
			random = 2;
			
			pauseboss = true;
			bloq.SetActive(true);
			if(random == 2)
			{
				stop = 1;
				fakestart = 0;
			}
		}

	if(stop == 1)
		{
			Vector3 position = new Vector3(target.transform.position.x, target.transform.position.y, target.transform.position.z);
			Quaternion rotation = Quaternion.Euler(90, 0, 0); 
			
			gosmaobj.transform.rotation = rotation;
			
			GameObject gosma = (GameObject)Instantiate(gosmaobj, position, rotation);
			gosma.tag = "gosmatag";
		
			stop = 0;
		}
		
		if(pauseboss == false)
		{
			bloq.SetActive(false);
		}
	}
}
