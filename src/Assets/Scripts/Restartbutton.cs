/*
 * On a left click, a 100-unit raycast along LindomarMovement's ray that hits a "Restart" collider
 * replays the game, moves Button_pause.Backmov to z -700 and unpauses.
 */
using UnityEngine;

public class Restartbutton : MonoBehaviour {


	public GameObject restartbtn;
	public LindomarMovement LindomarMovement;
	public playagainsc playagainsc;
	public Button_pause Button_pause;

	void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{
			// The hit result is written into LindomarMovement.hit, which is shared with that
			// class.
			if (Physics.Raycast(LindomarMovement.ray.origin,LindomarMovement.ray.direction, out LindomarMovement.hit , 100))
			{
				if(LindomarMovement.hit.collider.tag == "Restart")
				{
					playagainsc.OnMouseDown();
					Button_pause.Backmov.z = -700;
					LindomarMovement.pause = false;
				}

			}
		}

	}
}
