/*
 * Loads scene 1 when this object is clicked. While Unity reports a level load, it covers the
 * screen with loadingTexture2 on Portuguese systems, or loadingTexture otherwise.
 */
using UnityEngine;

public class Optionback : MonoBehaviour {
	
	public bool isQuit;
	
	public Texture loadingTexture;
	public Texture loadingTexture2;
	bool loading = true;
	

	
	void OnMouseDown()
	{
		Application.LoadLevel(1);
	}
	
	void Update()
	{
		if(Application.isLoadingLevel) {
			
			loading = true;

		}
		
		else {

			loading = false;
			
		}
	}

	void OnGUI() {
		
		if (loading) {
			
			if(Application.systemLanguage.ToString() == "Portuguese")
			{
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), loadingTexture2);
				
			}
			else
			{
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), loadingTexture);
			}
		}
	}
}
