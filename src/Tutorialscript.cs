/*
 * Steps through twelve tutorial pages on click, then shows a comic whose image changes on clicks;
 * when the comic ends, or if the saved "tutorialcheck" flag is already 1, the player is unpaused
 * and this object is destroyed.
 */
using UnityEngine;

public class Tutorialscript : MonoBehaviour {

	public LindomarMovement LindomarMovement;
	public GameObject tutorial;
	public Texture2D[] imageskip;
	public Texture2D[] imageskipptbr;
	public Texture2D[] introvid;
	public GameObject quadrinhos;
	float framerate;
	public int i;
	int j;
		
	bool vid;
	public bool end;
	public int tutorialvar;

	public bool stopfiltro;

	void Start() {

		i = 0;
		pressed();
		j = 0;
		end = false;
		vid = false;
		quadrinhos.SetActive(false);
		tutorialvar = 0;
		LindomarMovement.pause = true;
		tutorialvar = PlayerPrefs.GetInt("tutorialcheck");

	}


	public void pressed() {
		
		if(Application.systemLanguage.ToString() == "Portuguese") { renderer.material.mainTexture = imageskipptbr[i]; }
		else {renderer.material.mainTexture = imageskip[i];}
		
		
		
	}
	void OnMouseDown() {
		
		if(gameObject.tag == "Tutorial")
			{
			i++;
			// Clicks show pages 1 to 11; the click after page 11 wraps i to 0 and turns on the
			// comic.
			if(i <= 11) { pressed(); }
			if(i > 11) { i = 0; 
				vid = true;
			}   
		}
	}

	void Update () {
	
		if (tutorialvar != 1) {

		// Reuses LindomarMovement's ray and hit; the third click on a "Quadrinhos" collider sets
		// end.
		if (Physics.Raycast(LindomarMovement.ray.origin, LindomarMovement.ray.direction, out LindomarMovement.hit, 100.0f) && Input.GetMouseButtonDown (0) && LindomarMovement.hit.collider.tag == "Quadrinhos") {
                    j++;
				if(j < 3) {
					quadrinhos.renderer.material.mainTexture = introvid[j]; }
                    if (j > 2) { 
				end = true;
					}
                }
				
		
				if(vid) { quadrinhos.SetActive(true); }

			
			// Saving 1 lets the block below run in this same frame, and on later Starts it skips
			// the tutorial.
			if (end) {PlayerPrefs.SetInt("tutorialcheck", 1);
                	tutorialvar = PlayerPrefs.GetInt("tutorialcheck");}
			}
		if (tutorialvar == 1) {
			LindomarMovement.pause = false;
			i = 0;
			stopfiltro = false;
			end = true;
			Destroy(gameObject);
		}
	}
}
