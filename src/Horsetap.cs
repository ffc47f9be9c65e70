/*
 * Switches to a Portuguese texture and mask when the system language is Portuguese, then pulses
 * the material's alpha between roughly 0.7 and 0.9 on every physics step.
 */
using UnityEngine;

public class Horsetap : MonoBehaviour {
	private bool fade;
	public diebutton diebutton;
	private bool appear;
	private Color color;
	private float i;
	public Texture2D alpha;
	private GameObject Diescript;
	// Use this for initialization
	void Start () {
		Diescript = GameObject.Find ("diebutton");
		diebutton Diebuttonscript = (diebutton)Diescript.GetComponent(typeof(diebutton));
		if(Application.systemLanguage.ToString() == "Portuguese")
		{
			gameObject.renderer.material.mainTexture = Diebuttonscript.traducao[2];
			gameObject.renderer.material.SetTexture("_Mask",alpha);
		}
		fade = true;
		appear = false;
	}
	
	void FixedUpdate () {
		
		// These thresholds flip the direction, so alpha ping-pongs inside this band.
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
			// A step of 1.5 clamps i to 0 or 1, so the target alpha is always fully clear or fully
			// opaque, and Lerp eases toward it.
			i = Mathf.Clamp01(i - 1.5f);
			renderer.material.color = Color.Lerp(renderer.material.color, color, Time.deltaTime);
		}
		
		if(appear == true)
		{
			color = renderer.material.color;
			// The old i sets the target before i is updated, so on the first frame after a switch
			// the target is still the previous extreme.
			color.a = i;
			i = Mathf.Clamp01(i + 1.5f);
			renderer.material.color = Color.Lerp(renderer.material.color, color, Time.deltaTime);
		}
	}
}
