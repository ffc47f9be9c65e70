using UnityEngine;

public class Exit : MonoBehaviour {

	//Variables
	public Texture2D ptbr;

	// Use this for initialization
	void Start () {

		string psAsString = Application.systemLanguage.ToString();
		if (psAsString == "Portuguese") {
						this.gameObject.renderer.material.mainTexture = ptbr;
				}
	}

	void OnMouseDown(){
		Application.Quit ();
	}


}
