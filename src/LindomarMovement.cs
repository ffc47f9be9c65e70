/*
 * Runs one endless-run round for the player character. Start resets state, clears leftover tagged
 * objects and reads saved progress from PlayerPrefs, and Update then advances the game each frame
 * while Tutorialscript.end is true. Update raises gamespeed over time and turns it into score and
 * scrolling, spawns aliens on a random interval, and runs jump, double jump and attack from the
 * keyboard or from public button flags. Positions are kept in Vector3 fields during the frame and
 * copied to the transforms at the end of Update, while SetSpriteAnimation advances the shared
 * index field to pick sprite-sheet cells. When HP reaches 0 the run either holds with gamespeed 0,
 * if the saved "ressup" flag is 1, or ends by paying out gold and saving the high score.
 */
using UnityEngine;

public class LindomarMovement : MonoBehaviour {
	public gosmaboss gosmaboss;
	public Hitboxdetection Hitboxdetection;
	public Alienmovement Alienmovement;
	public AdMobGarriZa AdMobGarriZa;
	public Alienimpact Alienimpact;
	public Plataforma Plataforma;
	public Energybarpower Energybarpower;
	public Elementos Elementos;
	public Musica Musica;
	public Tutorialscript Tutorialscript;
	public bossSpawn bossSpawn;
	public Horseanimation Horseanimation;
	public GameObject fakemorteobj;
	public GameObject Alientesteprefab;
	public GameObject camera;
	/// <summary>
	/// Captured from the camera in Start and written back to it every frame in Update, so the
	/// camera stays where it started.
	/// </summary>
	public Vector3 cameravector;
	public int interstrandom;
	/// <summary>
	/// This guard, goldsoundbool, mortesound and mortesound2 are set true in Start and cleared
	/// after their clip plays, so each of those sounds plays at most once per run.
	/// </summary>
	bool pointsoundsbool;
	public AudioClip pointsounds;
	/// <summary>
	/// True until the first 0-HP frame with "ressup" set; that frame stores the restored speed in
	/// gamespeedbackupress and then clears this flag.
	/// </summary>
	bool backup;
	public float gamespeedbackupress;
	public GameObject Mute;
	bool filtrofade;
	public TextMesh goldcountplayagain;
	private bool goldanim;
	/// <summary>
	/// setgold lets the game-over payout (death count, gold, video call) run on a single frame, and
	/// goldanim marks the roughly one-second phase of random numbers shown before the real gold
	/// amount.
	/// </summary>
	private bool setgold;
	float timerplayagain2;
	private int ragetutorial;
	public Color color;
	public Button_Mutar Botao_Mutar;
	public Button_pause Button_pause;
	/// <summary>
	/// Lowest z the character can fall to while jumping. Start sets it to the starting z, and a
	/// platform death with Plataforma.randomobs 0 lowers it to -900 so the fall carries on past the
	/// floor.
	/// </summary>
	public float ground;
	public bool tremeptsesquerda;
	public Texture2D invisible;
	public Texture2D invisiblealpha;
	public bool tremeptsdireita;
	public AudioClip goldsound;
	bool goldsoundbool;
	/// <summary>
	/// botaopular and botaoatacar are the requests read by the jump and attack logic, while the
	/// matching ...apertado flags record a key press and clear those requests shortly after.
	/// </summary>
	public bool botaoatacar = false;
	public GameObject background2;
	Vector3 background2v;
	
	public GameObject background3;
	Vector3 background3v;
	/// <summary>
	/// Per-frame step of the HP bar slide at the start of a run; it shrinks by 0.04 each frame
	/// until it is no longer positive.
	/// </summary>
	private float hpspeed = 2.5f;
	public bool botaopular = false;
	public bool botaomutar;
	public bool botaoatacarapertado = false;
	public bool botaopularapertado = false;
	public bool botaomutarapertado = false;
	/// <summary>
	/// Next timer value, in seconds, at which a statue roll happens; it advances by 10 each time it
	/// is reached.
	/// </summary>
	int estatuatimer;
	public int thor = 1;
	
