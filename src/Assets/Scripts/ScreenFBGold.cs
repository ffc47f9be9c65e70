/*
 * One-time reward button. A click adds 50 stored gold and sets "facebookfree" to 1. It then clones
 * the object tagged "OAlienoriginal" one unit in z from the "shopfb" object, parents the clone
 * under the "healthx2" object and destroys this button.
 */
using UnityEngine;

public class ScreenFBGold : MonoBehaviour {

	int gold;
	GameObject FBobj;
	GameObject setaverde;
	public Texture2D ptbr;
	GameObject mainupgradescroll;
	// Use this for initialization
	void Start () {
		if(Application.systemLanguage.ToString() == "Portuguese")
		{
			gameObject.renderer.material.mainTexture = ptbr;
		}
	
	}

	void OnMouseDown()
	{
		// GetInt returns 0 for a missing key, so a first reward stores exactly 50.
		gold = PlayerPrefs.GetInt("gold");
		PlayerPrefs.SetInt("gold", gold + 50);
		PlayerPrefs.SetInt("facebookfree",1);
		FBobj = GameObject.FindGameObjectWithTag("shopfb");
		setaverde = GameObject.FindGameObjectWithTag("OAlienoriginal");
		mainupgradescroll = GameObject.FindGameObjectWithTag("healthx2");



		GameObject spawnedstar = (GameObject)Instantiate(setaverde, new Vector3(FBobj.transform.position.x, FBobj.transform.position.y, FBobj.transform.position.z-1),FBobj.transform.rotation);
		// Parenting makes the clone follow the healthx2 object's transform, for example when that
		// object scrolls.
		spawnedstar.transform.parent=mainupgradescroll.transform;

		Destroy(gameObject);


	}
}
