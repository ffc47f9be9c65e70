/*
 * When clicked, opens the page through an app link. One second later it opens the web address only
 * if the application never paused, then spawns a copy of screengold and destroys itself.
 */
using UnityEngine;

public class Facebookyes : MonoBehaviour {

	//Variables
	public GameObject screengold;
	public Texture2D ptbr;

	float timer;
	bool timerbool;
	bool leftapp;

	// Use this for initialization
	void Start () {
		if (Application.systemLanguage.ToString() == "Portuguese") {
			this.gameObject.renderer.material.mainTexture = ptbr;
		}

		timerbool = false;
	}

	//Functions
		void OpenFacebookPage ()
	{
		Application.OpenURL("fb://profile/000000000000000");
	}	

	// The Facebook app took over: no web page after it.
	void OnApplicationPause (bool paused){
		// The OR keeps leftapp true once any pause arrives, so the false sent on resume cannot
		// clear it.
		leftapp = leftapp || paused;
	}

	void OnMouseDown(){
		timerbool = true;
		OpenFacebookPage();
	}

	void Update(){
		if (timerbool == true) {
			timer = timer + Time.deltaTime;	
				}

		if (timer > 1.0f) {
			timerbool = false;
			if (!leftapp) {
				Application.OpenURL("https://www.facebook.com/examplestudiopage");
			}
				Instantiate (screengold, screengold.transform.position, screengold.transform.rotation);
				Destroy(this.gameObject);
				}

	}

}
