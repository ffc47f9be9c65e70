/*
 * On a left click, a raycast of up to 100 units that hits a collider tagged "backtomenu" loads
 * scene 1; a full-screen loading texture is drawn while a level load is in progress.
 */
using UnityEngine;

public class Menuback : MonoBehaviour {

	
	public bool isQuit;
	
	public Texture loadingTexture;
	bool loading = true;
	

	void Update()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		
		
		if(Input.GetMouseButtonDown(0))
		{
			if (Physics.Raycast(ray.origin, ray.direction, out hit, 100))
			{
				if(hit.collider.tag == "backtomenu")
				{
					Application.LoadLevel(1);
				}
				
			}
		}
		
		// Recomputed every frame, so the overlay shows only while Application.isLoadingLevel is
		// true.
		if(Application.isLoadingLevel) {
			
			loading = true;
			
		}
		
		else {
			
			
			loading = false;
			
		}
	}
	
	void OnGUI() {
		
		if (loading) {
			
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), loadingTexture);
			
		}
	}
}
