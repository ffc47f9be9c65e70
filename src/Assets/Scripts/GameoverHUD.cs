/*
 * After game over, slides the HUD along z while its speed drops by 0.08 each frame from 80 down to
 * zero. Outside game over it resets position and speed every frame.
 */
using UnityEngine;

public class GameoverHUD : MonoBehaviour
{

		public LindomarMovement LindomarMovement;
		private float speed;
		private Vector3 hud;

		// Use this for initialization
		void Start ()
		{
				hud.x = -106.2831f;
				hud.y = -21.25092f;
				hud.z = -735.2185f;
				speed = 80f;
		}
	
		// Update is called once per frame
		void Update ()
		{
		transform.position = hud;
			
			
		if (LindomarMovement.gameover && speed > 0f) {
				hud.z = hud.z - speed * Time.deltaTime;
				speed = speed - 0.08f;
			} else if (!LindomarMovement.gameover) {
			Start();
			}

		}
}
