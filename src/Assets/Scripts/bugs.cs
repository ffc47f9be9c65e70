/*
 * A click opens a prefilled bug-report mail through a mailto link, in Portuguese on Portuguese
 * systems and in English otherwise.
 */
using UnityEngine;

public class bugs : MonoBehaviour {


	// Use this for initialization
	void Start () {	
	
	}

	void OnMouseDown()
	{
		if(Application.systemLanguage.ToString() == "Portuguese")
		{
			Application.OpenURL("mailto:support@mail.example?subject=Bug no Ale Rush" + "&body=Encontrei esse bug: ");
		}
		else
		{
			Application.OpenURL("mailto:support@mail.example?subject=Ale Rush Bug found" + "&body=I found this bug: ");
		}
	}
}
