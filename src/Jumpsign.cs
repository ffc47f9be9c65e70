/*
 * Keeps a jump sign 2 units left of the platform's obstacle position and bobs it along z. While x
 * is above -200, its z speed sweeps from 10 down to -10 and back by one unit per frame. The y and
 * z it starts with come from its own position, and it shows a Portuguese texture when the system
 * language is Portuguese.
 */
using UnityEngine;

public class Jumpsign : MonoBehaviour {
	public Plataforma Plataforma;
	private Vector3 jumpsign;
	private bool coletaveldescer;
	public diebutton diebutton;
	private bool coletavelsubir;
	private float coletavelspeed;
	public Texture2D pule;
	// Use this for initialization
	void Start () {
		if(Application.systemLanguage.ToString() == "Portuguese")
		{
		gameObject.renderer.material.mainTexture = this.diebutton.traducao[3];
		renderer.material.SetTexture("_Mask", pule);
		}
		coletaveldescer = true;
		coletavelsubir = false;
		coletavelspeed = 10;
		// Update replaces this x with the obstacle's x minus 2 on the first frame.
		jumpsign = new Vector3(this.Plataforma.obstaculos.x -4,gameObject.transform.position.y, gameObject.transform.position.z);
	}
	
	// Update is called once per frame
	void Update () {
		jumpsign.x = this.Plataforma.obstaculos.x -2;
		
		if(gameObject.transform.position.x > -200)
		{
			jumpsign.z += coletavelspeed * Time.deltaTime;
			
			if(coletaveldescer == true)
			{
				// The speed only changes by whole steps from 10, so it lands exactly on -10; a
				// full sweep takes 20 frames.
				if(coletavelspeed != -10)
				{
					coletavelspeed--;
				}
				else
				{
					coletavelsubir = true;
					coletaveldescer = false;
				}
			}
			
			if(coletavelsubir == true)
			{
				if(coletavelspeed != 10)
				{
					coletavelspeed++;
				}
				else
				{
					coletaveldescer = true;
					coletavelsubir = false;
				}
			}
		}
		gameObject.transform.position = jumpsign; 
	}
}
