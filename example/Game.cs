// Level 2, the game, as its scripts imply. The camera looks down (-y): x runs right, z up the screen, y is depth.
// Its pictures are planes, 10 units a side at scale 1; a solid one's box reaches all the play's depths, while the HUD
// buttons lie thin above the play. Prefabs stay out of the level.
using UnityEngine;
using static Scene;

public static class Game
{
	/// <summary>
	/// Builds a picture through Pic with the scale arguments reordered: callers give sx and sz
	/// first because most planes are flat in y, and sy defaults to 1. With solid set, the box's
	/// local depth is 60 / sy, so that times sy it stays 60; the meat, with sy 0.1, gets a local
	/// 600.
	/// </summary>
	static GameObject Plane (string name, float x, float y, float z, float sx, float sz, float sy = 1, bool solid = false, string tag = "Untagged", GameObject parent = null)
	{
		GameObject g = Pic (name, x, y, z, sx, sy, sz, tag, parent);
		if (solid)
			g.AddComponent<BoxCollider> ().size = new Vector3 (10, 60 / sy, 10);
		return g;
	}

	/// <summary>
	/// Every HUD button starts at scale (1.5, 1, 1) with a box only one unit deep, so it catches
	/// clicks at its own depth and not across the play. Callers that need another size overwrite
	/// localScale afterwards, and the box scales with it.
	/// </summary>
	static GameObject Button (string name, string tag, float x, float y, float z, GameObject parent = null)
	{
		GameObject g = Pic (name, x, y, z, 1.5f, 1, 1, tag, parent);
		g.AddComponent<BoxCollider> ().size = new Vector3 (10, 1, 10);
		return g;
	}

	/// <summary>
	/// Upright pictures are turned 90° about x, which makes the box's local z run along world y.
	/// That is why z, not y, gets 60 / sz: for the gosma, with sz 0.1, that is 600 local.
	/// </summary>
	static GameObject Quad (string name, float x, float y, float z, float sx, float sy, float sz, string tag = "Untagged")
	{
		GameObject g = Pic (name, x, y, z, sx, sy, sz, tag);
		g.transform.rotation = Quaternion.Euler (90, 0, 0);
		g.AddComponent<BoxCollider> ().size = new Vector3 (1, 1, 60 / sz);
		return g;
	}

