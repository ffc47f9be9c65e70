/*
 * Kill zone for the launched sword. While LindomarMovement.freyrlaunch is set, each enter, stay or
 * exit contact with an Alien-tagged object kills it through Alienmovement.Mataralien, adds 100
 * score and raises Hitboxdetection's powerup and energy. Stay and exit also set ganhapts. Only
 * exit applies the fastrage double gain and the clamp to 26.
 */
using UnityEngine;

public class Freyrhitbox : MonoBehaviour {

	public Alienmovement Alienmovement;
	public LindomarMovement LindomarMovement;
	public Hitboxdetection Hitboxdetection;
	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter(Collider target) {

		if (LindomarMovement.freyrlaunch && target.gameObject.tag == "Alien") {

			Alienmovement.Mataralien(target.gameObject, true);
			LindomarMovement.score = LindomarMovement.score+100;
			Hitboxdetection.powerup = true;
				
			if(Hitboxdetection.powerup && Hitboxdetection.energy != 26){
				Hitboxdetection.energy ++;
				}
			
		}

	}

	void OnTriggerExit(Collider target) {
		if (LindomarMovement.freyrlaunch && target.gameObject.tag == "Alien") {
				Alienmovement.Mataralien(target.gameObject, true);
				LindomarMovement.score = LindomarMovement.score+100;
				Hitboxdetection.powerup = true;
				Hitboxdetection.ganhapts = true;
				
						if(Hitboxdetection.powerup && Hitboxdetection.energy != 26){
								if(Hitboxdetection.fastrage != 1){
								Hitboxdetection.energy ++;
							} else {
								// With fastrage 1, energy gains 2, so 25 becomes 27, and the check
								// below clamps it back to 26.
								Hitboxdetection.energy = Hitboxdetection.energy+2;
							}

							if(Hitboxdetection.energy >= 26){
								Hitboxdetection.energy = 26;
							}
						}
				
		}		
	}

	void OnTriggerStay(Collider target) {
		if (LindomarMovement.freyrlaunch && target.gameObject.tag == "Alien") {
			Alienmovement.Mataralien(target.gameObject, true);
			LindomarMovement.score = LindomarMovement.score+100;
			Hitboxdetection.powerup = true;
			Hitboxdetection.ganhapts = true;
			
			if(Hitboxdetection.powerup && Hitboxdetection.energy != 26){
				Hitboxdetection.energy ++;
			}	
	}
}

	// Update is called once per frame
	void Update () {

	}
}