	int goldx2;
	public bool pause = false;
	public bool mortoporplataforma = false;
	private float energyspeed = 2.5f;
	public float jumpspeed = 200f;
	/// <summary>
	/// Horizontal speed in units per second. It drives movement, scrolling, score, alien spawn rate
	/// and run-animation speed, and it is forced to 0 while paused or dead.
	/// </summary>
	public float gamespeed = 60f;
	/// <summary>
	/// Set on every game-over frame. Together with Resetindex2 it sets index to -1 exactly once, so
	/// the death animation starts from its first cell.
	/// </summary>
	bool Resetindex;
	/// <summary>
	/// Current sprite-sheet cell, shared by SetSpriteAnimation and by the attack and death checks
	/// in Update.
	/// </summary>
	int index = 0;
	public GameObject alienspawnpoint;
	public GameObject HUD2;
	public float timerplayagain = 0;
	public bool correr = true;
	public Vector3 alienspawnpointvector;
	public GameObject planefiltropreto;
	public GameObject lindomarsprite;
	public GameObject backgroundimage;
	public GameObject hpbarsprite;
	public GameObject energybarsprite;
	public GameObject estatuasprite;
	public GameObject coletavelsprite;
	public float tutspeedbackup;
	public GameObject plattutorial;
	public GameObject aliensprite;
	public GameObject playagain;
	public GameObject backgroundskyimage;
	private float alientimer = 0;
	public TextMesh Score;
	public TextMesh scoresave;
	public bool freyrlaunch;
	public float deltatime;
	public Texture2D[] texturaestatua;
	public Texture2D[] estatuaalpha;
	public Texture2D[] texturacoletavel;
	public Texture2D[] alphacoletavel;
	public Texture2D filtropreto;
	public AudioClip morrendoress;
	bool mortesound2;
	public Texture2D[] hpbartexture;
	public Texture2D[] hpalpha;
	public Texture2D[] lindomarspritesheet;
	public Texture2D[] lindomaralpha;
	public Texture2D[] energybartexture;
	public float gamespeedbackup;
	public float gamespeedbackup2;
	public AudioClip soco;
	public AudioClip morte;
	public AudioClip pulo1;
	public AudioClip pulo2;
	/// <summary>
	/// Counts up while redtimerstart is set; after 0.1 s Update turns the character tint back to
	/// white.
	/// </summary>
	public float redtimer = 0;
	public bool redtimerstart = false;
	public Dinoanimation Dinoanimation;
	public bool freyrativado = false;
	/// <summary>
	/// The bar texture changes only at exact multiples of 25, so any other value keeps the previous
	/// picture.
	/// </summary>
	public int HP;
	public Vector3 scoremov;
	public Vector3 lindomar;
	Vector3 backgroundmovement;
	public Vector3 hpbar;
	public Vector3 energybar;
	public Vector3 estatua;
	public Vector3 coletavel;
	Vector3 scoresavedGUI;
	Vector3 Playagain;
	public Vector3 Lindoscale;
	Vector3 backgroundskymovement;
	public Vector3 faketelamov;
	public Vector3 alien;
	public Vector3 alien2;
	public Vector3 filtro;
	Vector3 Lindomarpunchitboxvector;
	public GameObject ratemenu;
	public int receivedie;
	public float gamespeedmorte;
	float alienspeedz = 0;
	float scorespeed;
	float vidaspeed;
	int plataformatutorial;
	public int distanciapercorrida = 0;
	public int repeat;
	/// <summary>
	/// Target alpha for the black filter fade. It starts at 0 and drops by 0.1 on each fading
	/// frame.
	/// </summary>
	public float j = 0;
	public int k = 0;
	public GameObject ragetutorialp;
	public float score = 0;
	public float scoresaved;
	bool Resetindex2; //reset do sprite sheet do alien
	public float filtroframerate;
	/// <summary>
	/// Seconds since the last sprite frame change; SetSpriteAnimation and the attack start in
	/// Update reset it.
	/// </summary>
	public float spriteframerate = 0;
	float alienframerate = 0;
	float alienframerate2 = 0;
	public GameObject HUD;
	/// <summary>
	/// The collectible roll also reuses this field for its texture choice.
	/// </summary>
	public int random = 0; //para decidir se spawna obstaculo ou pega esse aura
	float alienz = 0;
	public int randomestatua = 0;
	public bool teclaEsquerda;
	public bool blockads = false;
	public bool teclaDireita;
	public bool attackdelay = false;
	public bool energybarmove = true;
	public bool pular = false;
	public bool atacar = false;	//ativador para as imagens rodarem uma vez
	int pts8up;
	public bool mortelindo;
	bool tremepts = false;
	public bool tremevidaesquerda;
	public bool tremevidadireita = false;
	bool tremevida = false;
	public bool desativador = false;
	public bool alienvivo;
	public bool alien2vivo;
	public bool starttremevida = false;
	public bool ativaraliens = false;
	public bool ativaralien2 = false;
	public bool gameover;
	public bool doublejump;
	public bool doublejumpactivate;
	public bool botaoatacar2;
	public float tempo = 0;
	/// <summary>
	/// Run time in seconds, counted only on unpaused frames. It enables aliens after 4 s and jumps
	/// and attacks after 2 s, and it drives the statue and collectible schedules.
	/// </summary>
	public float timer;
	int gold = 0;
	int goldnew = 0;
	/// <summary>
	/// Next timer value for a collectible roll; it starts at 3 and advances by 3.
	/// </summary>
	float timercol;
	public GameObject esttutorial;
	public GameObject colettutprefab;
	int coletaveltutorial;
	public int maxhealth;
	private float timerpts = 0;
	private float timervida = 0;
	/// <summary>
	/// Seconds since the current jump began; a second jump is only accepted after 0.05 s.
	/// </summary>
	public float doublejumpdebugger;
	public bool ganhouvida = false;
	public bool perdeuvida = false;
	/// <summary>
	/// Vertical bob speed of the collectible, swept by one step per frame between 10 and -10.
	/// </summary>
	int coletavelspeed;
	bool coletaveldescer;
	bool coletavelsubir = false;
	int estatuatutorial;
	bool mortesound;
	float timerbotaoataque = 0;
	float timerbotaopular = 0;
	/// <summary>
	/// Seconds between alien spawns, rolled again at every spawn.
	/// </summary>
	public float alienspawnrandom = 0;
	Vector2 offset;
	Vector3 coletavelscale;
	public Ray ray;
	public RaycastHit hit;
	int ressint;
	bool rateview;
	int ratedesactive;


	/// <summary>
	/// Hands every "Alien"-tagged object to Alienmovement.Mataralien with false, one at a time.
	/// With no such object the loop does nothing.
	/// </summary>
	public void Matartodososaliensdatela(){
		GameObject [] otherShips = GameObject.FindGameObjectsWithTag ("Alien");

		foreach(GameObject otherShip in otherShips){
			Alienmovement.Mataralien(otherShip, false);
		}
	}
	/// <summary>
	/// Destroys every "Alien"-tagged object directly, without going through Alienmovement; Start
	/// uses this to clear aliens already in the scene.
	/// </summary>
	public void Matartodososaliensdatela2(){
		GameObject [] otherShips = GameObject.FindGameObjectsWithTag ("Alien");
		
		foreach(GameObject otherShip in otherShips){
			Destroy (otherShip);
		}
	}
	/// <summary>
	/// Destroys every object tagged "gosmatag".
	/// </summary>
	public void matarboss(){
		GameObject [] otherShips = GameObject.FindGameObjectsWithTag ("gosmatag");
		
		foreach(GameObject otherShip in otherShips){
			Destroy (otherShip);
		}
	}

