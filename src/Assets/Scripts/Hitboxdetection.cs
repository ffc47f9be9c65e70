/*
 * Drives the player's punch hitbox and the five power-ups a statue can grant. Start applies shop
 * flags from PlayerPrefs and clears the one-shot bonuses. Unless the game is paused, Update
 * follows the player, opens a 0.15 second attack window, and steps the thor, shield, loki,
 * heimdall, odin and freyr effects on LindomarMovement.deltatime. During the window, OnTriggerStay
 * either consumes a fresh statue, picking a power-up from its texture, or kills an alien through
 * Mataralien, which scores via Addscore and adds energy up to 26.
 */
using UnityEngine;

public class Hitboxdetection : MonoBehaviour
	{
		//Game Objects
		public Lokiscreen Lokiscreen;
		public Alienmovement Alienmovement;
		public Alienimpact Alienimpact;
		public Plataforma Plataforma;
		public GameObject heimdallseta;
		public GameObject thorgameobject;
		/// <summary>
		/// Index 0 is the idle Thor texture and index 1 is the animated sheet. thoranimationalpha
		/// holds the matching _Mask textures at the same indexes.
		/// </summary>
		public Texture2D[] thoranimationtexture;
		public Texture2D[] thoranimationalpha;
		/// <summary>
		/// Index 0 is the idle shield, 1 is the looping sheet and 2 is the explosion sheet.
		/// thorshieldalpha pairs with it by index.
		/// </summary>
		public Texture2D[] thorshieldanimation;
		public Texture2D[] thorshieldalpha;
		public Texture2D[] thorshieldexplodeanim;
		public Texture2D[] thorexplodealpha;
		public Texture2D[] alpha;
		public GameObject thorshieldobject;
		public Energybarpower Energybarpower;
		public AudioClip estatuahit;
		int i;

		//Variaveis
		bool contadorbonus;
		float timerodin2;
		int j;
		float thorexptimer;
		public int fastrage;
		public bool heimdallrefresh;
		public int index2;
		/// <summary>
		/// Frame index into the Thor sheet. thorfunction sets it to -1 so that the next step shows
		/// frame 1.
		/// </summary>
		int index;
		/// <summary>
		/// True for 0.15 seconds after a punch starts. OnTriggerStay does nothing while it is
		/// false.
		/// </summary>
		bool atacar;
		public bool thorshieldgameobject;
		public bool botaoatacar;
		public bool heimdallbonusbool;
		float timer;
		public float timerloki;
		float timerheimdall;
		bool odinbonusbool;
		float timerodin;
		float timerfreyr;
		float thorframerate2;
		float timertokill;
		public bool thor;
		public bool thoranimation;
		public bool powerup;
		public int energy;
		public bool loki; //ssatus loki
		/// <summary>
		/// Cleared when a statue is hit and by every power-up function, so one statue grants at
		/// most one power-up until something sets this true again.
		/// </summary>
		public bool estatuanova; //ativa a instancia uma vez
		float freyrrotation;
		bool heimdall; //status heimdall
		bool carne;
		bool porco;
		bool odin; //status odin
		public bool scoremult;
		public int contador; //pinta scorebd
		public bool freyr; //status freyr
		public bool ganhapts; //ganha pontos
		float thorframerate;

		public GameObject Corvoprefab;
		public float gamespeedbackup; //gamespeed pra salvar nos itens
		public LindomarMovement LindomarMovement;
		public GameObject Lindomar;
		public GameObject scorebox;
		public GameObject estatua;
		int pts8up;//loja stuff
		public Texture2D[] estatuatexture;
		public Texture2D[] pontotexture;
		public GameObject olho;
		public GameObject olho2;
		public GameObject freyrsword;
		/// <summary>
		/// PlayerPrefs flag. A value of 1 sets contadorbonus, which lets contador climb past 12 to
		/// the 16 tier.
		/// </summary>
		int pts12up;
		public AudioClip thorshield;
		public AudioClip freyrsound; //som freyr ativando
		public AudioClip lokilaugh; //som lokiiitiuhh
		public AudioClip socoimpact; //som de soco
		public Texture2D hitboxtest;
		public Texture2D hitboxtest2;
		Vector3 lindo;
		public Vector3 freyrswordvector; //pos espada
		public Vector3 scoremovable; //para ponto
		public Vector3 thorshieldvector; //pos thor
		float shieldframerate; //framerate
		public bool shieldexplode; //explodee
		int k;
		public bool contadorparticle; //contador para parar o efeito de particula dos pontos
		public GameObject coletavelexplosionprefab; // efeito de particula dos pontos


		/// <summary>
		/// Set by the shop loki bonus, so the speed boost holds for 8.5 seconds instead of 5.
		/// </summary>
		bool lokiespecial; //true - loki especial desligando
		
		//powerups
		int thorbonus;
		int odinbonus;
		public int heimdallbonus;
		int lokibonus;
		int freyrbonus;

		// Use this for initialization
		void Start ()
		{
			//zera contador do nubo
			
		contadorbonus = false;
		
		fastrage = PlayerPrefs.GetInt("fastrage");
		
				//zera variaveis para prox. partida
				heimdallbonusbool = false;
				lokiespecial = false;
				TrovaoSetSpriteAnimation (4, 4, 1, 16, 33);
				
				timerodin2 = 0;

				
				odinbonusbool = false;

				thorshieldvector.y = -682f;
				energy = 0;
		
				EscudoSetSpriteAnimation(15, 3, 1, 45, 33);
		
				contadorparticle = false;
				
				//animacao thor
				thoranimation = false;
				thorexptimer = 0;
				//heimdall
				heimdallrefresh = false;
				
				freyr = false; //démarrage espada
				thor = false;
				estatuanova = false;
				thorgameobject.renderer.material.mainTexture = thoranimationtexture [0];
				thorshieldobject.renderer.material.mainTexture = thorshieldanimation[0];
				freyrswordvector.x = -133.974f;
				freyrswordvector.y = -708.5719f;
				freyrswordvector.z = -855.7925f;
				scoremovable.x = -91.7f;
				scoremovable.y = -713f;
				scoremovable.z = -810.1f;
				loki = false;


				// contadorbonus is only set true here, so without pts12up, Addscore holds contador
				// at 12.
				pts12up = PlayerPrefs.GetInt ("pts12up"); //puxa upgrade
		if (pts12up == 1) {
			contadorbonus = true;
				}
		
				pts8up = PlayerPrefs.GetInt("pts8up");
				
				// Starts the combo at 12 with the third badge raised, so the first kill already
				// scores 100 + 800.
				if (pts8up == 1){
						contador = 12;
						scoremovable.y = -655f;
						scorebox.transform.position = scoremovable;
						scorebox.renderer.material.mainTexture = pontotexture[2];
						scorebox.renderer.material.SetTexture("_Mask", alpha[2]);
				}
		
				//carrega os powerups da loja
		thorbonus = PlayerPrefs.GetInt ("thorbonus");
		// Shop power-ups are one-shot: a flag equal to 1 triggers its effect now and is written
		// back as 0, so it applies to this match only.
		if (thorbonus == 1) {
			thorfunction();
			PlayerPrefs.SetInt("thorbonus", 0);
				}

			freyrbonus = PlayerPrefs.GetInt ("freyrbonus");
		if (freyrbonus == 1) {
			freyrfunction();
				PlayerPrefs.SetInt("freyrbonus", 0);
		}

			heimdallbonus = PlayerPrefs.GetInt ("heimdallbonus");
		if (heimdallbonus == 1) {
			// heimdallbonusbool stops timerheimdall from advancing, so this heimdall never reaches
			// the 12 second limit in Update.
			heimdallbonusbool = true;
			heimdallfuction();
				PlayerPrefs.SetInt("heimdallbonus", 0);
				}

			odinbonus = PlayerPrefs.GetInt ("odinbonus");
		if (odinbonus == 1) {
			// odinbonusbool makes Update end odin after 16 seconds instead of 9.
			odinbonusbool = true;
			odinfunction();
				PlayerPrefs.SetInt("odinbonus", 0);
				
		}

			lokibonus = PlayerPrefs.GetInt ("lokibonus");
		
		
		if (lokibonus == 1) {
			lokifunction();	
			PlayerPrefs.SetInt("lokibonus", 0);
			lokiespecial = true;
				}
	}

		#region pOWERUPS


		/// <summary>
		/// Clears the flag, destroys every SetaHeimdall arrow and resets the timer, so a later
		/// activation runs the full 12 seconds.
		/// </summary>
		public void endheimdall(){
			heimdall = false;
			GameObject[] setasfim = GameObject.FindGameObjectsWithTag("SetaHeimdall");
			foreach(GameObject seta in setasfim){
				Destroy(seta);
			}
			timerheimdall = 0;
		}

		/// <summary>
		/// Restarts Thor from any state: index -1 makes the first step show frame 1, and index2 13
		/// makes the first shield step show frame 15. The cleared flags and timers let Update
		/// replay the intro before the shield appears.
		/// </summary>
		void thorfunction(){

			thorexptimer = 0;
				estatuanova = false;
				LindomarMovement.lindomarsprite.audio.PlayOneShot (thorshield);
				thor = true;
				index = -1; //thor
				index2 = 13; //escudo
				shieldexplode = false;
				thorframerate2 = 0;
				thorshieldgameobject = false;
				thorframerate = 0;
				thoranimation = true;
		}

		void freyrfunction(){

				estatuanova = false;
				freyr = true;
			
		}

		void heimdallfuction(){
			heimdall = true;
			timerheimdall = 0;
			estatuanova = false;
}

		/// <summary>
		/// Saves the current gamespeed, doubles it and restarts Lokiscreen's sprite. Update later
		/// eases the speed back to the saved value.
		/// </summary>
		void lokifunction(){
			
			LindomarMovement.lindomarsprite.audio.PlayOneShot (lokilaugh);
				estatuanova = false;
				Lokiscreen.Lokiscreenactivate = true;
				Lokiscreen.i = 0;
				Lokiscreen.spriteframerate = 0;
				timerloki = 0;
				loki = true;
				gamespeedbackup = LindomarMovement.gamespeed;
				LindomarMovement.gamespeed = LindomarMovement.gamespeed*2;
			
		}

		void odinfunction(){
				estatuanova = false;
				odin = true;
				timerodin = 0;
			timerodin = 1;
		}

		#endregion

		//special itempower
		public void OnTriggerStay(Collider target) {
			// Statue and alien contacts count only during the attack window opened in Update.
			if (atacar) {
				if(target.gameObject.name == "ESTATUA" && estatuanova){
					
					estatuanova = false;
					LindomarMovement.lindomarsprite.audio.PlayOneShot(estatuahit);
					
					
					// Unless Energybarpower.begin is set, the statue hit also calls
					// LindomarMovement.Matartodososaliensdatela.
					if(!Energybarpower.begin){
						LindomarMovement.Matartodososaliensdatela();
						}
					
						// The power-up is chosen by comparing the statue's current texture
						// reference with estatuatexture 0 to 4. A texture matching none grants
						// nothing but still consumes the statue.
						if(estatua.renderer.material.mainTexture == estatuatexture[0]){ //heimdall
							heimdallfuction();
						}
					
						if(estatua.renderer.material.mainTexture == estatuatexture[1]){ //loki
							lokifunction();
						}
					
						if(estatua.renderer.material.mainTexture == estatuatexture[2]){ //odin
							odinfunction();			
						}
					
						if(estatua.renderer.material.mainTexture == estatuatexture[3]){ //thor
							thorfunction();							
						}
					
						if(estatua.renderer.material.mainTexture == estatuatexture[4]){ //freyr
							freyrfunction();
						}
				}
	
				if (target.gameObject.tag == "Alien") { //sinistra
				LindomarMovement.lindomarsprite.audio.PlayOneShot (socoimpact);
					Mataralien(target.gameObject);
				}
		}
	}	

		/// <summary>
		/// Each call adds 100 plus a tier bonus taken from contador: 4-7 adds 200, 8-11 adds 400,
		/// 12-15 adds 800, and 16 or more adds 1200. Each tier raises the badge and swaps its
		/// texture. For example, contador 3 becomes 4 for 300 points and one particle burst.
		/// </summary>
		public void Addscore ()
	{

		LindomarMovement.score = LindomarMovement.score + 100;
			powerup = true;
			
			contador = contador + 1;

			if (contador < 17) {
						contadorparticle = true;
						}
			
			ganhapts = true;
			LindomarMovement.tremeptsesquerda = true; //deixar aq memo pra duro cair
			if(contador >= 4 && contador <= 7){
				LindomarMovement.score = LindomarMovement.score+200;
				scoremovable.y = -655f;
				scorebox.transform.position = scoremovable;
				scorebox.renderer.material.mainTexture = pontotexture[0];
				scorebox.renderer.material.SetTexture("_Mask", alpha[0]);

			}
			
			if(contador >= 8 && contador <= 11){
			LindomarMovement.score = LindomarMovement.score+400;
				scoremovable.y = -655f;
				scorebox.transform.position = scoremovable;
				scorebox.renderer.material.mainTexture = pontotexture[1];
				scorebox.renderer.material.SetTexture("_Mask", alpha[1]);
			}
			
			if(contador >= 12 && contador <= 15){
			LindomarMovement.score = LindomarMovement.score+800;
					// Without pts12up the counter is pushed back to 12, so the combo stays at the
					// 800 tier. For example, 12 becomes 13 for 900 points, then drops back to 12,
					// and with contadorparticle cleared it spawns no repeat burst.
					if(contador > 12 && contadorbonus == false){
							contador = 12;
							contadorparticle = false;
						}

				scoremovable.y = -655f;
				scorebox.transform.position = scoremovable;
				scorebox.renderer.material.mainTexture = pontotexture[2];
				scorebox.renderer.material.SetTexture("_Mask", alpha[2]);
			}
			
			if(contador >= 16){
			LindomarMovement.score = LindomarMovement.score+1200;
				scoremovable.y = -655f;
				scorebox.transform.position = scoremovable;
				scorebox.renderer.material.mainTexture = pontotexture[3];
				scorebox.renderer.material.SetTexture("_Mask", alpha[3]);
			}

					if(contador == 4 || contador == 8 || contador == 12 || contador == 16){
						if(contadorparticle == true){
				//instanciar aqui
				Instantiate(coletavelexplosionprefab, new Vector3(scorebox.transform.position.x, -654.8f, scorebox.transform.position.z), new Quaternion(0,0,0,0));
						contadorparticle = false;
						}
				}
	}
		
		/// <summary>
		/// Kills through Alienmovement and scores via Addscore, which always sets powerup. Then,
		/// unless Energybarpower.begin is set, energy rises by 1, or by 2 when fastrage is 1, and
		/// is clamped so that 25 + 2 stops at 26.
		/// </summary>
		public void Mataralien(GameObject target)
		{
						Alienmovement.Mataralien (target, true);
						Addscore ();

						if (powerup && energy != 26 && !Energybarpower.begin) {
								if(fastrage != 1){
								energy++;
							} else {
								energy = energy + 2;
							}
							if(energy >= 26){
								energy = 26;
									}
								}
		
				}			
	

	
	// Update is called once per frame
	void Update ()
	{

				if (!LindomarMovement.pause) {

						if (LindomarMovement.freyrlaunch == false) {
								//freyro
								freyrswordvector.z = Lindomar.transform.position.z + 2;
								freyrswordvector.x = Lindomar.transform.position.x + 10;		
						}
						// The hitbox keeps the player's y and sits 5 ahead in z. lindo.x is
						// refreshed only while not attacking, so the punch's x stays fixed during
						// the window.
						lindo.y = Lindomar.transform.position.y;
						lindo.z = Lindomar.transform.position.z + 5;
						transform.position = lindo;

						//posicao do soco
						if (atacar == false) {
								lindo.x = Lindomar.transform.position.x + 10;
								timer = 0;	
						}
				
				
				
						//golpa estatua dwarf
						if (LindomarMovement.botaoatacar == true && atacar == false && LindomarMovement.gameover == false && LindomarMovement.timer > 2f && LindomarMovement.freyrativado == false && LindomarMovement.pause == false) {
								// A punch opens only on a button press when no punch is running,
								// the game is not over, LindomarMovement.timer is past 2 seconds,
								// freyr is inactive and the game is unpaused.
								atacar = true;
						}

						if (atacar == true && LindomarMovement.pause == false) {
								timer = timer + LindomarMovement.deltatime;
								if (timer >= 0.15f) {
										atacar = false;
								}
						}
				
						//animAndo thor
						if (thoranimation == true) {
								if (thorgameobject.renderer.material.mainTexture != thoranimationtexture [1]) {
										thorgameobject.renderer.material.mainTexture = thoranimationtexture [1];
										thorgameobject.renderer.material.SetTexture ("_Mask", thoranimationalpha [1]);
								}

								thorframerate = thorframerate + LindomarMovement.deltatime;
								if (thorframerate > 0.04f) {
										thorframerate = 0;
				
										TrovaoSetSpriteAnimation (4, 4, 1, 16, 33);
				
										if (index > 14) { //termina a anim thor
												thoranimation = false;
										}
				
										if (index > 8) { //inicia o escudo no thor
												thorshieldgameobject = true;
										}
								}
						}
				
				
						// Steps the shield every 0.03 seconds while it is not exploding;
						// EscudoSetSpriteAnimation resets thorframerate2 itself. An index2 above
						// 42 is set back to 14, so the loop restarts at frame 15.
						if (thorshieldgameobject == true) { //animAndo escudo
								thorframerate2 = thorframerate2 + LindomarMovement.deltatime;
								if (thorframerate2 > 0.03f && shieldexplode == false) {

										if (thorshieldobject.renderer.material.mainTexture != thorshieldanimation [1]) {
												thorshieldobject.renderer.material.mainTexture = thorshieldanimation [1];
												thorshieldobject.renderer.material.SetTexture ("_Mask", thorshieldalpha [1]);
										}

										EscudoSetSpriteAnimation (15, 3, 1, 45, 33);
					
										if (index2 > 42) {
												index2 = 14;
										}			
								}
						}
			
						// Plays the explosion sheet with 4x2 tiling, on the timer that the shield
						// block advances. It ends when index2 passes 6 or thorexptimer passes 2
						// seconds, then clears thor and the shield so the idle textures return
						// below.
						if (shieldexplode) {	
								thorexptimer = thorexptimer + Time.deltaTime;
								if (thorframerate2 > 0.03f) {

										if (thorshieldobject.renderer.material.mainTexture != thorshieldanimation [2]) {
												thorshieldobject.renderer.material.mainTexture = thorshieldanimation [2];
												thorshieldobject.renderer.material.SetTexture ("_Mask", thorshieldalpha [2]);
										}

										EscudoSetSpriteAnimation (4, 2, 1, 8, 33);
					
										if (index2 > 6 || thorexptimer > 2) {
					
												thorshieldgameobject = false;
												thor = false;
												
												shieldexplode = false;
										}			
								}
						}
				
						//animAndo thor
			
						if (thoranimation == false) {
								if (thorgameobject.renderer.material.mainTexture != thoranimationtexture [0]) {
										thorgameobject.renderer.material.mainTexture = thoranimationtexture [0];
										thorgameobject.renderer.material.SetTexture ("_Mask", thoranimationalpha [0]);
								}
						}
				
						if (thorshieldgameobject == false) { //animAndo escudo
								if (thorshieldobject.renderer.material.mainTexture != thorshieldanimation [0]) {
										thorshieldobject.renderer.material.mainTexture = thorshieldanimation [0];
										thorshieldobject.renderer.material.SetTexture ("_Mask", thorshieldalpha [0]);
								}
						}
				
						//loki
						if (loki == true) {
								if (LindomarMovement.gamespeed < gamespeedbackup * 2) {
										LindomarMovement.gamespeed = LindomarMovement.gamespeed + 2;
								}
				
								timerloki = timerloki + LindomarMovement.deltatime;
			
								if (lokiespecial == true && timerloki > 8.5f) { //special
										lokiespecial = false;
										if (LindomarMovement.gamespeed > gamespeedbackup) {
												LindomarMovement.gamespeed = LindomarMovement.gamespeed - 4;
										}
				
										if ((LindomarMovement.gamespeed < gamespeedbackup) && (LindomarMovement.gameover == false)) {
												LindomarMovement.gamespeed = gamespeedbackup;
												loki = false;
										}
								}
								if (lokiespecial == false && timerloki > 5) {
										if (LindomarMovement.gamespeed > gamespeedbackup) {
												LindomarMovement.gamespeed = LindomarMovement.gamespeed - 4;
										}
				
										if ((LindomarMovement.gamespeed < gamespeedbackup) && (LindomarMovement.gameover == false)) {
												LindomarMovement.gamespeed = gamespeedbackup;
												loki = false;
										}
								}
						}
			
			
			
			
			
			
			
			
						//heimdall
						if (heimdall == true) {
								if (heimdallbonusbool == false) {
										timerheimdall = timerheimdall + LindomarMovement.deltatime;
								}
				
								//destroy all
								GameObject[] setas = GameObject.FindGameObjectsWithTag ("SetaHeimdall");
								foreach (GameObject seta in setas) {
										Destroy (seta);
								}
				
								//instantiate new
								GameObject[] aliens = GameObject.FindGameObjectsWithTag ("Alien");
								foreach (GameObject alien in aliens) {
										GameObject seta = (GameObject)Instantiate (heimdallseta, new Vector3 (LindomarMovement.HUD2.transform.position.x - 8.4f, -682, alien.transform.position.z), heimdallseta.transform.rotation);
										seta.gameObject.name = "Seta Heimdall";
										seta.gameObject.tag = "SetaHeimdall";
										if (alien.transform.position.x < -35f) {
												Destroy (seta);
										}
								}
								heimdallrefresh = false;

								if (timerheimdall > 12) {
										endheimdall ();
								}
						}
			
						//Odin (contador do nubo)
						if (odin == true) {
								LindomarMovement.desativador = true;
								timerodin = timerodin + LindomarMovement.deltatime;
								timerodin2 = timerodin2 + LindomarMovement.deltatime;
								if (timerodin2 > 0.75f) {
										timerodin2 = 0;
										GameObject corvo = (GameObject)Instantiate (Corvoprefab, new Vector3 (-188f, -686f, Random.Range (-858f, -820f)), Corvoprefab.transform.rotation);
				
										corvo.tag = "MainCamera";
								}
				
				
								if (odinbonusbool == false) {
										if (timerodin > 9) {
												LindomarMovement.desativador = false;
												odin = false;
										}
								} else {
										if (timerodin > 16) {
												odinbonusbool = false;
												LindomarMovement.desativador = false;
												odin = false;
										}
								}
						}
			
						//freyr
			
						if (freyr == true) {
								LindomarMovement.freyrativado = true;
								timerfreyr = timerfreyr + LindomarMovement.deltatime;
								freyrswordvector.y = Lindomar.transform.position.y;
				
								if (timerfreyr > 0.02f) {
										freyrrotation = freyrrotation + 32;
										freyrsword.transform.rotation = Quaternion.Euler (0, freyrrotation, 0);
										timerfreyr = 0;
								}	
						}
			
						
						
			
						
						
						
			
						
						
						//sinistraosinstanti8osigualnodecoletavel
						LindomarMovement.coletavelsprite.transform.position = LindomarMovement.coletavel;
						
			
						if (freyr == true) {
								freyrsword.transform.position = freyrswordvector;
						}
			
						if (thor == true) {
								if(Energybarpower.begin){
										thorshieldvector.z = LindomarMovement.lindomar.z+100;
									} else {
										thorshieldvector.z = LindomarMovement.lindomar.z;
									}
								thorshieldvector.x = LindomarMovement.lindomar.x;
								thorshieldobject.transform.position = thorshieldvector;
						}
			
						//sinistrapartdowscoreebd
						if (contador <= 3) {
								scoremovable.y = -713;
								scorebox.transform.position = scoremovable;
						}
			
				}
	
		
	}
		
		/// <summary>
		/// Advances index within startFrame to endFrame - 1 and maps it to a tile, counting columns
		/// left to right and rows from the top. With a 4x4 grid, index 9 is column 1, row 2, at
		/// offset (0.25, 0.25). _Mask gets the same offset and scale so the alpha lines up.
		/// </summary>
		void TrovaoSetSpriteAnimation (int colCount, int rowCount, int startFrame, int endFrame, int fps)
	{

		index++;
		index = index % (endFrame - startFrame) + startFrame;
		float sizeX = 1.0f / colCount;
		float sizeY = 1.0f / rowCount;
		Vector2 size = new Vector2 (sizeX, sizeY);
		int uIndex = index % colCount;
		int vIndex = index / colCount;
		float offsetX = uIndex * size.x;
		float offsetY = 1.0f - size.y - vIndex * size.y;
		Vector2 offset = new Vector2 (offsetX, offsetY);
		thorgameobject.renderer.material.SetTextureOffset ("_MainTex", offset);
		thorgameobject.renderer.material.SetTextureScale ("_MainTex", size);
		thorgameobject.renderer.material.SetTextureOffset ("_Mask", offset);
		thorgameobject.renderer.material.SetTextureScale ("_Mask", size);
}

		/// <summary>
		/// Same mapping for the shield, but this one also zeroes thorframerate2, so each call
		/// restarts the frame timer that Update checks. With a 15x3 grid, index2 20 is column 5,
		/// row 1, at offset about (0.333, 0.333).
		/// </summary>
		void EscudoSetSpriteAnimation (int colCount, int rowCount, int startFrame, int endFrame, int fps)
	{
		thorframerate2 = 0;
		index2++;
		index2 = index2 % (endFrame - startFrame) + startFrame;
		float sizeX = 1.0f / colCount;
		float sizeY = 1.0f / rowCount;
		Vector2 size = new Vector2 (sizeX, sizeY);
		int uIndex = index2 % colCount;
		int vIndex = index2 / colCount;
		float offsetX = uIndex * size.x;
		float offsetY = 1.0f - size.y - vIndex * size.y;
		Vector2 offset = new Vector2 (offsetX, offsetY);
		thorshieldobject.renderer.material.SetTextureOffset ("_MainTex", offset);
		thorshieldobject.renderer.material.SetTextureScale ("_MainTex", size);
		thorshieldobject.renderer.material.SetTextureOffset ("_Mask", offset);
		thorshieldobject.renderer.material.SetTextureScale ("_Mask", size);
}	
	
	
	}
