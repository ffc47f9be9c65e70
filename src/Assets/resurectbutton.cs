/*
 * A revive button: a click starts a one-second timer, after which Update restores Lindomar's
 * ground, scale, health and death flags, clears aliens and ramps game speed back up from half.
 * Work passes from timer to ress to speedup across frames, all through shared LindomarMovement
 * fields.
 */
using UnityEngine;

public class resurectbutton : MonoBehaviour {
public LindomarMovement LindomarMovement;
public Plataforma Plataforma;
public diebutton diebutton;
public Hitboxdetection Hitboxdetection;
public Energybarpower Energybarpower;
private float timerress = 0;
private bool timer = false;
public AudioClip coletavel;
public AudioClip gank;
private bool ress = false;
public GameObject reliquia;
public GameObject coletavelexplosion;
public Texture2D tradress;
private bool speedup = false;
	// Use this for initialization
	void Start () {
		// When the system language is Portuguese, the main texture and the _Mask texture switch to
		// the translated images.
		if (Application.systemLanguage.ToString() == "Portuguese") {
			gameObject.renderer.material.mainTexture = diebutton.traducao [1];
			renderer.material.SetTexture("_Mask",tradress);
		}
		timerress = 0;
		timer = false;
		ress = false;
}
	
void OnMouseDown ()
{
	Plataforma.obstaculos.x = -405f;
		timer = true;
		Instantiate (reliquia, new Vector3(-105.031f,-653f,-836.2591f), reliquia.transform.rotation);
				
				LindomarMovement.lindomarsprite.audio.PlayOneShot(gank);


} 

	void Update () {
	if (timer == true) {
			timerress = timerress + Time.deltaTime;
				LindomarMovement.faketelamov.z = -700;
				LindomarMovement.fakemorteobj.transform.position = LindomarMovement.faketelamov;
		}
	// Once more than one second has accumulated, the revival block below runs in this same frame.
	if(timerress > 1)
	{
	
		ress = true;
	}
	if (ress == true) {
	
			LindomarMovement.ground = -859.674f;
			LindomarMovement.lindomar.z = -859.674f;
			Instantiate(coletavelexplosion, new Vector3(LindomarMovement.lindomarsprite.transform.position.x, LindomarMovement.lindomarsprite.transform.position.y + 1, LindomarMovement.lindomarsprite.transform.position.z), LindomarMovement.lindomarsprite.transform.rotation);
			LindomarMovement.lindomarsprite.audio.PlayOneShot(coletavel);
			LindomarMovement.Matartodososaliensdatela();
			LindomarMovement.Lindoscale.x = 2;
			LindomarMovement.Lindoscale.y = 1.65f;
			LindomarMovement.Lindoscale.z = 1.96f;
			LindomarMovement.lindomarsprite.transform.localScale = LindomarMovement.Lindoscale;
			// Game speed drops to half the saved value, and speedup then raises it by 50 per
			// second; with a backup of 100 it starts at 50 and is restored in about one second.
			LindomarMovement.gamespeed = LindomarMovement.gamespeedbackupress / 2f;
			speedup = true;
			LindomarMovement.mortelindo = false;
			LindomarMovement.mortoporplataforma = false;
			LindomarMovement.gameover = false;
			PlayerPrefs.SetInt("ressup", 0);
			LindomarMovement.HP = LindomarMovement.maxhealth;
			LindomarMovement.ground = -859.674f;
			// The spawn delay scales inversely with speed: at gamespeed 50 it falls between 1.2
			// and 2.4.
			LindomarMovement.alienspawnrandom = Random.Range (0.4f/LindomarMovement.gamespeed*150f,0.8f/LindomarMovement.gamespeed*150f);
			ress = false;
			// Using -90 instead of 0 means a later click must run the timer about 91 seconds
			// before the revival fires again.
			timerress = -90f;
			timer = false;
	}
	if (speedup == true) {
	
				if(LindomarMovement.gamespeed < LindomarMovement.gamespeedbackupress)
				{
					LindomarMovement.gamespeed = LindomarMovement.gamespeed + Time.deltaTime * 50;
				}
				else{
			// Clamps any overshoot from the last increment and ends the ramp.
			LindomarMovement.gamespeed = LindomarMovement.gamespeedbackupress;
			speedup = false;
		}
	}
	}
}
