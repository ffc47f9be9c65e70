/*
 * Score popup whose digit sheet is chosen from the combo count at spawn; it then rises in z with
 * growing speed and is destroyed once past -750.
 */
using UnityEngine;

public class Alienpontuacao : MonoBehaviour 
{
	private float speed;
	public Hitboxdetection Hitboxdetection;
	private Vector3 pontvector;
	public Texture2D[] pontuacaotexture;
	public Texture2D[] alpha;

	// Use this for initialization
	void Start () {
		pontvector = transform.position;
		speed = 0;
		// contador bands pick the sheet: 1–3 gives 0, 4–7 gives 1, 8–11 gives 2, 12–15 gives 3,
		// and 16 and up gives 4. At 0 the prefab's own texture stays.
		if (Hitboxdetection.contador > 0 && Hitboxdetection.contador < 4) {
			renderer.material.mainTexture = pontuacaotexture [0];
			renderer.material.SetTexture ("_Mask", alpha [0]);
		}
		
		if (Hitboxdetection.contador >= 4 && Hitboxdetection.contador <8) {
			renderer.material.mainTexture = pontuacaotexture [1];
			renderer.material.SetTexture ("_Mask", alpha [1]);
		}
		
		if (Hitboxdetection.contador >= 8 && Hitboxdetection.contador < 12) {
			renderer.material.mainTexture = pontuacaotexture [2];
			renderer.material.SetTexture ("_Mask", alpha [2]);
		}
		
		if (Hitboxdetection.contador >= 12 && Hitboxdetection.contador < 16) {
			renderer.material.mainTexture = pontuacaotexture [3];
			renderer.material.SetTexture ("_Mask", alpha [3]);
		}
		
		
		if (Hitboxdetection.contador >= 16) {
			renderer.material.mainTexture = pontuacaotexture [4];
			renderer.material.SetTexture ("_Mask", alpha [4]);
		}

	}
	
	// Update is called once per frame
	void Update () {
		transform.position = pontvector;
		// speed drops 0.1 per frame, so z rises by 0, 0.1, 0.2 and so on, one frame behind the
		// transform. A popup at x exactly 20 never moves and is never removed.
		pontvector.z -= speed;

		if(pontvector.x != 20){
		speed -= 0.1f;
		}
		
		if (pontvector.x != 20 && pontvector.z > -750) {
			Destroy (gameObject);
				}

	}
}
