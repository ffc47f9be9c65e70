/*
 * Makes this object a black shadow of the player sprite: each frame it copies that sprite's
 * texture and follows it 5 units to the left at a fixed depth.
 */
using UnityEngine;

public class Lindosombra : MonoBehaviour {
	
	public LindomarMovement LindomarMovement;
	Vector3 sombra;
	// Use this for initialization
	void Start () {
		sombra.z=-864.4448f;
		renderer.material.color = Color.black;
	}
	
	// Update is called once per frame
	void Update () {
		// The position applied here was computed on the previous frame, so the shadow trails the
		// sprite by one frame.
		gameObject.transform.position = sombra;
		sombra.x= LindomarMovement.lindomarsprite.transform.position.x-5;
		sombra.y = LindomarMovement.lindomarsprite.transform.position.y;
		renderer.material.mainTexture = LindomarMovement.lindomarsprite.renderer.material.mainTexture;
	}
}
