/*
 * Drives one spawned boss through a sequence of phases. It slides in from the right while
 * decelerating, throws four meteors at randomized intervals, waits 3 s, then advances to 34 units
 * right of the player. It stays vulnerable for 5 s, during which punches reduce vida. Finally it
 * retreats right, accelerating, destroys itself and clears gosmaboss.pauseboss. Phase is tracked
 * by the indo, indo2, stopvec, voltando, t1, t2 and meteordelay flags. Movement is skipped while
 * paused, but the death effects at zero vida keep running.
 */
using UnityEngine;

public class bossgosmamove : MonoBehaviour 
{
	GameObject gosmascript;
	GameObject hitboxscript;
	public GameObject explosion;
	private float Rx;
	private float Rz;
	private bool explode;
	private float timerexplode;
	private float rotexplode;
	
	private float velocidade;
	private bool indo;
	private bool indo2;
	private bool voltando;
	
	private Vector3 gosma;
	private Vector3 meteor;
	
	public float timer;
	
	private bool playdeath;
	
	private bool tacameteoro;
	public GameObject meteoro;
	private float timer2;
	private int contador;
	private float randZ;
	private bool t1;
	private bool t2;
	private float timermet;
	private bool meteordelay;
	
	public int vida;
	private bool tiravida;
	private bool begin;
	private int index;
	private float frame;
	private Vector3 scalet;
	private GameObject lindomarscript;
	private bool morreu;
	private bool ataque;
	
	private bool stopvec;
	