	/// <summary>
	/// Resets the run in one pass. It clears aliens and gosmatag objects, restarts the boss,
	/// platform, pause-button and music components, loads saved flags and gold, and places each
	/// moving object at its start position so Update can use these fields from its first frame.
	/// </summary>
	public void Start () {
		Matartodososaliensdatela2 ();
		// Several per-frame steps in Update (hpspeed, coletavelspeed, the sword travel) are not
		// scaled by deltatime, so their timing depends on this fixed rate.
		Application.targetFrameRate = 60;
		gosmaboss.Start ();
		matarboss ();
		// A stored 1 means the rating check in Update will not fire again.
		ratedesactive = PlayerPrefs.GetInt ("ratefoi");
		if (ratedesactive == 1) {
			rateview = true;
		} else {
			rateview = false;
		}
		bossSpawn.Start ();
		Hitboxdetection.scorebox.renderer.material.SetTexture ("_Mask", Hitboxdetection.alpha [2]
		                                                       );
		faketelamov.x = -136.7951f;
		faketelamov.y = -670;
		botaoatacar2 = false;
		faketelamov.z = -700;
		// Saved death count; Update adds one at each game over and checks it against 20.
		receivedie = PlayerPrefs.GetInt ("morreu");
		mortesound = true;
		Dinoanimation.dinoobject.SetActive (false);
		Horseanimation.dinoobject.SetActive (false);
		timerplayagain = 0;
		pointsoundsbool = true;
		coletavelscale.x = 1.5f;
		blockads = false;
		backup = true;
		// When the stored value is 1, the score box starts at counter 12 with its third point
		// texture and in a lower position.
		pts8up = PlayerPrefs.GetInt ("pts8up");
		if (pts8up == 1) {
			Hitboxdetection.contador = 12;
			Hitboxdetection.scoremovable.y = -655f;
			Hitboxdetection.scorebox.transform.position = Hitboxdetection.scoremovable;
			Hitboxdetection.scorebox.renderer.material.mainTexture = Hitboxdetection.pontotexture [2];
		}
		coletavelscale.y = 0.1f;
		goldsoundbool = true;
		goldanim = true;
		mortesound2 = true;
		coletavelscale.z = 1;
		background2v = background2.transform.position;
		background3v = background3.transform.position;
		timerplayagain2 = 0f;
		coletavelsprite.transform.localScale = coletavelscale;
		Plataforma.Start ();
		botaomutarapertado = false;
		mortoporplataforma = false;
		Button_pause.Start ();
		Resetindex2 = true; 
		botaomutar = false;
		filtrofade = true;
		// Pins HUD to the top-left of the camera view at depth 0.1. The HP bar, main background,
		// thor objects and the character's stopping point are all placed relative to its x.
		HUD.transform.position = camera.camera.ViewportToWorldPoint (new Vector3 (0, 1, .1f));
		Hitboxdetection.thorgameobject.transform.position = new Vector3(HUD.transform.position.x + 27,Hitboxdetection.thorgameobject.transform.position.y,Hitboxdetection.thorgameobject.transform.position.z
		                                                                );
		Hitboxdetection.thorshieldvector.x = HUD.transform.position.x + 27.05f;
		tremeptsdireita = false;
		tremeptsesquerda = false;
		ground = -859.674f;
		estatuatimer = 10;
		tempo = 0;
		ativaraliens = false;
		redtimer = 0;
		redtimerstart = false;
		// Delay before the first alien, between 0.25 and 1.1 s; later delays depend on gamespeed.
		alienspawnrandom = Random.Range (0.25f, 1.1f);
		alienspawnpointvector.x = 30f;
		alienspawnpointvector.y = -691.8f;
		alienspawnpointvector.z = -841f;
		timerbotaoataque = 0;
		setgold = true;
		// Saved gold; game over adds goldnew to it and stores the result.
		gold = PlayerPrefs.GetInt ("gold");
		goldnew = 0;
		cameravector = camera.transform.position;
		timerbotaopular = 0;
		botaopular = false;
		botaoatacar = false;
		coletavelsubir = false;
		coletaveldescer = true;
		coletavelspeed = 10;
		freyrlaunch = false;
		freyrativado = false;
		desativador = false;
		Hitboxdetection.loki = false;
		
		mortelindo = false;
		
		tempo = 0;
		timer = 0;
		timercol = 3; //para coletavel
		timerpts = 0;
		index = 0;
		score = 0;
		hpspeed = 2.5f;
		alienspeedz = 0;
		energyspeed = 2.5f;
		gamespeed = 60;
		ativaraliens = false;
		ativaralien2 = false;
		gameover = false;
		thor = 1;
		hpbarsprite.renderer.material.mainTexture = hpbartexture [0];
		hpbarsprite.renderer.material.SetTexture ("_Mask", hpalpha [0]
		                                           );
		Score.fontSize = 90;
		// Any stored value other than 200 or 300 gives 100, including an unset key read as 0. The
		// key is then written back as 100, so a raised maximum applies to this run only.
		maxhealth = PlayerPrefs.GetInt ("maxhealth");
		if (maxhealth != 200 && maxhealth != 300) {
			maxhealth = 100;
		}
		HP = maxhealth;
		PlayerPrefs.SetInt ("maxhealth", 100);
		j = 0;
		
		
		backgroundskymovement.x = -383;
		backgroundskymovement.y = -705f;
		backgroundskymovement.z = -789.6f;
		Lindoscale.x = 2f;
		Lindoscale.y = 1.65f;
		Lindoscale.z = 1.96f;
		lindomarsprite.transform.localScale = Lindoscale;
		
		
		alientimer = 0;
		tempo = 0;
		correr = true;
		Musica.Start ();
		vidaspeed = 30;
		scorespeed = 50;
		Score.transform.eulerAngles = new Vector3 (90, 0, 0);
		Score.color = Color.yellow;
		lindomar.x = -300.5231f;
		lindomar.y = -685f;
		lindomar.z = -859.674f;
		alien.x = -50;
		alien.y = -631.4f;
		alien.z = -750f;
		alien2.x = -350;
		alien2.y = -655f;
		alien2.z = -868f;
		filtro.x = -175f;
		filtro.y = -660f;
		filtro.z = -835f;
		estatua.x = -244f;
		Elementos.elementos.x = -240;
		estatua.y = -686;
		estatua.z = -851.05f;
		coletavel.x = -244f;
		coletavel.y = -674f;
		coletavel.z = -860f;
		hpbar.x = HUD.transform.position.x + 9.2f;
		hpbar.y = -668.2f;
		hpbar.z = -732;
		
		Playagain.x = 131f;
		Playagain.y = -670f;
Playagain.z = -811f;
		scoresavedGUI.x = -120.3757f;
		// Full alpha makes the filter plane start fully visible; Update then fades it out.
		color.a = 1;
		color.r = 1;
		color.g = 1;
		color.b = 1;
		planefiltropreto.renderer.material.color = color;
		scoresavedGUI.y = -670;
		scoresavedGUI.z = -950f;
		scoremov.x = -114.2f;
		scoremov.y = -660;
		scoremov.z = -800f;
		backgroundmovement.x = HUD.transform.position.x + 198.3f;
		backgroundmovement.y = -699;
		backgroundmovement.z = -843;
		background2v.x = 9.2f;
		background2v.y = -702;
		background2v.z = -836.8f;
		background3v.x = 18;
		background3v.y = -701;
		background3v.z = -839;
		lindomarsprite.renderer.material.mainTexture = lindomarspritesheet [0];
		lindomarsprite.renderer.material.SetTexture ("_Mask", lindomaralpha [0]
		                                             );
		planefiltropreto.renderer.material.mainTexture = filtropreto;
		energybarsprite.renderer.material.mainTexture = energybartexture [0];
		planefiltropreto.transform.position = filtro;
		// scoresaved is not read from PlayerPrefs here; Update loads it only on game over.
		scoresave.text = "HISCORE " + scoresaved.ToString ("#0");
		playagain.transform.position = Playagain;


		fakemorteobj.transform.position = faketelamov;
	}
	
	
	// Update is called once per frame
	void Update () {
		// Tutorial trigger. It fires when the obstacle's x lies in a 3-unit window 70 to 73 units
		// ahead of the character and the saved flag does not hold its marker value yet. It pauses
		// the game, keeps the speed in tutspeedbackup and spawns the prefab, and writing the
		// marker makes it one-time.
		if (Plataforma.obstaculos.x >= lindomar.x + 70 && Plataforma.obstaculos.x < lindomar.x + 73) {
			plataformatutorial = PlayerPrefs.GetInt ("plataformatutorial");
			if (plataformatutorial != 4){
				blockads = true;
				tutspeedbackup = gamespeed;
				pause = true;
				Instantiate (plattutorial, plattutorial.transform.position, plattutorial.transform.rotation);
				PlayerPrefs.SetInt ("plataformatutorial", 4);
			}
		}
		if (estatua.x >= lindomar.x + 70 && estatua.x < lindomar.x + 73) {
			estatuatutorial = PlayerPrefs.GetInt ("estatuatutorial");
			if (estatuatutorial != 6){
				blockads = true;
				tutspeedbackup = gamespeed;
				pause = true;
				Instantiate (esttutorial, esttutorial.transform.position, esttutorial.transform.rotation);
				PlayerPrefs.SetInt ("estatuatutorial", 6);
			}
		}
		if (coletavel.x >= lindomar.x + 70 && coletavel.x < lindomar.x + 73) {
			coletaveltutorial = PlayerPrefs.GetInt ("coletaveltutorial");
			if (coletaveltutorial != 3){
				blockads = true;
				tutspeedbackup = gamespeed;
				pause = true;
				Instantiate (colettutprefab, colettutprefab.transform.position, colettutprefab.transform.rotation);
				PlayerPrefs.SetInt ("coletaveltutorial", 3);
			}
		}
		// Fires at energy exactly 26, the value at which the energy-bar texture update further
		// down stops.
		if (Hitboxdetection.energy == 26) {
			ragetutorial = PlayerPrefs.GetInt ("ragetutorial");
			if (ragetutorial != 1){
				blockads = true;
				tutspeedbackup = gamespeed;
				pause = true;
				Instantiate (ragetutorialp, ragetutorialp.transform.position, ragetutorialp.transform.rotation);
				PlayerPrefs.SetInt ("ragetutorial", 1);
			}
		}
		// At the 20th saved death, if the rating flag is not set yet, it blocks ads and sets the
		// flag. rateview then stays true, so this runs once.
		if (receivedie == 20 && !rateview) {
			blockads = true;
rateview = true;
PlayerPrefs.SetInt ("ratefoi", 1);
			
		}
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		deltatime = Time.deltaTime;
		spriteframerate += Time.deltaTime;
		// Everything past this point runs only after the tutorial script reports its end; until
		// then no object position is written.
		if (Tutorialscript.end == true) {
			// HP pictures repeat every 100: 100/200/300 use texture 0, 75/175/275 texture 1, and
			// so on down to 25/125/225 with texture 3. The inner check avoids setting the same
			// texture every frame.
			if (HP == 100 || HP == 200 || HP == 300){
				if(hpbarsprite.renderer.material.mainTexture != hpbartexture[0]) {
					hpbarsprite.renderer.material.mainTexture = hpbartexture [0];
					hpbarsprite.renderer.material.SetTexture ("_Mask", hpalpha [0]
					                                           );
				}
			}
			if (HP == 75 || HP == 175 || HP == 275) {
				if(hpbarsprite.renderer.material.mainTexture != hpbartexture[1]) {
					hpbarsprite.renderer.material.mainTexture = hpbartexture [1];
					hpbarsprite.renderer.material.SetTexture ("_Mask", hpalpha [1]);
				}
			}
			if (HP == 50 || HP == 150 || HP == 250) {
				if(hpbarsprite.renderer.material.mainTexture != hpbartexture[2]) {
					hpbarsprite.renderer.material.mainTexture = hpbartexture [2];
					hpbarsprite.renderer.material.SetTexture ("_Mask", hpalpha [2]
					);
				}
			}
			if (HP == 25 || HP == 125 || HP == 225) {
				if(hpbarsprite.renderer.material.mainTexture != hpbartexture[3]) {
					hpbarsprite.renderer.material.mainTexture = hpbartexture [3];
					hpbarsprite.renderer.material.SetTexture ("_Mask", hpalpha [3]
					);
				}
			}
			if (HP == 0) {
				if(hpbarsprite.renderer.material.mainTexture != hpbartexture[4]) {
					hpbarsprite.renderer.material.mainTexture = hpbartexture [4];
					hpbarsprite.renderer.material.SetTexture ("_Mask", hpalpha [4]
					);
				}
			}
			// With "ressup" at 1, the character shows the death pose while gamespeed is held at 0
			// and gameover stays false. Otherwise gameover is set and the fake death object moves
			// back to its start z.
			if (HP == 0 && !gameover) {
				ressint = PlayerPrefs.GetInt ("ressup");
				if(ressint == 1) {
					// Runs once. If a loki or Energybarpower speed effect is active, gamespeed is
					// replaced by the backup that effect kept before the speed is stored in
					// gamespeedbackupress.
					if(backup) {
						index = 0;
						faketelamov.z = -855.8864f;
						fakemorteobj.transform.position = faketelamov;
						mortelindo = true;
						if(Energybarpower.timer == false) {
							if(Hitboxdetection.loki) {
								Hitboxdetection.loki = false;
								gamespeed = Hitboxdetection.gamespeedbackup; 
							}
							gamespeedbackupress = gamespeed;
						}
						if(Energybarpower.timer) {
							if(Hitboxdetection.loki) {
								Hitboxdetection.loki = false;
								gamespeed = Hitboxdetection.gamespeedbackup; 
							}
							if(Energybarpower.random == 1 || Energybarpower.random == 2) {
								gamespeed = Energybarpower.gamespeedbackup; 
							}
							gamespeedbackupress = gamespeed;
						}
						backup = false;
					} 
					if(Energybarpower.timer) {
						Hitboxdetection.energy = 0;
					}
					if (mortesound2) {
						audio.PlayOneShot(morrendoress);
						mortesound2 = false;
					}
					if(!mortoporplataforma) {
						Lindoscale.x = 3f;
						Lindoscale.z = 2.5f;
						lindomarsprite.transform.localScale = Lindoscale;
					}
					gamespeed = 0;
				} else {
					gameover = true;
					faketelamov.z = -700f;
					fakemorteobj.transform.position = faketelamov;
				}
			}
			if (gameover) {
				// Payout on one frame. Gold is score divided by 2000 when "goldint" is 1 and by
				// 4000 otherwise, in integer steps: a score of 9999 gives 4 or 2 gold.
				if(setgold) {
						AdMobGarriZa.showNormalVideo();

					receivedie = receivedie + 1;
					PlayerPrefs.SetInt("morreu", receivedie);
					Hitboxdetection.heimdallbonusbool = false;
					Hitboxdetection.endheimdall();
					goldx2 = PlayerPrefs.GetInt ("goldint");
					if(goldx2 == 1) {
						goldnew = ((int)score / 2000);
					} else {
						goldnew = ((int)score / 4000);
					}
					gold = gold + goldnew;
					PlayerPrefs.SetInt ("gold", gold);
					setgold = false;
				}
				// Reread and compared on every game-over frame. The score stops changing once
				// gamespeed is 0, so repeated writes store the same value.
				scoresaved = PlayerPrefs.GetFloat ("scoremaxsave");
				if (score >= scoresaved){
					scoresaved = score;
					PlayerPrefs.SetFloat ("scoremaxsave", scoresaved
					                      );
				}
				
				if(mortesound) {
					audio.PlayOneShot(morte);
					mortesound = false;
				}
				scoresave.text = "HISCORE " + scoresaved.ToString ("#0");
				// After 0.4 s, about one second of random four-digit numbers is shown with a
				// sound, then the real goldnew value with the gold sound.
				if(timerplayagain < 0.4f) {
					timerplayagain += Time.deltaTime;
				} else {
					if(goldanim) {
						if(timerplayagain2 > 1f) {
							goldanim = false;
						}
						if(pointsoundsbool) {
							audio.PlayOneShot(pointsounds);
							pointsoundsbool = false;
						}
						timerplayagain2 += Time.deltaTime;
						int goldcontadornewmito = Random.Range(1000, 9999);
						goldcountplayagain.text = goldcontadornewmito.ToString();
						scoresavedGUI.y = -670;
						scoresavedGUI.z = -861.7f;
						Dinoanimation.dinoobject.SetActive (false);
			Horseanimation.dinoobject.SetActive (false);
						Playagain.x = -105.3f;
						scoremov.x = -117.17f;
						scoremov.y = -670;
						scoremov.z = -825.3f;
						playagain.transform.position = Playagain;
						Hitboxdetection.contador = 0;
					} else {
						if(goldsoundbool) {
							audio.PlayOneShot(goldsound);
							goldsoundbool = false;
						}
						goldcountplayagain.text = goldnew.ToString();
					}
				}
			}
			// Energy values 0 to 25 index the energy-bar textures directly; the mask is always
			// Energybarpower.alpha[0].
			if(Hitboxdetection.powerup && Hitboxdetection.energy < 26) {
				if(energybarsprite.renderer.material.mainTexture != energybartexture[Hitboxdetection.energy]) {
					energybarsprite.renderer.material.mainTexture = energybartexture [Hitboxdetection.energy];
					energybarsprite.renderer.material.SetTexture ("_Mask", Energybarpower.alpha [0]
					                                               );
				}
			}
			if (Resetindex == true && Resetindex2 == true) {
				Resetindex2 = false;
				Resetindex = false;
				index = -1;
			}
			// While running and unpaused, speed grows by 1.08 per second: starting from 60, it is
			// about 70.8 after 10 s.
			if (gameover == false){
				if(pause == false) {
					gamespeed = gamespeed + deltatime * 1.08f;
				}
			} else {
				// On every game-over frame the speed is saved, both negated and as is, and the
				// speed, energy and running state are cleared.
				gamespeedbackup = -gamespeed;
				gamespeedbackup2 = gamespeed;
				Hitboxdetection.loki = false;
				correr = false;
				Resetindex = true;
				mortelindo = true;
				gamespeed = 0;
				if(!mortoporplataforma) {
					Lindoscale.x = 3f;
					Lindoscale.z = 2.5f;
					lindomarsprite.transform.localScale = Lindoscale;
				}
				Hitboxdetection.energy = 0;
				energybarsprite.renderer.material.SetTexture ("_Mask", Energybarpower.alpha [0]
				                                               );
			}
			// Score grows by gamespeed/115 per frame, so it depends on frame rate: at speed 60 and
			// 60 fps that is about 31 points per second.
			score = score + gamespeed / 115;
			Score.text = "" + score.ToString ("#0");
			// Pause zeroes gamespeed after the score step; the speed to return to is kept in
			// fields such as tutspeedbackup.
			if(pause) {
				gamespeed = 0;
			}
			if(!pause) {
				timer += deltatime;
			}
						// While the filter alpha is above 0, j is pushed lower each frame and
						// Color.Lerp moves the colour toward it by deltatime. Once alpha reaches
						// 0, or the tutorial stops the filter, filtrofade stays off for the rest
						// of the run.
						Color planeColor = planefiltropreto.renderer.material.color;
			if(planeColor.a > 0 && Tutorialscript.stopfiltro == false && filtrofade == true) {
				color = planefiltropreto.renderer.material.color;
				color.a = j;
				j = j-0.1f;
				planefiltropreto.renderer.material.color  = Color.Lerp(planefiltropreto.renderer.material.color, color, Time.deltaTime);
			} else {
				filtrofade = false;
			}
			// After 4 s, aliens are enabled unless the boss has paused them.
			if(timer > 4 && pause == false) {
				if(gosmaboss.pauseboss == false){
					ativaraliens = true;
				} else {
					ativaraliens = false;
				}
			}
			if(ativaraliens && Energybarpower.bigalien == false && pause == false) {
				//aliens criados aqui e destruidos num x 
				alientimer = alientimer + deltatime;
				if(alientimer > alienspawnrandom && pause == false) {
					if(Hitboxdetection.freyr == false && desativador == false && Energybarpower.begin == false) {
						// The interval shrinks as speed rises: 1 to 2 s at speed 60 and 0.5 to 1 s
						// at 120. freyr, desativador and Energybarpower.begin each replace it with
						// 0.1 to 0.15 s.
						alienspawnrandom = Random.Range (((0.4f/ gamespeed) * 150) ,(0.8f/ gamespeed) * 150);
					}
					if(Hitboxdetection.freyr == true) {
						alienspawnrandom = Random.Range (0.1f, 0.15f);
					}
					if(desativador == true) {
						alienspawnrandom = Random.Range (0.1f, 0.15f);
					}
					if(Energybarpower.begin == true) {
						alienspawnrandom = Random.Range (0.1f, 0.15f);
					}
					GameObject alienclone;
					// The spawn point's z is re-rolled in place between -858 and -820, so
					// alienspawnpoint also moves there when positions are written at the end of
					// Update.
					alienclone = (GameObject)Instantiate (Alientesteprefab, new Vector3(alienspawnpointvector.x,alienspawnpointvector.y,alienspawnpointvector.z = Random.Range(-858f,-820f
					                                                                                                                                       )), alienspawnpoint.transform.rotation);
					alienclone.gameObject.tag = "Alien";
					alienclone.gameObject.name = "Alienclone";
					alientimer = 0;
				}
			}
			// Every 10 s of run time, unless HP is 0 or the boss pauses play, Random.Range(1, 3)
			// gives 1 or 2, a 50% chance. A 2 picks one of five textures and places the statue at
			// x 120.
			if(timer >= estatuatimer && pause == false && HP != 0 && gosmaboss.pauseboss == false) {
				estatuatimer = estatuatimer + 10;
				random = Random.Range (1, 3);
				if(random == 2) {
					randomestatua = Random.Range (0, 5);
					Hitboxdetection.estatuanova = true;
					estatuasprite.renderer.material.mainTexture = texturaestatua [randomestatua];
					estatuasprite.renderer.material.SetTexture ("_Mask", estatuaalpha [randomestatua]
					                                            );
					estatua.x = 120;
					
				}
			}
			// Every 3 s, a 1-in-10 roll (5 out of 0 to 9) places a collectible at x 0 with one of
			// two textures and a scale to match.
			if(timer >= timercol && pause == false) {
				timercol = timercol + 3;
				random = Random.Range (0, 10);
				if(random == 5) {
					random = Random.Range (0, 2);
					coletavelsprite.renderer.material.mainTexture = texturacoletavel [random];
					coletavelsprite.renderer.material.SetTexture ("_Mask", alphacoletavel [random]
					                                              );
					coletavel.x = 0;
					coletavel.z = -864.7489f;
					if(random == 1) {
						coletavelscale.x = 1.8f;
						coletavelscale.z = 1.8f;
					}
					if(random == 0) {
						coletavelscale.x = 1.5f;
						coletavelscale.z = 1f;
					}
					coletavelsprite.transform.localScale = coletavelscale;
					
				}
			}

			// The collectible bobs in z while its x is above -200; the speed sweeps from 10 down
			// to -10 and back, one step per frame.
			if(coletavel.x > -200) {
				coletavelsprite.transform.position = coletavel;
				coletavel.z = coletavel.z + coletavelspeed * deltatime;
				if(coletaveldescer) {
					if(coletavelspeed != -10) {
						coletavelspeed = coletavelspeed-1;
					} else {
						coletavelsubir = true;
						coletaveldescer = false;
					}
				}
				if(coletavelsubir) {
					if(coletavelspeed != 10) {
						coletavelspeed = coletavelspeed +1;
					} else {
						coletaveldescer = true;
						coletavelsubir = false;
					}
				}
				
			}
			// From 2.5 down by 0.04 per frame, the bar slides for about 63 frames and moves about
			// 79 units in z in total.
			if(hpspeed > 0 && timer > 0) {
				hpbar.z = hpbar.z - hpspeed;
				hpspeed = hpspeed - 0.04f;
			}
			// A jump needs no jump already in progress, a living character, 2 s of run time and no
			// pause. From jumpspeed 200 with 850 per second of deceleration, the peak is about
			// 23.5 units at roughly 0.24 s, and landing comes near 0.47 s when z passes ground.
			if(botaopular && pular == false &&  mortelindo == false && timer > 2 && pause == false) {
				pular = true;
				jumpspeed = 200;
				audio.PlayOneShot(pulo1);
				doublejumpactivate = true;
				doublejumpdebugger = 0f;
			}
			if(pular && pause == false) {
				if(mortoporplataforma && Plataforma.randomobs == 0) {
					ground = -900f;
				}
				doublejumpdebugger = doublejumpdebugger + deltatime;
				lindomar.z = lindomar.z + jumpspeed * deltatime;
				jumpspeed = jumpspeed - 850 * deltatime;
				if(lindomar.z < ground) {
					lindomar.z = ground;
					pular = false;
					doublejumpactivate = false;
					doublejumpdebugger = 0;
				}
			}
			// A press after 0.05 s of the jump resets jumpspeed to 200 once. Clearing botaopular
			// stops the same press from also counting again.
			if(botaopular && doublejumpactivate && doublejumpdebugger > 0.05f && pause == false) {
				audio.PlayOneShot(pulo2);
				jumpspeed = 200;
				doublejumpactivate = false;
				botaopular = false;
			}
			// index -1 makes the first attack call show cell 1. spriteframerate 0.65 is above the
			// 0.065 threshold below, so that call happens on this same frame.
			if(botaoatacar && !atacar && !mortelindo && !freyrativado && timer > 2 && pause == false) {
				atacar = true;
				audio.PlayOneShot(soco);
				spriteframerate = 0.65f;
				index = -1;
			}
			// With freyr active, an attack press plays its sound and launches the sword instead of
			// punching.
			if(botaoatacar && freyrativado == true && pause == false) {
				audio.PlayOneShot(Hitboxdetection.freyrsound);
				freyrlaunch = true;
			}
			if(freyrlaunch && freyrativado && pause == false) {
				// The sword moves 10 units per frame, so its travel time depends on frame rate; at
				// x 50 it is parked and freyr ends.
				Hitboxdetection.freyrswordvector.x = Hitboxdetection.freyrswordvector.x + 10;
				if(Hitboxdetection.freyrswordvector.x >= 50) {
					Hitboxdetection.freyrswordvector.y = -708.5719f;
					freyrativado = false;
					freyrlaunch = false;
					Hitboxdetection.freyr = false;
				}
			}
			if(correr == true) {
				// Run frames get faster as speed rises: the wait is 0.03/(gamespeed/130) s, which
				// is 0.065 s at 60 and 0.03 s at 130. At speed 0 the wait is infinite and the
				// frame holds.
				if(atacar == false && spriteframerate > 0.03f/(gamespeed / 130)) {
					
					if(Lindoscale.x != 2) {
						Lindoscale.x = 2;
						lindomarsprite.transform.localScale = Lindoscale;
					}
					if(Energybarpower.random ==1 || Energybarpower.random == 2 || Energybarpower.random == 3) {
						lindomarsprite.renderer.material.mainTexture = invisible;
						lindomarsprite.renderer.material.SetTexture ("_Mask", invisiblealpha);
					} else {
						lindomarsprite.renderer.material.mainTexture = lindomarspritesheet [0];
						lindomarsprite.renderer.material.SetTexture ("_Mask", lindomaralpha [0]);
					}
					// Run cycle: cells 14 to 27 of a 7x4 sheet.
					SetSpriteAnimation (7, 4, 14, 28, 33);
					spriteframerate = 0;
				}
				if(atacar && spriteframerate > 0.065f) {
					spriteframerate = 0;
					Lindoscale.x = 1.65f;
					lindomarsprite.transform.localScale = Lindoscale;
					if(Energybarpower.random == 1 || Energybarpower.random == 2) {
						lindomarsprite.renderer.material.mainTexture = invisible;
						lindomarsprite.renderer.material.SetTexture ("_Mask", invisiblealpha);
					} else {
						lindomarsprite.renderer.material.mainTexture = lindomarspritesheet [1];
						lindomarsprite.renderer.material.SetTexture ("_Mask", lindomaralpha [1]);
					}
					// From index -1 on an 8x1 sheet, the calls produce 1, 3, 5, 7, and reaching 7
					// ends the attack.
					SetSpriteAnimation (8, 1, 1, 8, 33);
					if(index == 7	) {
						atacar = false;
					}
				}
			}
			// A platform death shows one fixed image with index held at 0. Other deaths step
			// through the 12x6 death sheet every 0.045 s until index reaches 56.
			if(mortelindo) {
				if(mortoporplataforma) {
					if(Lindoscale.x != 1.65f) {
						Lindoscale.x = 1.65f;
						lindomarsprite.transform.localScale = Lindoscale;
					}
					SetSpriteAnimation(1, 1, 1, 1, 33);
					if(Plataforma.randomobs == 0) {
						lindomarsprite.renderer.material.mainTexture = Plataforma.lindomarmortoporplataforma[0];
						lindomarsprite.renderer.material.SetTexture ("_Mask", lindomaralpha[4]
						                                             );
						energybarsprite.renderer.material.SetTexture ("_Mask", Energybarpower.alpha[0]
						                                               );
					} else {
						lindomarsprite.renderer.material.mainTexture = Plataforma.lindomarmortoporplataforma[1];
						lindomarsprite.renderer.material.SetTexture ("_Mask", lindomaralpha[5]
						                                             );
					}
				} else  if(spriteframerate > 0.045f && index < 56){
						spriteframerate = 0;
						lindomarsprite.renderer.material.mainTexture = lindomarspritesheet[2];
						lindomarsprite.renderer.material.SetTexture ("_Mask", lindomaralpha[2]
						                                             );
						SetSpriteAnimation(12, 6, 1, 70, 33);
					}
				}
			// The character moves right at gamespeed until x reaches HUD.x + 32. After that it
			// stays there and the world scrolls left instead: the main background at full speed,
			// layer 3 at 1/5, layer 2 at 1/10 and the sky at 1/20.
			if(lindomar.x < HUD.transform.position.x+32) {
				lindomar.x = lindomar.x + gamespeed * deltatime;
			} else {
				if(lindomar.x != HUD.transform.position.x+32) {
					lindomar.x = HUD.transform.position.x+32;
				}
				backgroundmovement.x = backgroundmovement.x - gamespeed * deltatime;
				backgroundskymovement.x = backgroundskymovement.x - gamespeed/20 * deltatime;
				
				background2v.x = background2v.x - gamespeed/10 * deltatime;
				background3v.x = background3v.x - gamespeed/5 * deltatime;
				
				
				if(estatua.x > -300) {
					estatua.x = estatua.x - gamespeed * deltatime;
				}
				
				if(coletavel.x > -300) {
					coletavel.x = coletavel.x - gamespeed * deltatime;
				}
				
			}
			// Each layer wraps back to a fixed x once it passes its left limit, so the backgrounds
			// repeat endlessly.
			if(backgroundmovement.x < -626) {
				backgroundmovement.x = -184.9f;
			}
			if(background2v.x < -426) {
				background2v.x = 19.2f;
			}
			if(background3v.x < -426) {
				background3v.x = 19.2f;
			}
			if(backgroundskymovement.x < -628.8f) {
				backgroundskymovement.x = 25;
			}
			// A point gain turns the score red and shakes it between x -114.4 and -112.2 for 0.25
			// s, then puts it back at -114.2 in yellow.
			if(Hitboxdetection.ganhapts == true) {
				tremepts = true;
				timerpts = timerpts + deltatime;
				Score.color = Color.red;
			}
			if(tremepts) {
				if(tremeptsesquerda) {
					scoremov.x = scoremov.x + scorespeed * deltatime;
				}
				if(scoremov.x >= -112.2f) {
					tremeptsesquerda = false;
					tremeptsdireita = true;
				}
				if(scoremov.x <= -114.4f) {
					tremeptsesquerda = true;
					tremeptsdireita = false;
				}
				if(tremeptsdireita) {
					scoremov.x = scoremov.x - scorespeed * deltatime;
				}
				if(timerpts > 0.25f) {
					tremepts = false;
					timerpts = 0;
					tremeptsesquerda = false;
					tremeptsdireita = false;
					scoremov.x = -114.2f;
					Hitboxdetection.ganhapts = false;
					Score.color = Color.yellow;
				}
			}
			// HP shake: the bar moves 30 units per second within 1 unit either side of HUD.x + 9.2
			// for 0.25 s, then recentres.
			if(starttremevida == true) {
				tremevida = true;
				timervida = timervida + deltatime;
			}
			if(tremevida) {
				if(tremevidaesquerda) {
					hpbar.x = hpbar.x - vidaspeed * deltatime;
					if(hpbar.x <= HUD.transform.position.x + 9.2f - 1f) {
						tremevidadireita = true;
						tremevidaesquerda = false;
					}
				}
				if(tremevidadireita) {
					hpbar.x = hpbar.x + vidaspeed * deltatime;
					if(hpbar.x >= HUD.transform.position.x + 9.2f + 1f) {
						tremevidaesquerda = true;
						tremevidadireita = false;
					}
				}
				
				if(timervida > 0.25f) {
					tremevidaesquerda = false;
					tremevidadireita = false;
					tremevida = false;
					timervida = 0;
					starttremevida = false;
					hpbar.x = HUD.transform.position.x + 9.2f;
				}
			}
			
			// Keys are read after the jump and attack checks, so a press acts on the next frame.
			// The request stays set until timerbotaopular passes 0.005 s; at 60 fps it is cleared
			// on the second frame, after the jump code has seen it once.
			if(Input.GetKeyDown(KeyCode.UpArrow)) {
				botaopularapertado = true;
			}
			if(botaopularapertado  ) {
						botaopular = true;
						if(timerbotaopular < 0.005f) {
							timerbotaopular += deltatime;
						} else {
							botaopularapertado = false;
							botaopular = false;
							timerbotaopular = 0;
						}
			}
			if(Input.GetKeyDown(KeyCode.Space)) {
				botaoatacarapertado = true;
				botaoatacar2 = true;
			}
			// The attack request lasts while timerbotaoataque is under 0.005 s. While the big
			// alien is active, the press fires one laser instead, and clearing botaoatacar2 blocks
			// a second shot from the same press.
			if(botaoatacarapertado && timerbotaoataque < 0.005f) {

				if(Energybarpower.bigalien == false) {
			
					botaoatacar = true;
			
				} else if(timerbotaoataque < 0.005f && botaoatacar2 && pause == false) {

					Energybarpower.atirarlaser();
					botaoatacar2 = false;
				}
				
				
				timerbotaoataque += deltatime;
			} else {
				botaoatacarapertado = false;
				botaoatacar = false;
				timerbotaoataque = 0;
			}
		
			// S toggles a pending mute request. Whichever of the two blocks below applies also
			// clears the request, so the other block cannot undo it on the same frame.
			if(Input.GetKeyDown(KeyCode.S) && !botaomutarapertado) {
				botaomutarapertado = true;
			}
			else if(Input.GetKeyDown(KeyCode.S) && botaomutarapertado) {
				botaomutarapertado = false;
			}
			if(botaomutarapertado && Musica.audio.mute == false){
				botaomutarapertado = false;
				Musica.audio.mute = true;
				Mute.renderer.material.mainTexture = Botao_Mutar.mutesprite [1];
				Mute.renderer.material.SetTexture ("_Mask", Botao_Mutar.alphamute [1]
				                                   );
			}
			if(botaomutarapertado == true && Musica.audio.mute == true){
				botaomutarapertado = false;
				Musica.audio.mute = false;
				Mute.renderer.material.mainTexture = Botao_Mutar.mutesprite [0];
				Mute.renderer.material.SetTexture ("_Mask", Botao_Mutar.alphamute [0]
				                                   );
			}
			if(redtimerstart == true) {
				redtimer = redtimer + deltatime;
			}
			if(redtimer > 0.1f) {
				lindomarsprite.renderer.material.color = Color.white;
				redtimerstart = false;
				redtimer = 0;
			}
			// All positions computed this frame are written here, so objects move together once
			// per frame; cameravector never changes in Update, which keeps the camera fixed.
			lindomarsprite.transform.position = lindomar;
			backgroundimage.transform.position = backgroundmovement;
			camera.transform.position = cameravector;
			hpbarsprite.transform.position = hpbar;
			estatuasprite.transform.position = estatua;
			background2.transform.position = background2v;
			background3.transform.position = background3v;
			Score.transform.position = scoremov;
			scoresave.transform.position = scoresavedGUI;
			backgroundskyimage.transform.position = backgroundskymovement;
			alienspawnpoint.transform.position = alienspawnpointvector;
		}
		
	}
	
