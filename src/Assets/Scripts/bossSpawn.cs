/*
 * Runs a timed alien laser attack. The timer counts only while the game is unpaused, HP is
 * nonzero, the tutorial has ended and gosmaboss.pauseboss is false. Every 30 s randomboss is
 * rolled, and a 2 starts an attack: the alien slides in from the right, decelerates to a stop,
 * fires the laser through sprite-sheet frames every 0.05 s, then accelerates back out. Once it is
 * past its start x, Start resets everything. Damage comes only from the trigger callbacks during
 * the laser's hit frames.
 */
using UnityEngine;

public class bossSpawn : MonoBehaviour 
{
	public gosmaboss gosmaboss;
	public GameObject alien;
	public GameObject laser;
	public Texture2D[] lasertexture;
	public Texture2D[] alpha;
	public Alienimpact Alienimpact;
	public LindomarMovement LindomarMovement;
	public Hitboxdetection Hitboxdetection;
	public Tutorialscript Tutorialscript;

	private Vector3 alienmov;

	public AudioClip lasersound;
	
	private float timer;
	private int randomboss;

	private float velocidade;
	
	private bool vai;
	private bool novoataque;
	private bool acertar;
	private bool laservai;
	bool volta;
	private float framerate;
	/// <summary>
	/// Start also serves as the reset after each attack. Setting index to -1 after the sprite call
	/// makes the next laser sequence begin at frame 1.
	/// </summary>
	public void Start ()
	{ 
		SetSpriteAnimation (3, 8, 1, 24, 33);	
		timer = 0;
		novoataque = true;
		LindomarMovement.HUD2.transform.position = LindomarMovement.camera.camera.ViewportToWorldPoint(new Vector3(1, 1, 0.1f));
		alienmov.x = LindomarMovement.HUD2.transform.position.x + 57f;
		acertar = true;
		alienmov.y = -690f;
		alienmov.z = -825f;
		vai = false;
		laservai = false;
		velocidade = 1.05f;
		framerate = 0;
		
		laser.renderer.material.mainTexture = lasertexture[0];
		laser.renderer.material.SetTexture("_Mask", alpha[0]);
		
		volta = false;
		index = -1;
		randomboss = 0;
	}

	private void OnTriggerStay (Collider target)
	{
		// Only laser frames 20–21 hurt. acertar limits each attack to one hit. With thor set,
		// thorexplodirlaser absorbs the hit instead of removing 300 HP, and HP is clamped at 0.
		if(index >19 && index <22)
		{
			if(target.gameObject.name == "Lindomarsprite" && acertar == true)
			{
				acertar = false;
				
				if(Hitboxdetection.thor == true)
				{
					Alienimpact.thorexplodirlaser();
				}
				
				else
				{
					LindomarMovement.HP = LindomarMovement.HP - 300;
			
					if(LindomarMovement.HP < 0)
					{
						LindomarMovement.HP = 0;
					}
				}
			}
		}
	}
	private void OnTriggerEnter (Collider target)
	{
		if(index >19 && index <22)
		{
			if(target.gameObject.name == "Lindomarsprite" && acertar == true)
			{
				acertar = false;
				if(Hitboxdetection.thor == true)
				{
					Alienimpact.thorexplodirlaser();
				}
				
				else
				{
					LindomarMovement.HP = LindomarMovement.HP - 300;
			
					if(LindomarMovement.HP < 0)
					{
						LindomarMovement.HP = 0;
					}
				}
			}
		}
	}
	
	private void Update()
	{
		if(randomboss != 2 && LindomarMovement.pause == false && LindomarMovement.HP != 0
		   && Tutorialscript.end == true && gosmaboss.pauseboss == false)
		{
			timer += Time.deltaTime;
		}
		
		if(timer > 30f && randomboss != 2 && LindomarMovement.pause == false)
		{
			// The integer overload excludes the maximum, so this yields 1 or 2. A 2 stops the
			// timer and stays until Start clears it.
			randomboss = Random.Range(1, 3);
			timer = 0;
		}
		
		if(randomboss == 2 && novoataque == true && LindomarMovement.pause == false && Tutorialscript.end == true)
		{
			alienmov.z = Random.Range(-861f, -825f);
			acertar = true;
			novoataque = false;
			vai = true;
		}
		
		// This is per frame, not time-scaled. From 1.05 at -0.0085 per frame, the alien moves 124
		// frames and covers about 65 units before velocidade turns negative.
		if(vai == true && LindomarMovement.pause == false && velocidade > 0)
		{
			alienmov.x -= velocidade;
			velocidade -= 0.0085f;
		}
		
		// Clamping velocidade to 0 makes this fire once per attack. It plays the laser sound and
		// restarts the sheet from index -1.
		if(velocidade < 0)
		{
			velocidade = 0;
			index = -1;
			vai = false;
			LindomarMovement.lindomarsprite.audio.PlayOneShot(lasersound);
			laservai = true;
		}
		
		if(laservai == true && LindomarMovement.pause == false)
		{
			framerate += Time.deltaTime;
			if (framerate > 0.05f && index <23)
			{
				SetSpriteAnimation (3, 8, 1, 24, 33);
				laser.renderer.material.mainTexture = lasertexture[1];
				laser.renderer.material.SetTexture("_Mask", alpha[1]);
				framerate = 0;
				
				if(index > 22)
				{
					laservai = false;
					framerate = 0;
					volta = true;
					velocidade = 0;
				}
			}
		}
		if(volta == true && LindomarMovement.pause == false)
		{
			
			
			// Return speed is scaled by deltaTime, but it gains 0.6 every frame, so the exit
			// accelerates quickly.
			alienmov.x += velocidade *Time.deltaTime;
			velocidade += 0.6f;
		}
		
		if(alienmov.x > LindomarMovement.HUD2.transform.position.x + 57f)
		{
			Start();
		}
		
		alien.transform.position = alienmov;
	}

	int index;
	
	/// <summary>
	/// Maps index onto a colCount×rowCount sheet: u = index % colCount and v = index / colCount,
	/// with the y offset counted from the top. startFrame is re-added after the modulo, so from -1
	/// the index runs 1, 3, 5 … 21, 23. That makes 21 the only frame inside the damage window, and
	/// 23 ends the laser. For frame 21 on a 3×8 grid, u=0 and v=7, giving offset (0, 0). The main
	/// texture uses a tenth of a cell as its scale, while the mask uses a full cell.
	/// </summary>
	private void SetSpriteAnimation(int colCount, int rowCount, int startFrame, int endFrame, int fps)
	{
		framerate = 0;
		index++;
		
		index = index % (endFrame - startFrame) + startFrame;
		
		float size_x = 1.0f / colCount;
		float size_y = 1.0f / rowCount;
		var size = new Vector2(size_x, size_y);
		
		var scale = new Vector2(size_x / 10, size_y / 10);

		var uIndex = index % colCount;
		var vIndex = index / colCount;
		
		float offset_x = uIndex * size.x;
		float offset_y = (1.0f - size.y - vIndex * size.y);
		var offset = new Vector2(offset_x, offset_y);
		
		laser.renderer.material.SetTextureOffset ("_MainTex", offset);
		laser.renderer.material.SetTextureScale ("_MainTex", scale);
		
		laser.renderer.material.SetTextureOffset ("_Mask", offset);
		laser.renderer.material.SetTextureScale ("_Mask", size);

	}
}
