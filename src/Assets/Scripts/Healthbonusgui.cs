/*
 * Shows a multiplier label from HP: blank at 100 or less, X2 above 100 and X3 above 200. X3 wins
 * where the two ranges overlap.
 */
using UnityEngine;

public class Healthbonusgui : MonoBehaviour {

	public TextMesh thistext;
	public LindomarMovement LindomarMovement;

	void Update(){

		if (LindomarMovement.HP <= 100) {
			thistext.text = " ";
		}

		if (LindomarMovement.HP > 100 && LindomarMovement.HP < 225) {
			thistext.text = "X2";
		}

		if (LindomarMovement.HP > 200 && LindomarMovement.HP < 325) {
			thistext.text = "X3";
		}

	}
}
