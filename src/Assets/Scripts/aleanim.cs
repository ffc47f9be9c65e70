/*
 * Pulses the renderer's alpha back and forth between about 0.7 and 0.9 in FixedUpdate and plays
 * the music clip once at start. The fade and appear flags swap whenever alpha crosses one of those
 * bounds.
 */
using UnityEngine;

public class aleanim : MonoBehaviour {

	private bool fade;
	private bool appear; 
	private Color color;
	float i;
	public AudioClip music;

	// Use this for initialization
	void Start () {

		fade = true;
		audio.PlayOneShot(music);
		appear = false;
	}
	
	void FixedUpdate () {
	
		if(renderer.material.color.a <= 0.7f)
		{
			fade = false;
			appear = true;
		}
		
		if(renderer.material.color.a >= 0.9f)
		{
			appear = false;
			fade = true;
		}
		
		if(fade == true)
		{
			color = renderer.material.color;
			color.a = i;
			// i saturates at 0 or 1 within a frame or two, so the Lerp target alpha settles at 0
			// while fading and at 1 while appearing.
			i = Mathf.Clamp01(i - 0.4f);
			renderer.material.color = Color.Lerp( renderer.material.color, color, Time.deltaTime / 2);
		}
		
		if(appear == true)
		{
			color = renderer.material.color;
			color.a = i;
			i = Mathf.Clamp01(i + 0.8f);
			renderer.material.color = Color.Lerp( renderer.material.color, color, Time.deltaTime);
		}
	
	}
}
