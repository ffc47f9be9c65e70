/*
 * Grows the object from its start scale by 50 units per second in x and 100 in y while fading its
 * material alpha, and destroys it once the x scale passes 100.
 */
using UnityEngine;

public class Reliquiaanimation : MonoBehaviour {

	Vector3 scale;
	Color color;
	float i;
	// Use this for initialization
	void Start () {
		scale = gameObject.transform.localScale ;
		i = 1;
	}

	// Update is called once per frame
	void Update () {

		if(renderer.material.color.a > 0.004f)
		{
			color = renderer.material.color;
			color.a = i;
			// The target alpha i drops by 0.8 per frame and turns negative after two frames, but
			// the 0.1*deltaTime lerp factor keeps the actual fade slow.
			i = i - 0.8f;
			renderer.material.color = Color.Lerp(renderer.material.color, color, 0.1f* Time.deltaTime);
		}


		scale.x = scale.x + Time.deltaTime*50;
		scale.y = scale.y + Time.deltaTime*100;
		// From an x scale of 1, the object lives about (100 - 1) / 50 = 1.98 seconds.
		if(scale.x > 100)
		{
			Destroy(gameObject);
		}

		gameObject.transform.localScale = scale;
	}
}
