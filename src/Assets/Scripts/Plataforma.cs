/*
 * Runs one recycled obstacle that scrolls from right to left and kills the player on contact.
 * Update moves the obstaculos position by gamespeed times LindomarMovement.deltatime. When the
 * timer passes plataformatimer and the obstacle is parked at x -200 or below, Update may pick one
 * of four kinds, set its texture, mask, depth and scale, and place it at x 130. The trigger
 * callbacks compare the player position with that position for each kind and call
 * Matarporplataforma, which can start a short camera shake that Update plays out. HP, ground
 * height, jump state and the camera vector live on LindomarMovement, which this class writes
 * directly.
 */
using UnityEngine;

public class Plataforma : MonoBehaviour {
	
	public gosmaboss gosmaboss;
	public Hitboxdetection Hitboxdetection;
	public LindomarMovement LindomarMovement;
	public Energybarpower Energybarpower;
	public Alienimpact Alienimpact;
	public Elementos Elementos;
	public Texture2D[] obstaculosprite;
	public Texture2D[] obstaculoalpha;
	public Texture2D[] lindomarmortoporplataforma;
	public Vector3 obstaculos;
	public int randomobs;
	int random;
	public bool buraco;
	public bool casagd;
	public bool casapeq;
	public bool muropeq;
	public bool murogd;
	private int plataformatimer;
	public bool plataformanatela;
	Vector3 obstaculoscale;
	bool starttremecamera;
	bool tremecamera;
	bool tremecameraesquerda;
	bool tremecameradireita;
	float timercamera;
	float vidaspeed;

	public AudioClip impacto;
	// Use this for initialization
	public void Start () {
		starttremecamera = false;
		tremecameradireita = false;
		tremecameraesquerda = false;

		// This is the next LindomarMovement.timer threshold; each roll raises it by 14, so rolls
		// come at most once per 14 timer units.
		plataformatimer = 14;
		vidaspeed = 100;
		// x -500 parks the obstacle off screen, below the -200 and -210 thresholds that Update
		// checks.
		obstaculos.x = -500;
		obstaculos.y = -692;
		obstaculos.z = -843;
		obstaculoscale.x = 1;
		obstaculoscale.y = 1;
		obstaculoscale.z = 1;
		random = 0;
		randomobs =0;
		plataformanatela = false;
	}

	/// <summary>
	/// Kills the player by zeroing HP and setting both death flags; an active thor shield is also
	/// flagged to explode, with its sound. Every kind except 0 also starts the camera shake, plays
	/// the impact sound and clears pular.
	/// </summary>
	void Matarporplataforma()
	{
		LindomarMovement.HP = 0;
		LindomarMovement.mortelindo = true;
		LindomarMovement.mortoporplataforma = true;
		if(Hitboxdetection.thor == true)
		{
			Hitboxdetection.shieldexplode = true;
			LindomarMovement.lindomarsprite.audio.PlayOneShot(Alienimpact.thorshieldexplode);
		}
		if(randomobs != 0)
		{
			starttremecamera = true;
			tremecameradireita = true;
			LindomarMovement.lindomarsprite.audio.PlayOneShot(impacto);
			LindomarMovement.pular = false;
		}
	}