	/// <summary>
	/// Creates the objects first and fills in most cross references in the closing block. Many
	/// scripts point at one another (lindomar and hitbox name each other), so neither can be given
	/// the other until both exist.
	/// </summary>
	public static void Build ()
	{
		GameObject camera = new GameObject ("Main Camera");
		camera.tag = "MainCamera";
		// Turned 90° about x, the camera faces -y. From y = -600 the HUD at about -640 is nearest,
		// and the scorebox at -713 is furthest.
		camera.transform.position = new Vector3 (-106.0086f, -600, -850);
		camera.transform.rotation = Quaternion.Euler (90, 0, 0);
		// orthographicSize is half the view's height, so the view spans 117 units of z.
		camera.AddComponent<Camera> ().orthographicSize = 58.5f;

		// Lindomar, his punch, his powers and the HUD
		GameObject lindomarsprite = Plane ("Lindomarsprite", -300.5231f, -685, -859.674f, 2, 1.96f, 1.65f, true);
		lindomarsprite.AddComponent<AudioSource> ();
		LindomarMovement lindomar = lindomarsprite.AddComponent<LindomarMovement> ();
		// The punch box is a separate object, not a child of Lindomar, and its 60 of depth matches
		// the solid planes. Its Hitboxdetection is the hub that most scripts below are given.
		GameObject punch = new GameObject ("LindopunchHitbox");
		punch.AddComponent<BoxCollider> ().size = new Vector3 (20, 60, 30);
		Hitboxdetection hitbox = punch.AddComponent<Hitboxdetection> ();
		Plane ("Lindosombra", -305, -686, -864.4448f, 2, 1.96f).AddComponent<Lindosombra> ().LindomarMovement = lindomar;
		// HUD and HUD2 are empty holders, reached only through lindomar.HUD and lindomar.HUD2.
		GameObject hud = new GameObject ("HUD"), hud2 = new GameObject ("HUD2");
		// The statue textures are one array, shared by lindomar.texturaestatua and
		// hitbox.estatuatexture.
		Texture2D[] estatuas = Texs ("texturaestatua", 5), burst = Texs ("coletaveltexture", 6);
		// This one collectable explosion goes to Coletavelexplodindo here and, later, to hitbox,
		// carne, energy and ress.
		GameObject explosion = Prefab (Plane ("Coletavelexplodindo", 0, -654.8f, -800, 1, 1));
		Coletavelexplodindo exploding = explosion.AddComponent<Coletavelexplodindo> ();
		exploding.coletaveltexture = burst;
		exploding.alpha = Texs ("alpha", 6);

		// The alien that the game copies, its spawn point, and its score popup and death
		GameObject alien = Quad ("Alien", 30, -691.8f, -841, 20, 18, 1, "OAlienoriginal");
		// Replaces the (1, 1, 60) box that Quad gave: narrower in x and 50 rather than 60 deep.
		alien.GetComponent<BoxCollider> ().size = new Vector3 (0.25f, 1, 50);
		Alienmovement alienmovement = alien.AddComponent<Alienmovement> ();
		Alienimpact alienimpact = alien.AddComponent<Alienimpact> ();
		// Left at the origin and only turned like a Quad; lindomar gets it as alienspawnpoint.
		GameObject spawn = new GameObject ("alienspawnpoint");
		spawn.transform.rotation = Quaternion.Euler (90, 0, 0);
		GameObject popup = Prefab (Plane ("Alienpontuacao", 0, -660, -800, 1.5f, 1));
		Alienpontuacao pontuacao = popup.AddComponent<Alienpontuacao> ();
		pontuacao.Hitboxdetection = hitbox;
		pontuacao.pontuacaotexture = Texs ("pontuacaotexture", 5);
		pontuacao.alpha = Texs ("alpha", 5);
		// Built with Pic and turned by hand to match the Alien's place, size and turn, but it gets
		// no box here.
		GameObject death = Prefab (Pic ("Alienmorte", 0, -691.8f, -841, 20, 18, 1));
		death.transform.rotation = Quaternion.Euler (90, 0, 0);
		Alienmorte alienmorte = death.AddComponent<Alienmorte> ();
		alienmorte.alienmorte = Texs ("alienmorte", 3);
		alienmorte.alpha = Texs ("alpha", 3);
		// The alien's references come after the popup and the death object exist, since it holds
		// both.
		alienmovement.LindomarMovement = lindomar;
		alienmovement.Hitboxdetection = hitbox;
		alienmovement.Alienmorteprefab = death;
		alienmovement.pontuacaoprefab = popup;
		alienmovement.goomba = Clip ("goomba");
		alienmovement.alientexture = Texs ("alientexture", 3);
		alienmovement.alpha = Texs ("alpha", 3);

		// The statue, its shadow and smoke; the meat; the obstacle, its warning and jump sign; the decor
		GameObject estatua = Plane ("ESTATUA", -244, -686, -851.05f, 3, 3.5f, 1, true);
		// The shadow is a child of ESTATUA; the tag must be spelled out as Untagged to reach
		// Plane's parent parameter.
		Plane ("Estatuasombra", -249, -687, -855, 3, 3.5f, 1, false, "Untagged", estatua).AddComponent<Estatuasombra> ().LindomarMovement = lindomar;
		// The smoke object carries the legacy ParticleEmitter and ParticleAnimator, and
		// particlespeed holds both.
		GameObject smoke = new GameObject ("smoke");
		particlespeed particles = smoke.AddComponent<particlespeed> ();
		particles.smoke = smoke.AddComponent<ParticleEmitter> ();
		particles.smokecolor = smoke.AddComponent<ParticleAnimator> ();
		GameObject meat = Plane ("coletavel", -244, -674, -860, 1.5f, 1, 0.1f, true);
		Carneporco carne = meat.AddComponent<Carneporco> ();
		// The obstacle's Plataforma is named later by ress, warning, jumpsign, elementos, hitbox
		// and lindomar.
		GameObject obstacle = Plane ("Plataforma", -500, -692, -843, 1, 1, 1, true);
		Plataforma plataforma = obstacle.AddComponent<Plataforma> ();
		Warningplataforma warning = Plane ("Warningplataforma", -25, -680, -950, 1.5f, 1.5f).AddComponent<Warningplataforma> ();
		Jumpsign jumpsign = Plane ("Jumpsign", -500, -680, -835, 1, 1).AddComponent<Jumpsign> ();
		Elementos elementos = Plane ("Elementos", -240, -697, -848, 1, 1).AddComponent<Elementos> ();
		// The backgrounds, sky and black filter come straight from Pic with no box and no script.
		// lindomar holds all five.
		GameObject background = Pic ("backgroundimage", -11.7f, -699, -843, 40, 1, 12);
		GameObject background2 = Pic ("background2", 9.2f, -702, -836.8f, 40, 1, 12);
		GameObject background3 = Pic ("background3", 18, -701, -839, 40, 1, 12);
		GameObject sky = Pic ("backgroundskyimage", -383, -705, -789.6f, 60, 1, 12);
		GameObject filter = Pic ("planefiltropreto", -175, -660, -835, 30, 1, 15);
		Barril barril = Plane ("Barril", -180, -694, -860, 1.5f, 1.5f).AddComponent<Barril> ();
		// NaveBG is given its own object as navebg.
		GameObject nave = Plane ("NaveBG", 160, -701.9296f, -810.7678f, 3, 2, 1, false, "NaveBGOriginal");
		NaveBG navebg = nave.AddComponent<NaveBG> ();
		navebg.navebg = nave;

		// Powers: Thor and his shield, Freyr's sword, Heimdall's arrow, Odin's raven, Loki's screen
		GameObject thor = Plane ("Thor", -183, -684, -845, 2, 2);
		GameObject shield = Plane ("thorshield", -183, -683, -860, 3, 3);
		// The sword is solid and sits deeper (y -708.57) than the rest of the play. Both its
		// Freyrhitbox and hitbox.freyrsword name it.
		GameObject sword = Plane ("freyrsword", -133.974f, -708.5719f, -855.7925f, 1, 1, 1, true);
		Freyrhitbox freyr = sword.AddComponent<Freyrhitbox> ();
		GameObject seta = Prefab (Plane ("SetaHeimdall", 0, -682, -850, 0.5f, 1));
		// The raven stays in the level with the tag Corvooriginal, and hitbox holds it as
		// Corvoprefab. The Alien and lindomar.Alientesteprefab pair up the same way.
		GameObject raven = Plane ("Corvo", -300, -686, -840, 1.5f, 1.5f, 1, true, "Corvooriginal");
		Corvo corvo = raven.AddComponent<Corvo> ();
		// Lokiscreen, like whitescript and the tutorial, is 21 by 12. At 10 units per unit of
		// scale that is 120 tall, just over the view's 117.
		Lokiscreen lokiscreen = Plane ("Lokiscreen", -106, -642, -850, 21, 12).AddComponent<Lokiscreen> ();
		lokiscreen.loki = Texs ("loki", 13);
		lokiscreen.lokialpha = Texs ("lokialpha", 13);
		GameObject scorebox = Plane ("scorebox", -91.7f, -713, -810.1f, 1.5f, 1);

		// Rage: the energy bar, Mjolnir, its explosion and flash, Fenrir, the robot horse, its tap hint and laser
		GameObject energybar = Plane ("energybarsprite", -190, -668, -815, 2, 0.5f);
		Energybarpower energy = energybar.AddComponent<Energybarpower> ();
		// Mjolnir's Thorult is given its own object as thorultobj.
		GameObject mjolnir = Plane ("Thorult", -150, -684, -850, 3, 3);
		Thorult thorult = mjolnir.AddComponent<Thorult> ();
		thorult.thorultobj = mjolnir;
		GameObject shockwave = Prefab (Plane ("thorultexplosion", -150, -684, -850, 5, 5));
		shockwave.AddComponent<thorultexplosion> ();
		GameObject white = Prefab (Plane ("whitescript", -106, -641, -850, 21, 12));
		white.AddComponent<whitescript> ();
		// Horsetap's alpha is a single texture from Tex, not an array.
		GameObject tap = Prefab (Plane ("Horsetap", -106, -645, -880, 3, 1, 1, false, "Horsetap"));
		Horsetap horsetap = tap.AddComponent<Horsetap> ();
		horsetap.alpha = Tex ("alpha");
		GameObject laserhorse = Plane ("Horselaser", 200, -652.863f, -850, 10, 1, 1, false, "laseroriginal");
		laserhorse.AddComponent<Horselaser> ().Hitboxdetection = hitbox;
		// Fenrir and the horse share one place and scale, and both are solid. Each animation
		// script gets its own object as dinoobject.
		GameObject fenrir = Plane ("Fenrir", -178, -684, -853, 4, 3, 1, true);
		Dinoanimation dino = fenrir.AddComponent<Dinoanimation> ();
		GameObject horse = Plane ("Horse", -178, -684, -853, 4, 3, 1, true);
		Horseanimation horseanimation = horse.AddComponent<Horseanimation> ();

		// The gosma boss, its meteors and explosions; the laser alien with its laser
		GameObject bossspawn = new GameObject ("bossgosmaspawn");
		bossspawn.transform.position = new Vector3 (78, -695, -845);
		gosmaboss boss = bossspawn.AddComponent<gosmaboss> ();
		// At 65 by 65 and only 0.1 thin, Quad's box is 600 deep locally.
		GameObject gosma = Prefab (Quad ("gosma", 78, -695, -845, 65, 65, 0.1f));
		bossgosmamove gosmamove = gosma.AddComponent<bossgosmamove> ();
		gosma.AddComponent<Alienbigtreme> ();
		// Build order follows who holds whom: the meteor's blast exists before the meteor, and the
		// meteor and smoke ball exist before gosmamove is given them.
		GameObject smokeball = Prefab (Quad ("explosion", 0, -690, -845, 5, 7, 0.1f));
		smokeball.AddComponent<smokescaling> ().explosion = Clip ("explosion");
		GameObject blast = Prefab (Quad ("Meteorexpanim", 0, -690, -845, 10, 10, 1));
		blast.AddComponent<Meteorexpanim> ();
		GameObject meteor = Prefab (Quad ("meteoro", 0, -685, -845, 10, 10, 1));
		meteormove meteormove = meteor.AddComponent<meteormove> ();
		meteormove.thorshieldexplode = Clip ("thorshieldexplode");
		meteormove.dano = Clip ("dano");
		meteormove.tiny = Clip ("tiny");
		meteormove.explosion = blast;
		gosmamove.explosion = smokeball;
		gosmamove.meteoro = meteor;
		gosmamove.hit = Clip ("hit");
		boss.LindomarMovement = lindomar;
		boss.Energybarpower = energy;
		boss.gosmaobj = gosma;
		boss.target = bossspawn;
		// bloq is a button with no script and no tag, held only by the boss.
		boss.bloq = Button ("bloq", "Untagged", -170, -639, -890);
		GameObject laseralien = Plane ("laseralien", 55, -690, -825, 2, 2);
		// The laser is a solid child of the laser alien. The bossSpawn on the laser names both,
		// and lindomar holds it as bossSpawn.
		GameObject laser = Plane ("laser", -45, -690, -825, 20, 0.6f, 1, true, "Untagged", laseralien);
		bossSpawn lasershot = laser.AddComponent<bossSpawn> ();
		lasershot.gosmaboss = boss;
		lasershot.alien = laseralien;
		lasershot.laser = laser;
		lasershot.lasertexture = Texs ("lasertexture", 2);
		lasershot.alpha = Texs ("alpha", 2);
		lasershot.Alienimpact = alienimpact;
		lasershot.LindomarMovement = lindomar;
		lasershot.Hitboxdetection = hitbox;
		lasershot.lasersound = Clip ("lasersound");

		// The tutorial, its comic and back button; the four first hints
		GameObject tutorial = Button ("Tutorial", "Tutorial", -106, -640, -850);
		// Rescaled after Button, its local 10-by-10 box becomes 210 by 120, just over the 117
		// units of the view's height.
		tutorial.transform.localScale = new Vector3 (21, 1, 12);
		Tutorialscript tutorialscript = tutorial.AddComponent<Tutorialscript> ();
		tutorialscriptback back = Button ("Tutorialback", "Tutorialback", -195, -639, -900, tutorial).AddComponent<tutorialscriptback> ();
		// The comic is a child of the tutorial and lies two units nearer the camera than it.
		GameObject quadrinhos = Button ("Quadrinhos", "Quadrinhos", -106, -638, -850, tutorial);
		quadrinhos.transform.localScale = new Vector3 (21, 1, 12);
		tutorialscript.LindomarMovement = lindomar;
		tutorialscript.tutorial = tutorial;
		tutorialscript.imageskip = Texs ("imageskip", 12);
		tutorialscript.imageskipptbr = Texs ("imageskipptbr", 12);
		tutorialscript.introvid = Texs ("introvid", 3);
		tutorialscript.quadrinhos = quadrinhos;
		// Needs introvid assigned first and a renderer from Pic.
		quadrinhos.renderer.material.mainTexture = tutorialscript.introvid [0];
		back.LindomarMovement = lindomar;
		back.Tutorialscript = tutorialscript;
		// lasershot was built before the tutorial, so it only gets the tutorial script here.
		lasershot.Tutorialscript = tutorialscript;
		// The order of these names fixes hint[0] to hint[3], which the closing block gives
		// lindomar as plattutorial, esttutorial, colettutprefab and ragetutorialp.
		string[] hints = { "plattutorial", "esttutorial", "colettutprefab", "ragetutorialp" };
		GameObject[] hint = new GameObject[hints.Length];
		for (int i = 0; i < hints.Length; i++) {
			hint [i] = Prefab (Button (hints [i], "Untagged", -106, -641, -850));
			// A scale of 10 by 6 makes each hint's box 100 by 60.
			hint [i].transform.localScale = new Vector3 (10, 1, 6);
			// Each hint gets its own Destroy with the translate texture.
			hint [i].AddComponent<Destroy> ().translate = Tex ("translate");
		}

		// Pause and its menu, mute and the music, the touch buttons
		GameObject pause = Button ("Pause", "Pause", -12, -640, -800);
		Button_pause pausebutton = pause.AddComponent<Button_pause> ();
		// The pause menu sits at y -670. Continue, Restart and backtomenu are its children, one
		// unit nearer the camera.
		GameObject menuscreen = Plane ("Menuscreen", -107.073f, -670, -700, 8, 6);
		Button ("Continue", "Continue", -107, -669, -690, menuscreen).AddComponent<Continue_button> ().Button_pause = pausebutton;
		GameObject restart = Button ("Restart", "Restart", -107, -669, -700, menuscreen);
		Restartbutton restartbutton = restart.AddComponent<Restartbutton> ();
		Button ("backtomenu", "backtomenu", -107, -669, -710, menuscreen).AddComponent<Menuback> ().loadingTexture = Tex ("loadingTexture");
		pausebutton.LindomarMovement = lindomar;
		pausebutton.Menuscreen = menuscreen;
		pausebutton.pausesprite = Texs ("pausesprite", 2);
		pausebutton.alpha = Texs ("alpha", 2);
		pausebutton.bodyimpact = Clip ("bodyimpact");
		// lindomar holds Mute twice: the object as Mute and its Button_Mutar as Botao_Mutar.
		GameObject mute = Button ("Mute", "Mute", -27, -640, -800);
		Button_Mutar mutebutton = mute.AddComponent<Button_Mutar> ();
		mutebutton.LindomarMovement = lindomar;
		mutebutton.Hitboxdetection = hitbox;
		mutebutton.mutesprite = Texs ("mutesprite", 2);
		mutebutton.alphamute = Texs ("alphamute", 2);
		GameObject music = new GameObject ("Musica");
		music.AddComponent<AudioSource> ();
		// Only lindomar names Musica.
		Musica musica = music.AddComponent<Musica> ();
		musica.Musicabackground = Clip ("Musicabackground");
		Button_atacar atacar = Button ("Atacar", "Atacar", -20, -640, -890).AddComponent<Button_atacar> ();
		atacar.LindomarMovement = lindomar;
		atacar.Hitboxdetection = hitbox;
		Button_pular pular = Button ("Pular", "Pular", -190, -640, -890).AddComponent<Button_pular> ();
		pular.LindomarMovement = lindomar;
		pular.Hitboxdetection = hitbox;
		// Especial is a button with no script, and nothing names it.
		Button ("Especial", "Especial", -170, -640, -890);

		// The die-or-resurrect screen, the relic; play again and its tombstone; texts and the game-over HUD
		GameObject fakemorte = Plane ("fakemorte", -136.7951f, -670, -700, 10, 6);
		diebutton die = Button ("diebutton", "Untagged", -150, -669, -710, fakemorte).AddComponent<diebutton> ();
		die.LindomarMovement = lindomar;
		die.traducao = Texs ("traducao", 4);
		die.tradalpha = Texs ("tradalpha", 1);
		resurectbutton ress = Button ("resurectbutton", "Untagged", -120, -669, -710, fakemorte).AddComponent<resurectbutton> ();
		// The relic is a copy source that only ress knows.
		GameObject reliquia = Prefab (Plane ("reliquia", -105.031f, -653, -836.2591f, 5, 5));
		reliquia.AddComponent<Reliquiaanimation> ();
		ress.LindomarMovement = lindomar;
		ress.Plataforma = plataforma;
		ress.diebutton = die;
		ress.Hitboxdetection = hitbox;
		ress.Energybarpower = energy;
		ress.coletavel = Clip ("coletavel");
		ress.gank = Clip ("gank");
		ress.reliquia = reliquia;
		ress.coletavelexplosion = explosion;
		ress.tradress = Tex ("tradress");
		GameObject playagain = Button ("playagain", "Untagged", 131, -670, -811);
		playagainsc again = playagain.AddComponent<playagainsc> ();
		again.LindomarMovement = lindomar;
		again.Hitboxdetection = hitbox;
		again.lapide = Plane ("lapide", -140, -685, -730, 2, 2);
		// restartbutton's references are set only now, because playagainsc is built after Restart.
		restartbutton.restartbtn = restart;
		restartbutton.LindomarMovement = lindomar;
		restartbutton.playagainsc = again;
		restartbutton.Button_pause = pausebutton;
		TextMesh score = Text ("Score", "", -114.2f, -660, -800);
		TextMesh scoresave = Text ("scoresave", "", -120.3757f, -670, -950);
		TextMesh goldwon = Text ("goldcountplayagain", "", -95, -669, -870);
		// Healthbonusgui starts with a single space rather than empty text, and names its own
		// TextMesh as thistext.
		TextMesh bonus = Text ("Healthbonusgui", " ", -185, -667, -810);
		Healthbonusgui healthbonus = bonus.gameObject.AddComponent<Healthbonusgui> ();
		healthbonus.thistext = bonus;
		healthbonus.LindomarMovement = lindomar;
		Plane ("GameoverHUD", -106.2831f, -21.25092f, -735.2185f, 21, 3).AddComponent<GameoverHUD> ().LindomarMovement = lindomar;
		GameObject hpbar = Plane ("hpbarsprite", -200.8f, -668.2f, -732, 2, 0.5f);
		AdMobGarriZa ads = new GameObject ("AdMobGarriZa").AddComponent<AdMobGarriZa> ();
		ads.LindomarMovement = lindomar;
		ads.Tutorialscript = tutorialscript;

		// What each script names
		lindomar.gosmaboss = boss;
		lindomar.Hitboxdetection = hitbox;
		lindomar.Alienmovement = alienmovement;
		lindomar.AdMobGarriZa = ads;
		lindomar.Alienimpact = alienimpact;
		lindomar.Plataforma = plataforma;
		lindomar.Energybarpower = energy;
		lindomar.Elementos = elementos;
		lindomar.Musica = musica;
		lindomar.Tutorialscript = tutorialscript;
		lindomar.bossSpawn = lasershot;
		lindomar.Horseanimation = horseanimation;
		lindomar.Dinoanimation = dino;
		lindomar.fakemorteobj = fakemorte;
		// Alientesteprefab is the alien in the level, tagged OAlienoriginal.
		lindomar.Alientesteprefab = alien;
		lindomar.camera = camera;
		lindomar.pointsounds = Clip ("pointsounds");
		lindomar.Mute = mute;
		lindomar.goldcountplayagain = goldwon;
		lindomar.Botao_Mutar = mutebutton;
		lindomar.Button_pause = pausebutton;
		lindomar.invisible = Tex ("invisible");
		lindomar.invisiblealpha = Tex ("invisiblealpha");
		lindomar.goldsound = Clip ("goldsound");
		lindomar.background2 = background2;
		lindomar.background3 = background3;
		lindomar.alienspawnpoint = spawn;
		lindomar.HUD2 = hud2;
		lindomar.HUD = hud;
		lindomar.planefiltropreto = filter;
		lindomar.lindomarsprite = lindomarsprite;
		lindomar.backgroundimage = background;
		lindomar.hpbarsprite = hpbar;
		lindomar.energybarsprite = energybar;
		lindomar.estatuasprite = estatua;
		lindomar.coletavelsprite = meat;
		lindomar.plattutorial = hint [0];
		lindomar.esttutorial = hint [1];
		lindomar.colettutprefab = hint [2];
		lindomar.ragetutorialp = hint [3];
		lindomar.playagain = playagain;
		lindomar.backgroundskyimage = sky;
		lindomar.Score = score;
		lindomar.scoresave = scoresave;
		// This is the same array as hitbox.estatuatexture.
		lindomar.texturaestatua = estatuas;
		lindomar.estatuaalpha = Texs ("estatuaalpha", 5);
		lindomar.texturacoletavel = Texs ("texturacoletavel", 2);
		lindomar.alphacoletavel = Texs ("alphacoletavel", 2);
		lindomar.filtropreto = Tex ("filtropreto");
		lindomar.morrendoress = Clip ("morrendoress");
		lindomar.hpbartexture = Texs ("hpbartexture", 5);
		lindomar.hpalpha = Texs ("hpalpha", 5);
		lindomar.lindomarspritesheet = Texs ("lindomarspritesheet", 3);
		lindomar.lindomaralpha = Texs ("lindomaralpha", 6);
		lindomar.energybartexture = Texs ("energybartexture", 29);
		lindomar.soco = Clip ("soco");
		lindomar.morte = Clip ("morte");
		lindomar.pulo1 = Clip ("pulo1");
		lindomar.pulo2 = Clip ("pulo2");

		// hitbox is the other hub: its Lindomar is the sprite object and its LindomarMovement is
		// the script.
		hitbox.Lokiscreen = lokiscreen;
		hitbox.Alienmovement = alienmovement;
		hitbox.Alienimpact = alienimpact;
		hitbox.Plataforma = plataforma;
		hitbox.heimdallseta = seta;
		hitbox.thorgameobject = thor;
		hitbox.thoranimationtexture = Texs ("thoranimationtexture", 2);
		hitbox.thoranimationalpha = Texs ("thoranimationalpha", 2);
		hitbox.thorshieldanimation = Texs ("thorshieldanimation", 3);
		hitbox.thorshieldalpha = Texs ("thorshieldalpha", 3);
		// alpha is loaded with a different count for each script that takes it: 4 here, 3 for the
		// alien and 11 for elementos.
		hitbox.alpha = Texs ("alpha", 4);
		hitbox.thorshieldobject = shield;
		hitbox.Energybarpower = energy;
		hitbox.estatuahit = Clip ("estatuahit");
		hitbox.Corvoprefab = raven;
		hitbox.LindomarMovement = lindomar;
		hitbox.Lindomar = lindomarsprite;
		hitbox.scorebox = scorebox;
		hitbox.estatua = estatua;
		hitbox.estatuatexture = estatuas;
		hitbox.pontotexture = Texs ("pontotexture", 4);
		hitbox.freyrsword = sword;
		hitbox.thorshield = Clip ("thorshield");
		hitbox.freyrsound = Clip ("freyrsound");
		hitbox.lokilaugh = Clip ("lokilaugh");
		hitbox.socoimpact = Clip ("socoimpact");
		hitbox.coletavelexplosionprefab = explosion;

		// The remaining scripts get their references, mostly the same hitbox, lindomar and energy.
		alienimpact.Alienmovement = alienmovement;
		alienimpact.LindomarMovement = lindomar;
		alienimpact.Hitboxdetection = hitbox;
		alienimpact.thorshieldexplode = Clip ("thorshieldexplode");
		alienimpact.dano = Clip ("dano");
		alienimpact.Energybarpower = energy;
		particles.LindomarMovement = lindomar;
		particles.Hitboxdetection = hitbox;
		carne.LindomarMovement = lindomar;
		carne.Hitboxdetection = hitbox;
		carne.Energybarpower = energy;
		carne.coletavelexplosionprefab = explosion;
		carne.coletavel = Clip ("coletavel");
		plataforma.gosmaboss = boss;
		plataforma.Hitboxdetection = hitbox;
		plataforma.LindomarMovement = lindomar;
		plataforma.Energybarpower = energy;
		plataforma.Alienimpact = alienimpact;
		plataforma.Elementos = elementos;
		// The obstacle's sprite and alpha arrays are both 4 long.
		plataforma.obstaculosprite = Texs ("obstaculosprite", 4);
		plataforma.obstaculoalpha = Texs ("obstaculoalpha", 4);
		plataforma.lindomarmortoporplataforma = Texs ("lindomarmortoporplataforma", 2);
		plataforma.impacto = Clip ("impacto");
		warning.Plataforma = plataforma;
		warning.LindomarMovement = lindomar;
		warning.warningsound = Clip ("warningsound");
		jumpsign.Plataforma = plataforma;
		jumpsign.diebutton = die;
		jumpsign.pule = Tex ("pule");
		elementos.LindomarMovement = lindomar;
		elementos.Plataforma = plataforma;
		elementos.Hitboxdetection = hitbox;
		elementos.elementosprite = Texs ("elementosprite", 11);
		elementos.alpha = Texs ("alpha", 11);
		barril.LindomarMovement = lindomar;
		barril.tutorialscript = tutorialscript;
		navebg.LindomarMovement = lindomar;
		freyr.Alienmovement = alienmovement;
		freyr.LindomarMovement = lindomar;
		freyr.Hitboxdetection = hitbox;
		corvo.Alienmovement = alienmovement;
		corvo.LindomarMovement = lindomar;
		corvo.Hitboxdetection = hitbox;
		lokiscreen.Hitboxdetection = hitbox;
		// energy holds the Fenrir object as dino and the whitescript copy as whiteshit, beside
		// both mounts' scripts.
		energy.gosmaboss = boss;
		energy.LindomarMovement = lindomar;
		energy.Alienmovement = alienmovement;
		energy.Dinoanimation = dino;
		energy.Horseanimation = horseanimation;
		energy.Carneporco = carne;
		energy.alpha = Texs ("alpha", 2);
		energy.Hitboxdetection = hitbox;
		energy.Thorult = thorult;
		energy.thorultexplosion = shockwave;
		energy.horsetap = tap;
		energy.dino = fenrir;
		energy.coletavelexplosion = explosion;
		energy.whiteshit = white;
		energy.laser = laserhorse;
		energy.charged = Clip ("charged");
		energy.stomp = Clip ("stomp");
		energy.tinker = Clip ("tinker");
		// Horsetap's only reference is the die button.
		horsetap.diebutton = die;
		dino.Hitboxdetection = hitbox;
		dino.dinoobject = fenrir;
		dino.LindomarMovement = lindomar;
		horseanimation.Hitboxdetection = hitbox;
		horseanimation.dinoobject = horse;
		horseanimation.LindomarMovement = lindomar;
	}
}
