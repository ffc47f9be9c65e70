/*
 * Drives one main-menu button chosen by its tag. On start it swaps in Portuguese artwork from
 * Shoparrow.traducao when the system language is Portuguese. On click it loads scene 2 for
 * "Start", or moves the shared camera to the options or shop area.
 */
using UnityEngine;

public class MenuScript : MonoBehaviour
{
	public Shoparrow Shoparrow;
	bool loading;
	public GameObject cameraz;
	public Texture loadingTexture;
	public Texture loadingTexture2;
	
	
	// Use this for initialization
	void Start ()
	{
		Application.targetFrameRate = 60;
		// Each tag is tested on its own, so an object with any other tag keeps its default
		// texture.
		if(Application.systemLanguage.ToString() == "Portuguese")
		{
			if(this.gameObject.tag == "Start")
			{
				this.gameObject.renderer.material.mainTexture = Shoparrow.traducao[2];
			}
			
			if(this.gameObject.tag == "Options")
			{
				this.gameObject.renderer.material.mainTexture = Shoparrow.traducao[3];
			}
			
				if(this.gameObject.tag == "Shop")
			{
				this.gameObject.renderer.material.mainTexture = Shoparrow.traducao[4];
			}
		}
		
		
	}
	
	void OnMouseDown()
	{
		
		
		if(this.gameObject.tag == "Start")
		{
			// Setting loading makes OnGUI cover the screen with a loading image during LoadLevel;
			// this class never clears the flag.
			loading = true;
			
			Application.LoadLevel(2);
		}
		
		if(this.gameObject.tag == "Options")
		{
			cameraz.transform.position = new Vector3(154.6726f,-202.6075f,-35.27399f);
			
		}
		
		if(this.gameObject.tag == "Shop")
		{
			print("lel");
			cameraz.transform.position = new Vector3(-178.5519f,174.1526f,-35.27399f);
			PlayerPrefs.SetInt("showpnew",6);
			
		}
	}
	
	void OnGUI() {
		
		if (loading) {
			
			// The Portuguese system language selects loadingTexture2; every other language gets
			// loadingTexture.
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
