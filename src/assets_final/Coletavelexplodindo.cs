/*
 * Plays a short one-shot flipbook on this object by swapping its main texture and its _Mask
 * texture through two matching arrays, then destroys the object after the last frame is set.
 */
using UnityEngine;

public class Coletavelexplodindo : MonoBehaviour {
    public Texture2D[] coletaveltexture;
    public Texture2D[] alpha;
    float coletavelframerate;
    int a;

    // Use this for initialization
    void Start () {
        gameObject.renderer.material.mainTexture = coletaveltexture[0];
        renderer.material.SetTexture("_Mask", alpha[0]);
        a = 0;
        coletavelframerate = 0;
    }
    
    // Update is called once per frame
    void Update () {
        coletavelframerate += Time.deltaTime;
        // A new frame is set every 0.03 s. Frames 0 to 5 are shown, so both arrays need at least
        // six entries, and destruction happens on the same tick that frame 5 is assigned.
        if (coletavelframerate > 0.03f) {
		    a = a + 1;
	        gameObject.renderer.material.mainTexture = coletaveltexture[a];
            renderer.material.SetTexture("_Mask", alpha[a]);
            if (a > 4) { Destroy(gameObject); }
		    coletavelframerate = 0;
	    }
    }


}
