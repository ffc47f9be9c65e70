using UnityEngine;

public class Estatuasombra : MonoBehaviour {
	public LindomarMovement LindomarMovement;
	
	// Use this for initialization
	void Start () {
	    renderer.material.color = Color.black; 
	}
	
	// Update is called once per frame
	void Update () {
        // Copies the statue's current texture every frame, so this black-tinted copy follows its
        // animation.
        renderer.material.mainTexture = LindomarMovement.estatuasprite.renderer.material.mainTexture;
	}
}
