using UnityEngine;

public class Noratescript : MonoBehaviour {

	public GameObject prefabobj;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		if(Input.GetMouseButtonDown(0))
		{
			// Destroys the assigned prefabobj, not just the clicked object.
			Destroy(prefabobj.gameObject);
		}
	}
}
