using UnityEngine;

public class Facebookno : MonoBehaviour {

	//Variables
	public GameObject prefaboriginal;

	// Use this for initialization
	void Start () {
	}

	void OnMouseDown(){
		// Clicking no removes the whole prompt prefab.
		Destroy(prefaboriginal);

	}
}
