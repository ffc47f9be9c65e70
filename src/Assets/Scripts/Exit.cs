/*
 * Shows the Portuguese texture when the system language is Portuguese, and quits the application
 * when clicked.
 */
using UnityEngine;

public class Exit : MonoBehaviour {

	//Variables
	public Texture2D ptbr;

	// Use this for initialization
	void Start () {

		if (Application.systemLanguage.ToString() == "Portuguese") {
						this.gameObject.renderer.material.mainTexture = ptbr;
				}
	}

	void OnMouseDown(){
		Application.Quit ();
	}


}