	private float tempo;
	float timerpisca;
	private bool paracaralho;
	private Shader shader1;
	private bool randomize;
	public AudioClip hit;
	bool playsong;
	
	
	// Use this for initialization
	void Start () 
	{
		begin = false;
		randomize = false;
		timerpisca = 0;
		paracaralho = true;
		tempo = 0;
		stopvec = false;
		ataque = false;
		morreu = false;
		playdeath = true;
		rotexplode = 0;
		timerexplode = 0;
		explode = false;
		Rx = 0;
		Rz = 0;
		frame = 0;
		SetSpriteAnimation (4, 4, 0, 15, 15);	
		index = 0;
		
		tiravida = false;
		vida = 15;
		
		meteordelay = false;
		
		t1 = false;
		t2 = true;
		
		randZ = 0;
		
		contador = 0;
		timer2 = 0;
		
		timer = 0;
		timermet = 0;
		
		velocidade = 1.33f;
		
		indo = true;
		
		voltando = false;
		
		tacameteoro = false;
		
		indo2 = false;
		
		// The start x is 80 units right of the HUD2 anchor, which sits at the camera's top-right
		// viewport corner.
		lindomarscript = GameObject.Find ("Lindomarsprite");
		LindomarMovement LindomarMovement = (LindomarMovement)lindomarscript.GetComponent(typeof(LindomarMovement));

		LindomarMovement.HUD2.transform.position = LindomarMovement.camera.camera.ViewportToWorldPoint(new Vector3(1, 1, 0.1f));
		gosma.x = LindomarMovement.HUD2.transform.position.x + 80f;
		gosma.y = -695f;
		
		gosma.z = -845f;

		meteor.x = 0;
		meteor.y = 0;
		meteor.z = 0;
		
		// A scale x of 65 sets the facing; the retreat flips it to -65 to mirror the sprite.
		scalet.x = 65;
		scalet.y = 65;
		scalet.z = 0.1f;
		
		gameObject.transform.localScale = scalet;
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		lindomarscript = GameObject.Find ("Lindomarsprite");
		LindomarMovement LindomarMovement = (LindomarMovement)lindomarscript.GetComponent(typeof(LindomarMovement));
		
		if(LindomarMovement.pause == false)
		{
			
		if(LindomarMovement.atacar == false)
		{
			ataque = true;	
		}
			
			
		if(playsong == true)
		{
			LindomarMovement.audio.PlayOneShot(hit);
			playsong = false;
		}
			
		frame += Time.deltaTime;
		if (frame > 0.037f)
		{
			SetSpriteAnimation (4, 4, 0, 15, 15);
			frame = 0;
		}
		
		// Deceleration is per frame. From 1.33 at -0.0085 per frame, the boss moves 157 frames and
		// covers about 105 units before stopping.
		if(indo == true && indo2 == false && stopvec == false)
		{
			gosma.x -= velocidade;
			velocidade -= 0.0085f;
			
			if(velocidade <= 0)
			{
				velocidade = 0;
				indo = false;
			}
			
			gameObject.transform.position = gosma;
		}
		
		if(indo == false && contador < 4 && indo2 == false && stopvec == false)
		{
			
			// Each wait starts at a random 0–0.8 s, so the gap before the 1.5 s throw varies from
			// 0.7 to 1.5 s.
			if(randomize == false)
			{
			timer = Random.Range(0f, 0.8f);
			randomize = true;
			}
			
			if(t1 == false)
			timer += Time.deltaTime;
			
			if(timer >= 1.5f)
			{
				randZ = Random.Range(-25f, 10f);
				contador ++;
				tacameteoro = true;
				timer = 0;
				randomize = false;

						
				// After the fourth meteor, a 3 s delay runs. Then the advance phase starts at
				// velocidade 0.5, and t1 halts the throw timer.
				if(contador >= 4)
				{
					meteordelay = true;
				}
			}
			
			gameObject.transform.position = gosma;
		}
		
		if(meteordelay == true)
		{timermet += Time.deltaTime;}
		
		if(timermet >= 3f)
		{
			velocidade = .5f;
			indo2 = true;
			timer = 0;
			timermet = 0;
			t1 = true;
			
			meteordelay = false;
			
			gameObject.transform.position = gosma;
		}
		
		if(tacameteoro == true)
		{
			// Meteors spawn 50 units right and 10 up from the boss, at a random z offset of -25 to
			// 10. Each is tagged "meteorotag".
			Vector3 position = new Vector3(this.transform.position.x + 50 , this.transform.position.y + 10, this.transform.position.z + randZ);
			Quaternion rotation = Quaternion.Euler(90, 0, 0); 
			
			
			meteoro.transform.rotation = rotation;
			
			GameObject newmeteoro = (GameObject)Instantiate(meteoro, position, rotation);
			newmeteoro.tag = "meteorotag";
			tacameteoro = false;
		}
		
		if(indo2 == true && indo == false && tacameteoro == false && voltando == false && stopvec == false)
		{
			
			// After the first landed punch, paracaralho is false and this branch stops moving the
			// boss.
			if(paracaralho == true)
			gosma.x -= velocidade * 1.5f;
			
			// On arrival, begin enables hits, t2 false starts the 5 s vulnerable window timed by
			// timer2, and stopvec freezes the movement branches.
			if(gosma.x <= (LindomarMovement.lindomar.x + 34))
			{
				velocidade = 0;
				indo2 = false;
				begin = true;
				t2 = false;
				stopvec = true;
			}

			else
			{		
				gameObject.transform.position = gosma;
			}
		}
		
		if(t2 == false)
		{timer2 += Time.deltaTime;}
		
		if(timer2 >= 5f)
		{
			voltando = true;
			timer2 = 0;
			t2 = true;
			stopvec = false;
		}
		
		// && binds tighter than ||, so this runs when retreating outside the advance, or when dead
		// with stopvec false. Starting from velocidade 0, it reaches 1.7 after 200 frames. At that
		// point the object is destroyed and pauseboss is cleared so the spawner's timers resume.
		if(voltando == true && indo2 == false || morreu == true && stopvec == false)
		{
			gosma.x += velocidade;
			velocidade += 0.0085f;

			scalet.x = -65;
			gameObject.transform.localScale = scalet;

			if(velocidade >= 1.7f)
			{				
			Destroy(gameObject);
						
			gosmascript = GameObject.Find ("bossgosmaspawn");
			gosmaboss gosmaboss = (gosmaboss)gosmascript.GetComponent(typeof(gosmaboss));
				
			gosmaboss.pauseboss = false;
			
			}
			
			gameObject.transform.position = gosma;
		}
		}
		
		// Death explosions spawn every 0.15 s at random offsets of x 0–20 and z -20–25, with a yaw
		// of -90 to 90.
		if(explode == true && morreu == true)
		{
			timerexplode += Time.deltaTime;
			
			if(timerexplode >= 0.15f)
			{
				Rx = Random.Range(0f,20f);
				Rz = Random.Range(-20f,25f);
				rotexplode = Random.Range(-90f,90f);
				
				Vector3 position = new Vector3(this.transform.position.x + Rx, this.transform.position.y + 5f, this.transform.position.z + Rz);
				Quaternion rotation = Quaternion.Euler(90, rotexplode, 0);
				explosion.transform.rotation = rotation;
			
				Instantiate(explosion, position, rotation);
				
				timerexplode = 0;
			}
		}

		if(tiravida == true)
		{
			vida --;
			tiravida = false;
		}
		
		// Runs every frame once vida ≤ 0. The death sound from the tagged alien's Alienmovement
		// plays once, the retreat is forced, and the color alternates red and white every 0.25 s.
		if(vida <= 0)
		{
			if(playdeath == true)
			{
				GameObject alien = GameObject.FindGameObjectWithTag("OAlienoriginal");
				Alienmovement Alienmovement = (Alienmovement)alien.GetComponent(typeof(Alienmovement));
				LindomarMovement.lindomarsprite.audio.PlayOneShot(Alienmovement.goomba);
				playdeath = false;
			}
			
			morreu = true;
			explode = true;
			
			voltando = true;
			timer2 = 0;
			t2 = true;
			
			stopvec = false;
			
			tempo += Time.deltaTime;
			if(tempo >= 0.25f && tempo < 0.5f)
			{
				gameObject.renderer.material.color = Color.white;
			}
			
			if(tempo < 0.25f)
			{
				gameObject.renderer.material.color = Color.red;
			}
			
			if(tempo >= 0.5f)
			{
				tempo = 0;
			}
		}
		
		meteoro.transform.position = meteor;
	
	}
	
