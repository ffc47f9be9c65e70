/*
 * Plays an explosion clip through the Lindomarsprite object's LindomarMovement audio, then grows
 * the smoke from 5 by 7 at 20 units per second until y reaches 35, after about 1.4 seconds.
 */
using UnityEngine;

public class smokescaling : MonoBehaviour {
private Vector3 S;
public AudioClip explosion;
private GameObject lindomarscript;
private float vel;
	// Use this for initialization
	void Start () {
		vel = 20;

		S.x = 5f;
		S.y = 7f;
		S.z = 0.1f;
		lindomarscript = GameObject.Find("Lindomarsprite");
		LindomarMovement LindomarMovement = (LindomarMovement) lindomarscript.GetComponent(typeof(LindomarMovement));
		LindomarMovement.audio.PlayOneShot (explosion);
}
	
	// Update is called once per frame
	void Update () {
			S.x = S.x + vel * Time.deltaTime;
		S.y = S.y + vel * Time.deltaTime;
		if (S.x >= 35f || S.y >=35f) {

			Destroy(gameObject);
				}

				gameObject.transform.localScale = S;
}
}