	void OnTriggerStay(Collider target)
	{
		// The single & evaluates both sides; the HP check stops repeat kills once the player is
		// dead.
		if(target.gameObject.name =="Lindomarsprite" & LindomarMovement.HP != 0)
		{
			
			// Kind 1 kills only while the player's z is below -837 and the obstacle x lies in x-10
			// < obs <= x+9 of the player; with the player at x 0, that is from just above -10 up
			// to 9.
			if(randomobs == 1 & LindomarMovement.lindomar.z <-837f & obstaculos.x <= LindomarMovement.lindomar.x+9f & obstaculos.x > LindomarMovement.lindomar.x -10f)
			{					
				Matarporplataforma();
			}

			// Kind 3 kills a player below z -834 once the obstacle x is less than player x + 14.4;
			// at or above -834, ground is raised to -830.9 instead.
			if(randomobs == 3)
			{

				if(LindomarMovement.lindomar.z <-834f & obstaculos.x < LindomarMovement.lindomar.x+14.4f )
				{
					Matarporplataforma();
				}

				if(LindomarMovement.lindomar.z >= -834f)
				{
					LindomarMovement.ground = -830.9f;
				}
			}

			// Kind 0 kills a player at or below z -856 inside x-14.1 < obs < x+10.3 and sets
			// ground to -900, below the -859.674 that OnTriggerExit restores. A player not already
			// jumping is switched to pular with jumpspeed 0.
			if(randomobs == 0 & LindomarMovement.lindomar.z <= -856f & obstaculos.x < LindomarMovement.lindomar.x + 10.3f & obstaculos.x> LindomarMovement.lindomar.x-14.1f )
			{
				if(LindomarMovement.pular == true)
				{
					LindomarMovement.ground = -900f;

					Matarporplataforma();
				}
				else
				{
					Matarporplataforma();
					LindomarMovement.pular = true;
					LindomarMovement.jumpspeed = 0;
					LindomarMovement.ground = -900f;
				}

			}

			// Kind 2 kills below z -850.6853 once obs <= x+20; at or above -850.2409, and within
			// 50 units ahead, it raises ground to -839.1335.
			if(randomobs == 2)
			{
				if(LindomarMovement.lindomar.z <-850.6853f & obstaculos.x <= LindomarMovement.lindomar.x+20f )
				{
					Matarporplataforma();
				}

				if(LindomarMovement.lindomar.z >= -850.2409f & obstaculos.x < LindomarMovement.lindomar.x + 50f)
				{
					LindomarMovement.ground = -839.1335f;
					
				}
			}


		}
	}
	
	/// <summary>
	/// Leaving the trigger puts ground back at -859.674; a player not already jumping is set to
	/// pular with jumpspeed 0.
	/// </summary>
	void OnTriggerExit()
	{
		if(LindomarMovement.pular == true)
		{
			LindomarMovement.ground = -859.674f;
		}

		else
		{
			LindomarMovement.jumpspeed = 0;
			LindomarMovement.pular = true;
			LindomarMovement.ground = -859.674f;
		}
	}

	/// <summary>
	/// Repeats the kind 1 check on entry, so a hit is caught on the first overlapping frame as well
	/// as in OnTriggerStay.
	/// </summary>
	void OnTriggerEnter(Collider target)
	{
		if(target.gameObject.name =="Lindomarsprite" & LindomarMovement.HP != 0 )
		{

			if(randomobs == 1 & LindomarMovement.lindomar.z <-837f & obstaculos.x <= LindomarMovement.lindomar.x+9f & obstaculos.x > LindomarMovement.lindomar.x -10f)
			{					
				Matarporplataforma();
			}


		}
	}