	/// <summary>
	/// A hit counts only if the player is attacking and ataque is armed. ataque is re-armed in
	/// Update whenever atacar is false, so each attack counts once. The boss must also be in its
	/// window (begin set, timer2 ≤ 5 s), and the collider must be LindopunchHitbox. A hit shakes
	/// the gosma, removes one vida, adds score and queues the hit sound for the next Update.
	/// </summary>
	void OnTriggerStay (Collider target)
	{
		lindomarscript = GameObject.Find ("Lindomarsprite");
		LindomarMovement LindomarMovement = (LindomarMovement)lindomarscript.GetComponent(typeof(LindomarMovement));
		
		if(LindomarMovement.atacar == true && ataque == true)
		{
			if(timer2 <= 5f)
			{
				if(begin == true)
				{
					if(target.gameObject.name == "LindopunchHitbox")
					{		
						
					GameObject alientree = GameObject.FindGameObjectWithTag("gosmatag");
					Alienbigtreme Alienbigtreme = (Alienbigtreme)alientree.GetComponent(typeof(Alienbigtreme));
						
					paracaralho = false;
						Alienbigtreme.starttremevida = false;
						Alienbigtreme.tremevidaesquerda = false;
						Alienbigtreme.tremevidadireita = true;
						
						Alienbigtreme.starttremevida = true;					
						
						hitboxscript = GameObject.Find ("LindopunchHitbox");
						Hitboxdetection Hitboxdetection = (Hitboxdetection)hitboxscript.GetComponent(typeof(Hitboxdetection));
						
						vida --;
						ataque = false;
						Hitboxdetection.Addscore();
						
						playsong = true;
					}
				}
			}
		}
	}
	
	
	/// <summary>
	/// With (4,4,0,15), startFrame is 0, so index simply becomes (index+1) % 15. It cycles through
	/// 14 of the 16 cells every 0.037 s, and the last cell is never shown.
	/// </summary>
	private void SetSpriteAnimation(int colCount, int rowCount, int startFrame, int endFrame, int fps)
	{
		index++;
		
		index = index % (endFrame - startFrame) + startFrame;
		
		float size_x = 1.0f / colCount;
		float size_y = 1.0f / rowCount;
		var size = new Vector2(size_x, size_y);
		
		var uIndex = index % colCount;
		var vIndex = index / colCount;
		
		float offset_x = uIndex * size.x;
		float offset_y = (1.0f - size.y - vIndex * size.y);
		var offset = new Vector2(offset_x, offset_y);
		
		renderer.material.SetTextureOffset ("_MainTex", offset);
		renderer.material.SetTextureScale ("_MainTex", size);
		
		renderer.material.SetTextureOffset ("_Mask", offset);
		renderer.material.SetTextureScale ("_Mask", size);
	}
}
