/*
 * Clicking an object tagged Tutorialback steps Tutorialscript.i back by one, never below zero,
 * then calls pressed.
 */
using UnityEngine;

public class tutorialscriptback : MonoBehaviour {
public LindomarMovement LindomarMovement;
public Tutorialscript Tutorialscript;

	void OnMouseDown()
	{
		if (gameObject.tag == "Tutorialback") {
			if(Tutorialscript.i > 0){
					Tutorialscript.i--;
				}
				Tutorialscript.pressed();
				}
}
}
