using UnityEngine;

public class Musica : MonoBehaviour {
	
	/// <summary>
	/// Only exposed for the Inspector; nothing in this class plays it.
	/// </summary>
	public AudioClip Musicabackground;
	// Use this for initialization
	public void Start () {
		
		
	
	}

	// Update is called once per frame
	void Update () {
		

	}
}
