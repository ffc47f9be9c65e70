using UnityEngine;

public class whitescript : MonoBehaviour {
private Color color;
private float i;
	// Use this for initialization
	void Start () {
	
}
	
	// Update is called once per frame
	void Update () {

			// i falls 0.8 per frame, so alpha only moves toward zero until the object is
			// destroyed.
			if (gameObject.renderer.material.color.a > 0) {
					color = gameObject.renderer.material.color;
					color.a = i;
					i = i - 0.8f;
					gameObject.renderer.material.color = Color.Lerp (gameObject.renderer.material.color, color, Time.deltaTime / 2);
			} else {
					Destroy (gameObject);
			}

}
}
