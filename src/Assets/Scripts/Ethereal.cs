/*
 * Fades a logo in from fully transparent and destroys this script's own object 1.2 seconds after
 * it starts. The first Update forces alpha to 0. Each later frame lerps alpha toward a target that
 * grows by 0.8 per frame, until alpha reaches 1.
 */
using UnityEngine;

public class Ethereal : MonoBehaviour {
	private float timer;
		private Color color;
	public GameObject ethereallogo;
		private bool stopbug;
		private float i;

	// Use this for initialization
	void Start () {
		stopbug = true;
		i = 0;
		timer = 0f;
	}
	
	// Update is called once per frame
	void Update () {

		if (stopbug) {
						ethereallogo.renderer.material.color = new Color (1f, 1f, 1f, 0f);
						stopbug = false;
				}

		timer = timer + Time.deltaTime;
		if (timer > 1.2f) {
			Destroy(this.gameObject);
				}

		if (ethereallogo.renderer.material.color.a < 1f && (!stopbug)) {
			color = ethereallogo.renderer.material.color;
			color.a = i;
				i = i + 0.8f;
			ethereallogo.renderer.material.color = Color.Lerp (ethereallogo.renderer.material.color, color, Time.deltaTime / 6f);
				
				}
			
	}
}