	// Update is called once per frame
	void Update () {
		// Scrolling runs only while unpaused and past x -210, so a parked obstacle stays put.
		if(!LindomarMovement.pause & obstaculos.x > -210f)
		{
			// Once the obstacle x is less than estatua's x plus 20, it jumps back to x 170.
			if(obstaculos.x - LindomarMovement.estatua.x < 20)
			{
				obstaculos.x = 170;
			}

			if(!Energybarpower.begin)
			{
				obstaculos.x -= LindomarMovement.gamespeed* LindomarMovement.deltatime;
			}
			
			// While Energybarpower.begin is set, an obstacle left of x -14 keeps scrolling out,
			// and one at or right of -14 is parked at -500 at once.
			if(Energybarpower.begin & obstaculos.x < -14)
			{
				obstaculos.x -= LindomarMovement.gamespeed* LindomarMovement.deltatime;
			}
			
			if( Energybarpower.begin & obstaculos.x >= -14)
			{
				obstaculos.x = -500;

			}

		}

		if(LindomarMovement.timer >= plataformatimer & !LindomarMovement.pause & !LindomarMovement.gameover & !Energybarpower.begin & obstaculos.x <= -200)
		{			
			
			// While gosmaboss.pauseboss is set, nothing is rolled and the threshold stays where it
			// is.
			if(!gosmaboss.pauseboss & obstaculos.x < -200)
			{
				plataformatimer = plataformatimer +14;
				// Range(1, 4) yields 1, 2 or 3, so a roll spawns an obstacle one time in three.
				random = Random.Range(1, 4);
			}

			if(random == 3)
			{
				
				
				random = 999;
				// randomobs is 0 to 3 and indexes obstaculosprite and obstaculoalpha, so each
				// needs at least four entries.
				randomobs = Random.Range(0,4); 
				renderer.material.mainTexture = obstaculosprite[randomobs];
				renderer.material.SetTexture("_Mask", obstaculoalpha[randomobs]);
				// x 130 is above the -200 parking threshold, so no new roll happens until this
				// obstacle scrolls back out.
				obstaculos.x = 130;
				
				if(randomobs == 0)
				{
					plataformanatela = true;
					buraco = true;
					obstaculos.z = -861.8743f;
					obstaculoscale.x = 5;
					obstaculoscale.z = 4;

				}
				
				if(randomobs == 1)
				{
					plataformanatela = true;
					obstaculos.z = -856.1251f;
					muropeq = true;
					obstaculoscale.x = 2;
					obstaculoscale.z = 3;
					
					
				}
				
				
				if(randomobs == 2)
				{
					plataformanatela = true;
					
					murogd = true;
					obstaculos.z = -857.7865f;
					obstaculoscale.x = 4.5f;
					obstaculoscale.z = 2.5f;
				}
				
				if(randomobs == 4)
				{
					plataformanatela = true;
					casagd = true;
					obstaculoscale.x = 8;
					obstaculoscale.z = 5;
				}
				
				if(randomobs == 3)
				{
					plataformanatela = true;
					casapeq = true;
					obstaculoscale.x = 4;
					obstaculoscale.z = 4;
					obstaculos.z = -853.7195f;
				}
				random = 20;
			}
			
		}
		// Scale and position are written from the fields every frame, even while paused.
		transform.localScale= obstaculoscale;
		gameObject.transform.position = obstaculos; 

		// The shake swings the camera x between -109.05 and -103.4086 at vidaspeed units per
		// second for 0.25 seconds, then resets it to -106.0086. At vidaspeed 100, the first
		// rightward swing from -106.0086 covers 2.6 units in 0.026 seconds.
		if(starttremecamera)
		{
			tremecamera = true;

			timercamera = timercamera + LindomarMovement.deltatime;
		}

		if(tremecamera)
		{
			if(tremecameraesquerda)
			{
				LindomarMovement.cameravector.x = LindomarMovement.cameravector.x - vidaspeed*LindomarMovement.deltatime;
				if(LindomarMovement.cameravector.x <= -109.05f )
				{
					tremecameradireita = true;
					tremecameraesquerda = false;
				}
			}
			
			if(tremecameradireita)
			{
				LindomarMovement.cameravector.x = LindomarMovement.cameravector.x + vidaspeed*LindomarMovement.deltatime ;
				if(LindomarMovement.cameravector.x >= -103.4086f )
				{
					tremecameraesquerda = true;
					tremecameradireita = false;
				}
			}

			if(timercamera > 0.25f)
			{
				tremecameraesquerda = false;
				tremecameradireita = false;
				tremecamera = false;
				timercamera = 0;
				vidaspeed = 0;
				starttremecamera = false;
				LindomarMovement.cameravector.x = -106.0086f;
			}
		}
	}
}
