/*
 * Shows the translate texture when the system language is Portuguese. On click, it unpauses the
 * LindomarMovement found on the object named Lindomarsprite, restores that script's game speed
 * from its tutorial backup, and destroys this object.
 */
using UnityEngine;

public class Destroy : MonoBehaviour {
    GameObject lindoscript;
    public Texture2D translate;
	
	// Use this for initialization
	void Start () {
	   
        if (Application.systemLanguage.ToString () == "Portuguese") 
            { gameObject.renderer.material.mainTexture = translate;}
        

	}
	
        void OnMouseDown(){
	        // The player object is looked up by name on every click, so renaming Lindomarsprite
	        // breaks this handler.
	        lindoscript = GameObject.Find("Lindomarsprite");
	        LindomarMovement LindomarMovement = (LindomarMovement)lindoscript.GetComponent(typeof(LindomarMovement));
	        LindomarMovement.pause = false;
            LindomarMovement.gamespeed = LindomarMovement.tutspeedbackup;
            Destroy (gameObject);
    }

}
