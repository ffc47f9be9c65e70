/*
 * Clicking this object's collider moves cameraz to a fixed position.
 */
using UnityEngine;

public class Backmenu : MonoBehaviour
{
	public GameObject cameraz;
	void OnMouseDown ()
	{
		cameraz.transform.position = new Vector3 (0, 1, -35.27399f);
	}
}
