/*
 * Moves a spawned meteor. After 0.5 s it travels left 3.5 units per frame while spinning at 800
 * degrees/s. At x ≤ -60 it pauses, then after 0.5 s spawns one explosion, plays tiny and moves on,
 * self-destructing 4 s after arrival. Player contact without thor costs 25 HP and destroys it.
 * With thor, the shield is spent instead and the meteor survives. It is also destroyed once HP ≤
 * 0.
 */
using UnityEngine;

public class meteormove : MonoBehaviour 
{
	GameObject lindomarscript;
	GameObject hitboxscript;
	
	public AudioClip thorshieldexplode;
	public AudioClip dano;
	public AudioClip tiny;
	
	public GameObject explosion;
	
	private bool lol;
	private bool som;
	private float timer;
	private float rotY;
	private Vector3 vec;
	private float velocidade;
	private bool vai;
	private float timer2;

	// Use this for initialization
	void Start () 
	{
		lol = true;
		som = true;
		timer2 = 0;
		vai = false;
		timer = 0;
		rotY = 300;
		velocidade = -3.5f;
		vec = transform.position;
		
	
	}
	// Update is called once per frame
	void Update () 
	{
		lindomarscript = GameObject.Find ("Lindomarsprite");
		LindomarMovement LindomarMovement = (LindomarMovement)lindomarscript.GetComponent(typeof(LindomarMovement));
		
		
		if (LindomarMovement.HP <= 0)
		{
			Destroy(gameObject);
		}
		
		if(LindomarMovement.pause == false)
		{
		
			if(vai == false)
			{
				timer += Time.deltaTime;
			}
		
			rotY += 800*Time.deltaTime;
		
		if(timer >= 0.5f)
		{
			vec.x += velocidade;
		}
		
		// Once x is past -60, this runs every frame, so timer2 measures time since arrival. After
		// 0.5 s the -3.5 set below overrides this zero each frame.
		if(vec.x <= -60)
		{
			velocidade = 0;
			vai = true;
		
			timer2 += Time.deltaTime;
		}
		
		if(timer2 >= 0.5f)
		{
		
		
			if(som == true)
			{
				Instantiate(explosion, gameObject.transform.position, gameObject.transform.rotation);
				
				LindomarMovement.lindomarsprite.audio.PlayOneShot(tiny);
				som = false;
			}
			
			velocidade = -3.5f;
		}
		
		if(timer2 >= 4f)
		{
			Destroy(gameObject);
		}
		}
		
		// Clamps HP at 0 after the meteor's damage.
		if(LindomarMovement.HP <= 0)
		{
			LindomarMovement.HP = 0;
		}
		
		transform.rotation = Quaternion.Euler (90, -rotY, 0);
		
		transform.position = vec;
		
	}
	
	void OnTriggerEnter (Collider target)
	{
		lindomarscript = GameObject.Find ("Lindomarsprite");
		LindomarMovement LindomarMovement = (LindomarMovement)lindomarscript.GetComponent(typeof(LindomarMovement));
		
		hitboxscript = GameObject.Find ("LindopunchHitbox");
		Hitboxdetection Hitboxdetection = (Hitboxdetection)hitboxscript.GetComponent(typeof(Hitboxdetection));
		
		if(target.gameObject.name == "Lindomarsprite")
		{
			
			if(Hitboxdetection.thor != true)
			{
				LindomarMovement.HP = LindomarMovement.HP - 25;
			
				LindomarMovement.audio.PlayOneShot(dano);
			
				Destroy(gameObject);
			}
			
			else
			{
				Hitboxdetection.thor = false;
				Hitboxdetection.shieldexplode = true;
				LindomarMovement.lindomarsprite.audio.PlayOneShot(thorshieldexplode);
			}
		}
	
	}
}