	/// <summary>
	/// Picks a cell of a colCount by rowCount sheet and sets the offset and scale of _MainTex on
	/// this component's renderer material. index becomes ((index + 1) mod (endFrame - startFrame))
	/// + startFrame; for a platform death it is held at 0.
	/// </summary>
	void SetSpriteAnimation(int colCount, int rowCount, int startFrame, int endFrame, int fps){
		// Calculate index
		if(mortoporplataforma == false) {
			spriteframerate = 0;
			index++;
			// Run example, range 14 and start 14: index 27 gives 28 mod 14 = 0 plus 14, so 14;
			// index 0 gives 1 plus 14, so 15.
			index = (index % (endFrame - startFrame)) + startFrame;
		} else {
			index = 0;
		}
		// Size of every tile
		float sizeX = 1.0f / colCount;
		float sizeY = 1.0f / rowCount;
		Vector2 size =  new Vector2(sizeX, sizeY);
		
		// A tenth of the cell size, for example 1/70 by 1/40 for a 7x4 sheet.
		Vector2 scale =  new Vector2(sizeX / 10f, sizeY / 10f);
		
		// Split into horizontal and vertical index
		var uIndex = index % colCount;
		// Example with 7 columns and 4 rows at index 15: column 1 and row 2, so the offset is
		// (1/7, 1 - 0.25 - 0.5), about (0.143, 0.25).
		var vIndex = index / colCount;
		
		// Build offset
		// v coordinate is the bottom of the image in opengl so we need to invert.
		float offsetX = uIndex * size.x;
		float offsetY = (float)(1.0 - size.y - vIndex * size.y);
		Vector2 offset = new Vector2(offsetX, offsetY);
		
		renderer.material.SetTextureOffset ("_MainTex", offset);
		renderer.material.SetTextureScale("_MainTex", scale);
	}
	
}
