/*
 * On a left-button press, casts a ray from the main camera through the mouse position. If the
 * first collider hit within 100 units is tagged Continue, play resumes through Button_pause.
 */
using UnityEngine;

public class Continue_button : MonoBehaviour {
    public GameObject Continue;
    public Button_pause Button_pause; 
	// Update is called once per frame
	void Update () {
        
        Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
        RaycastHit hit;

        if (Input.GetMouseButtonDown (0)) {
            if (Physics.Raycast (ray.origin, ray.direction, out hit, 100)) {
                if (hit.collider.tag == "Continue") {
                    Button_pause.Continue();
                } 
            }
        }
	}
}
