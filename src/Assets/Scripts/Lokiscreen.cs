/*
 * Plays a one-shot 13-frame flipbook while Lokiscreenactivate is true, swapping the main texture
 * and its "_Mask" alpha texture about every 0.03 seconds, then switches itself off.
 */
using UnityEngine;

public class Lokiscreen : MonoBehaviour {

	public int i;
	public Hitboxdetection Hitboxdetection;
	public float spriteframerate;
	public bool Lokiscreenactivate;
	public Texture2D[] loki;
	public Texture2D[] lokialpha;
	// Use this for initialization
	void Start () {
		Lokiscreenactivate = false;
		renderer.material.mainTexture = loki[0];
		renderer.material.SetTexture("_Mask", lokialpha[0]);
	}
	
	// Update is called once per frame
	void Update () {
		if(Lokiscreenactivate)
		{
			spriteframerate += Time.deltaTime;
			
			// loki and lokialpha need at least 13 entries each (indexes 0 to 12); this class never
			// resets i, so once it reaches 13, setting the flag again shows no new frames.
			if(spriteframerate>0.03f & i<13)
			{
					renderer.material.mainTexture = loki[i];
					renderer.material.SetTexture("_Mask", lokialpha[i]);
					i++;
					spriteframerate = 0f;
			}
			
			if(i==13)
			{
				Lokiscreenactivate = false;
			}
		}
	
	}
}
