/*
 * When a click hits a "tutoactive" collider, clears the saved tutorial flag and plays a sound; on
 * Portuguese systems the texture is swapped for a translated one.
 */
using UnityEngine;

public class TutorialActivate : MonoBehaviour {
	
	public AudioClip coletavel;
	public Shoparrow Shoparrow;

	void Start () {
		if(Application.systemLanguage.ToString() == "Portuguese") { renderer.material.mainTexture = Shoparrow.traducao[5]; }
		
	}

	void Update () {
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;

		// Once the key is deleted, Tutorialscript reads 0, so its tutorial runs again.
		if (Input.GetMouseButtonDown (0) && Physics.Raycast(ray.origin, ray.direction, out hit, 100.0f) && hit.collider.tag == "tutoactive") {
			PlayerPrefs.DeleteKey("tutorialcheck");
			audio.PlayOneShot(coletavel);
			
		}
	}
}
