/*
 * Menu button that turns blue while hovered and white when the pointer leaves. A click quits when
 * isQuit is set and otherwise loads scene 2. A full-screen loading texture is drawn while a level
 * load is in progress.
 */
using UnityEngine;

public class Optiongo : MonoBehaviour {
	
	public bool isQuit;
	
	public Texture loadingTexture;
	bool loading = true;
	
	
	// Use this for initialization
	void Awake ()
	{
		
	}
	
	// Update is called once per frame
	void Update () {

		
		if(Application.isLoadingLevel) {
			
			loading = true;
			
		}
		
		else {
			
			
			loading = false;
			
		}
	}

	void OnMouseEnter()
	{
		renderer.material.color = Color.blue;
	}
	
	void OnMouseExit()
	{
		renderer.material.color = Color.white;
	}
	
	void OnMouseDown()
	{
		if(isQuit)
		{
			Application.Quit();
		}
		
		else
		{
			Application.LoadLevel(2);
		}
		
	}
	
	
	void OnGUI() {
		
		if (loading) {
			
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), loadingTexture);
			
		}
	}
}
