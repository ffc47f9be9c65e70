/*
 * A left click opens a market store link and destroys this button.
 */
using UnityEngine;

public class rateyesscript : MonoBehaviour 
{	
	void Start () 
	{
	
	}
	
	void Update () 
	{
	
	}
	
	void OnMouseDown () 
	{
		if (Input.GetMouseButtonDown (0)) 
		{
			Application.OpenURL ("market://details?id=com.velberia.alerush");
			Destroy (gameObject);
		}
	}
}
