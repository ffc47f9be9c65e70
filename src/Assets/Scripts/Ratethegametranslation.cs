/*
 * On Portuguese systems, replaces the TextMesh text of the rate prompt by tag (ratefun, raterate,
 * rateyes, rateno); other languages and tags keep the text set on the object.
 */
using UnityEngine;

public class Ratethegametranslation : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The SystemLanguage enum is compared by its name, so only the exact value "Portuguese"
		// matches.
		if(Application.systemLanguage.ToString() == "Portuguese")
		{
			if(gameObject.tag == "ratefun")
			{
				gameObject.GetComponent<TextMesh>().text = "Se Divertindo?";
			}
			
			if(gameObject.tag == "raterate")
			{
				gameObject.GetComponent<TextMesh>().text = "Avalie o jogo!";	
			}
			
			if(gameObject.tag == "rateyes")
			{
				gameObject.GetComponent<TextMesh>().text = "Sim!";	
			}
			
				if(gameObject.tag == "rateno")
			{
				gameObject.GetComponent<TextMesh>().text = "Nao!";	
			}
		}
	
	}

	// Update is called once per frame
	void Update () {
	
	}
}
