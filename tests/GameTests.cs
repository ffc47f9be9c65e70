/*
 * Drives the game with Play's command scripts (load a level, wait some seconds, click, touch or
 * press a key on a named object, show an object's state) and checks the printed lines, the game
 * scripts' fields and PlayerPrefs. The action passed to Play.Run or Play.Game presets saved prefs
 * such as tutorialcheck, maxhealth or ressup. Game's later arguments give the locale and the seed,
 * and the seed decides which obstacle comes first. Play.Then goes on in the same session and
 * Play.Until plays until its condition holds, so each later step depends on the state the earlier
 * ones left.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
	[Fact]
	public void TutorialPagesThenComicThenTheRunStartsAndIsSaved ()
	{
		// From page 0, three Tutorial clicks and one Tutorialback leave page 2, hence
		// imageskip[2].
		string output = Play.Run ("load 2;wait 1;" + string.Concat (Enumerable.Repeat ("click Tutorial;", 3)) + "click Tutorialback;show Tutorial");
		Assert.Contains ("state=tutorial", output);
		Assert.Contains ("Tutorial active=true pos=(-106, -640, -850) texture=imageskip[2]", output);
		Assert.Equal (0, Play.Lindomar.score);
		// Ten more clicks go past the last tutorial page into the comic: two Quadrinhos clicks
		// step from introvid[0] to introvid[2], and the third starts the run and saves
		// tutorialcheck as 1.
		output = Play.Then (string.Concat (Enumerable.Repeat ("click Tutorial;", 10)) + "show Quadrinhos;click Quadrinhos;click Quadrinhos;show Quadrinhos;click Quadrinhos;wait 0.1");
		Assert.Contains ("Quadrinhos active=true pos=(-106, -638, -850) texture=introvid[0]", output);
		Assert.Contains ("texture=introvid[2]", output);
		// With no Multiline option, $ matches only at the end of the output or before a final
		// newline, so this checks the last printed line, not any earlier one.
		Assert.Matches ("state=running[^\\n]*$", output);
		Assert.Equal (1, PlayerPrefs.GetInt ("tutorialcheck"));
		Assert.Contains ("state=running", Play.Run ("load 2;wait 0.1", () => PlayerPrefs.SetInt ("tutorialcheck", 1)));
	}

	[Fact]
	public void TutorialResetInTheMenuBringsTheTutorialBack ()
	{
		Assert.Matches ("state=tutorial[^\\n]*$", Play.Run ("click tutoactive;click Start;wait 0.1", () => PlayerPrefs.SetInt ("tutorialcheck", 1)));
	}

	[Fact]
	public void LindomarRunsInTheWorldScrollsTheBarrelRollsAway ()
	{
		Play.Game ("");
		// These values are taken before six seconds of running: the background must scroll left,
		// gamespeed must grow by more than 6 and score by more than 150.
		float background = GameObject.Find ("backgroundimage").transform.position.x, speed = Play.Lindomar.gamespeed, score = Play.Lindomar.score;
		string output = Play.Then ("wait 3;show Lindomarsprite;wait 3;show Barril");
		Assert.Contains ("Lindomarsprite active=true pos=(-178.01, -685, -859.67)", output);
		Assert.Contains ("Barril active=false", output);
		Assert.True (GameObject.Find ("backgroundimage").transform.position.x < background);
		Assert.True (Play.Lindomar.gamespeed > speed + 6 && Play.Lindomar.score > score + 150);
		// The decor comes in at 160 while no obstacle is near.
		Play.Game ("");
		// Until stops on the first frame on which Elementos is right of 0, so finding exactly 160
		// shows that it is put there in one step rather than slid in.
		Play.Until (() => GameObject.Find ("Elementos").transform.position.x > 0);
		Assert.Equal (-500, ObstacleTests.Obstacle.obstaculos.x);
		Assert.Equal (160, GameObject.Find ("Elementos").transform.position.x);
	}

	[Fact]
	public void JumpDoubleJumpAndLandBack ()
	{
		Play.Game ("wait 2");
		// The second UpArrow, 0.1 s after the first, is the double jump (pulo2). 0.3 s after the
		// first jump, z is more than 23.6 above the ground z -859.674.
		string output = Play.Then ("key UpArrow;wait 0.1;key UpArrow;wait 0.2;show Lindomarsprite");
		Assert.Contains ("sounds=pulo1", output);
		Assert.Contains ("sounds=pulo2", output);
		Assert.True (Play.Lindomar.lindomar.z > -859.674f + 23.6f);
		Assert.Contains ("pos=(-178.01, -685, -859.67)", Play.Then ("wait 1;show Lindomarsprite"));
		// Touching the on-screen Pular button jumps like the key.
		Assert.Contains ("sounds=pulo1", Play.Then ("touch Pular;wait 0.1"));
	}

	[Fact]
	public void PauseContinueRestartAndBackToMenu ()
	{
		// Pausing three seconds in brings the menu screen to z -841, and Continue resumes. A
		// second Pause click also resumes, and a second later Menuscreen is back at z -700.
		string output = Play.Game ("wait 3;click Pause;show Menuscreen;wait 1;click Continue");
		Assert.Contains ("state=paused sounds=bodyimpact", output);
		Assert.Contains ("Menuscreen active=true pos=(-107.07, -670, -841)", output);
		Assert.Matches ("state=running[^\\n]*$", output);
		output = Play.Then ("click Pause;click Pause;wait 1");
		Assert.Matches ("state=running[^\\n]*$", output);
		Assert.Contains ("-670, -700)", Play.Then ("show Menuscreen"));
		Play.Then ("click Pause;click Restart");
		// Restart begins a fresh run, with the score near 0 and the game not paused.
		Assert.True (Play.Lindomar.score < 2 && !Play.Lindomar.pause);
		Assert.Contains ("level=1", Play.Then ("click backtomenu"));
	}

	[Fact]
	public void MuteButtonAndKeyToggleTheMusic ()
	{
		// Mute and key S each toggle: after Mute, Musica prints muted and the button shows
		// mutesprite[1]; after S both are back.
		string output = Play.Game ("click Mute;show Musica;show Mute;key S;show Musica;show Mute");
		Assert.Contains ("Musica active=true pos=(0, 0, 0) muted", output);
		Assert.Contains ("texture=mutesprite[1]", output);
		// Carriage returns are dropped so that this matches a Musica line ending right after its
		// position, that is, without the muted mark.
		Assert.Contains ("Musica active=true pos=(0, 0, 0)\n", output.Replace ("\r", ""));
		Assert.Contains ("texture=mutesprite[0]", output);
	}
}

public class FightTests
{
	static GameObject Alien (float from, float to)
	{
		Vector3 l = Play.Lindomar.lindomar;
		// This is the first alien between from and to units ahead of Lindomar in x with z below
		// -845, or null if there is none.
		return GameObject.FindGameObjectsWithTag ("Alien").FirstOrDefault (a => a.transform.position.x - l.x > from && a.transform.position.x - l.x < to && a.transform.position.z < -845);
	}

	[Fact]
	public void APunchKillsTheAlienInReach ()
	{
		Play.Game ("");
		// An alien 14 to 20 ahead is in punch reach. The kill is worth about 100; the range leaves
		// room for points the run adds in the same tenth of a second. It gives 1 energy, no
		// damage, a score popup and a death effect.
		Play.Until (() => Alien (14, 20) != null);
		float score = Play.Lindomar.score;
		int hp = Play.Lindomar.HP;
		string output = Play.Then ("key Space;wait 0.1");
		Assert.Contains ("socoimpact,goomba,soco", output);
		Assert.InRange (Play.Lindomar.score - score, 100, 110);
		Assert.Equal (1, Play.Hitbox.energy);
		Assert.Equal (hp, Play.Lindomar.HP);
		Assert.Contains (Player.scene, g => g.name == "Alienpontuacao(Clone)");
		Assert.Contains (Player.scene, g => g.name.StartsWith ("alienmorte"));
		// With fastrage, the same kill gives 2 energy.
		Play.Game ("", () => PlayerPrefs.SetInt ("fastrage", 1));
		Play.Until (() => Alien (14, 20) != null);
		Play.Then ("key Space;wait 0.1");
		Assert.Equal (2, Play.Hitbox.energy);
	}

	[Fact]
	public void CombosAddMoreAndChangeTheMultiplierBox ()
	{
		Play.Game ("");
		// Each index pairs a combo count set before Addscore with the bonus added on top of 100.
		// Count 3 gives 300 and pontotexture[0], and count 15 gives 1300 and pontotexture[3].
		// Addscore adds one, so the count ends at 16.
		int[] before = { 3, 7, 11, 15 }, bonus = { 200, 400, 800, 1200 };
		for (int i = 0; i < 4; i++) {
			Play.Hitbox.contador = before [i];
			float score = Play.Lindomar.score;
			Play.Hitbox.Addscore ();
			Assert.Equal (100 + bonus [i], Play.Lindomar.score - score, 2);
			Assert.Equal ("pontotexture[" + i + "]", Play.Picture ("scorebox").name);
		}
		Assert.Equal (16, Play.Hitbox.contador);
		// With pts8up the run starts at 12 with pontotexture[2]. There Addscore keeps the count at
		// 12 and spawns no Coletavelexplodindo burst; with pts12up as well, it goes on to 13.
		Play.Game ("", () => PlayerPrefs.SetInt ("pts8up", 1));
		Assert.Equal (12, Play.Hitbox.contador);
		Assert.Equal ("pontotexture[2]", Play.Picture ("scorebox").name);
		int bursts = Player.scene.Count (g => g.name == "Coletavelexplodindo(Clone)");
		Play.Hitbox.Addscore ();
		Assert.Equal (12, Play.Hitbox.contador);
		Assert.Equal (bursts, Player.scene.Count (g => g.name == "Coletavelexplodindo(Clone)"));
		Play.Game ("", () => { PlayerPrefs.SetInt ("pts8up", 1); PlayerPrefs.SetInt ("pts12up", 1); });
		Play.Hitbox.Addscore ();
		Assert.Equal (13, Play.Hitbox.contador);
	}

	[Fact]
	public void AnAlienHitsAndLandingOnOneKillsIt ()
	{
		Play.Game ("");
		Play.Hitbox.contador = 5;
		// The run goes on until an alien hits: HP falls from 100 to 75, the combo count of 5
		// resets to 0, the sprite turns red and starttremevida is set. 0.3 s later the sprite is
		// white again and the bar shows hpbartexture[1].
		string output = Play.Until (() => Play.Lindomar.HP < 100);
		Assert.Contains ("goomba,dano", output);
		Assert.Equal (75, Play.Lindomar.HP);
		Assert.Equal (0, Play.Hitbox.contador);
		Assert.Equal (Color.red, GameObject.Find ("Lindomarsprite").renderer.material.color);
		Assert.True (Play.Lindomar.starttremevida);
		Play.Then ("wait 0.3");
		Assert.Equal ("hpbartexture[1]", Play.Picture ("hpbarsprite").name);
		Assert.Equal (Color.white, GameObject.Find ("Lindomarsprite").renderer.material.color);
		// An alien 24 to 27 ahead is where a jump now comes down on it: it dies, HP stays 75 and
		// the score gains 100 to 130.
		Play.Until (() => Alien (24, 27) != null);
		float score = Play.Lindomar.score;
		output = Play.Then ("key UpArrow;wait 0.5");
		Assert.Contains ("goomba", output);
		Assert.Equal (75, Play.Lindomar.HP);
		Assert.InRange (Play.Lindomar.score - score, 100, 130);
	}

	[Fact]
	public void HpBarShowsEachQuarterOfEachHundred ()
	{
		Play.Game ("wait 2", () => PlayerPrefs.SetInt ("maxhealth", 300));
		// With maxhealth 300 the texture follows the HP within its current hundred: 300 (a full
		// hundred) gives 0, 175 (75 left) 1, 250 (50) 2, 25 gives 3 and 0 gives 4.
		int[] hp = { 300, 175, 250, 25, 0 };
		for (int i = 0; i < hp.Length; i++) {
			Play.Lindomar.HP = hp [i];
			// 0.0167 s is about one frame at 60 frames a second.
			Play.Then ("wait 0.0167");
			Assert.Equal ("hpbartexture[" + i + "]", Play.Picture ("hpbarsprite").name);
		}
	}

	[Fact]
	public void MeatHealsUpToTheMaximum ()
	{
		Play.Game ("wait 2");
		Play.Lindomar.HP = 50;
		// Each meat heals 25: 50 becomes 75, then 100, the maximum. At full HP a third meat is not
		// collected, so no coletavel sound plays.
		Play.Meat (0, -150);
		Assert.Contains ("sounds=coletavel", Play.Then ("wait 0.5"));
		Assert.Equal (75, Play.Lindomar.HP);
		Play.Meat (1, -150);
		Play.Then ("wait 0.5");
		Assert.Equal (100, Play.Lindomar.HP);
		Play.Meat (0, -150);
		Assert.DoesNotContain ("coletavel", Play.Then ("wait 0.5"));
		Assert.Contains ("HP=200/200", Play.Game ("", () => PlayerPrefs.SetInt ("maxhealth", 200)));
		Assert.Contains ("HP=300/300", Play.Game ("", () => PlayerPrefs.SetInt ("maxhealth", 300)));
		Assert.Contains ("HP=100/100", Play.Then ("load 2;wait 0.1"));
	}
}

public class ObstacleTests
{
	public static Plataforma Obstacle { get { return Play.Script<Plataforma> ("Plataforma"); } }

	/// <summary>
	/// This is negative once Lindomar has passed the obstacle.
	/// </summary>
	public static float Ahead { get { return Obstacle.obstaculos.x - Play.Lindomar.lindomar.x; } }

	// The obstacle that the seed brings first, with its flashing warning and its jump sign.
	static void Comes (int seed, int kind)
	{
		// Seed 10 brings a hole (kind 0) first, 5 a small wall (1), 2 a big wall (2) and 30 a
		// house (3). The warning must sound before the obstacle is 60 ahead. Jumpsign must sit 2
		// left of it, equal to two decimal places.
		Play.Game ("", () => PlayerPrefs.SetInt ("maxhealth", 300), "en_US.UTF-8", seed);
		Play.Until (() => Obstacle.obstaculos.x > 100);
		Assert.Equal (kind, Obstacle.randomobs);
		Assert.Equal ("obstaculosprite[" + kind + "]", Play.Picture ("Plataforma").name);
		Assert.Contains ("warningsound", Play.Until (() => Ahead < 60));
		Assert.Equal (Obstacle.obstaculos.x - 2, GameObject.Find ("Jumpsign").transform.position.x, 2);
	}

	static string Dies ()
	{
		// Death must come from the obstacle (mortoporplataforma), and game over a tenth of a
		// second later.
		string output = Play.Until (() => Play.Lindomar.HP == 0, 5);
		Assert.True (Play.Lindomar.mortoporplataforma);
		Assert.Contains ("state=gameover", Play.Then ("wait 0.1"));
		return output;
	}

	[Fact]
	public void HoleSwallowsUnlessJumpedOver ()
	{
		// A jump at 25 ahead clears the hole. Without one he dies with no impact sound and half a
		// second later has fallen below z -870.
		Comes (10, 0);
		Play.Until (() => Ahead < 25);
		Play.Then ("key UpArrow");
		Play.Until (() => Ahead < -30, 3);
		Assert.True (Play.Lindomar.HP > 0);
		Comes (10, 0);
		Assert.DoesNotContain ("impacto", Dies ());
		Play.Then ("wait 0.5");
		Assert.True (Play.Lindomar.lindomar.z < -870);
	}

	[Fact]
	public void SmallWallKillsAndShakesTheCamera ()
	{
		Comes (5, 1);
		Assert.Contains ("impacto", Dies ());
		// The wall's impact moves the camera off its rest x of -106.0086 until half a second
		// later.
		Assert.NotEqual (-106.0086f, GameObject.Find ("Main Camera").transform.position.x);
		Play.Then ("wait 0.5");
		Assert.Equal (-106.0086f, GameObject.Find ("Main Camera").transform.position.x);
	}

	[Fact]
	public void BigWallIsRunOnAfterAJump ()
	{
		Comes (2, 2);
		// A jump at 45 ahead lands on top at z -839.1335. Once past the wall he is back at ground
		// z -859.674, still alive.
		Play.Until (() => Ahead < 45);
		Play.Then ("key UpArrow");
		Play.Until (() => Play.Lindomar.lindomar.z == -839.1335f, 2);
		Play.Until (() => Ahead < -30, 3);
		Play.Then ("wait 0.5");
		Assert.True (Play.Lindomar.HP > 0);
		Assert.Equal (-859.674f, Play.Lindomar.lindomar.z);
		Comes (2, 2);
		Assert.Contains ("impacto", Dies ());
	}

	[Fact]
	public void HouseIsRunOnAfterADoubleJump ()
	{
		Comes (30, 3);
		// The house needs a double jump started 50 ahead, and its top is at z -830.9.
		Play.Until (() => Ahead < 50);
		Play.Then ("key UpArrow;wait 0.1;key UpArrow");
		Play.Until (() => Play.Lindomar.lindomar.z == -830.9f, 2);
		Play.Until (() => Ahead < -30, 3);
		Assert.True (Play.Lindomar.HP > 0);
		Comes (30, 3);
		Assert.Contains ("impacto", Dies ());
	}
}

public class RunEndTests
{
	/// <summary>
	/// This is the newest object with a Destroy script, here the hint on show, or null when there
	/// is none.
	/// </summary>
	static GameObject Hint { get { return Player.scene.LastOrDefault (g => g.GetComponent<Destroy> () != null); } }

	[Fact]
	public void FirstHintsStopTheGameUntilTappedOnceEach ()
	{
		// With seed 46 and the tutorial done, the first obstacle pauses the game with
		// plattutorial, and plataformatutorial becomes 4. While paused the score stays put, and a
		// click on the hint resumes the game and removes the hint.
		Play.Run ("seed 46;load 2;wait 0.1", () => { PlayerPrefs.SetInt ("tutorialcheck", 1); PlayerPrefs.SetInt ("maxhealth", 300); });
		Play.Until (() => Play.Lindomar.pause);
		Assert.Equal ("plattutorial(Clone)", Hint.name);
		Assert.Equal (4, PlayerPrefs.GetInt ("plataformatutorial"));
		float score = Play.Lindomar.score;
		Assert.Matches ("state=paused[^\\n]*$", Play.Then ("wait 1"));
		Assert.Equal (score, Play.Lindomar.score);
		Assert.Matches ("state=running[^\\n]*$", Play.Then ("click plattutorial;wait 0.1"));
		Assert.Null (Hint);
		Play.Until (() => ObstacleTests.Ahead < 25);
		Play.Then ("key UpArrow");
		Play.Until (() => ObstacleTests.Ahead < -30);
		// Energy 26 brings the rage hint, a statue the statue hint and a meat the collectible
		// hint. The second meat no longer pauses, so each hint shows only once.
		Play.Hitbox.energy = 26;
		Play.Until (() => Play.Lindomar.pause, 1);
		Assert.Equal ("ragetutorialp(Clone)", Hint.name);
		Play.Then ("click ragetutorialp");
		Play.Statue (2);
		Play.Until (() => Play.Lindomar.pause, 5);
		Assert.Equal ("esttutorial(Clone)", Hint.name);
		Play.Then ("click esttutorial");
		Play.Meat (0, 0);
		Play.Until (() => Play.Lindomar.pause, 5);
		Assert.Equal ("colettutprefab(Clone)", Hint.name);
		Play.Then ("click colettutprefab");
		Play.Meat (0, 0);
		Play.Then ("wait 2");
		Assert.False (Play.Lindomar.pause);
		Assert.Equal (1, PlayerPrefs.GetInt ("ragetutorial"));
		Assert.Equal (6, PlayerPrefs.GetInt ("estatuatutorial"));
	}

	[Fact]
	public void GameOverPaysGoldSavesTheHiscoreAndPlaysAgain ()
	{
		// With seed 3 and the score forced to 40000 near death, dying plays the video ad and pays
		// 10 gold. It saves a hiscore of 40000 plus what the run adds before death, printed with
		// #0 as a whole number.
		Play.Game ("", null, "en_US.UTF-8", 3);
		Play.Until (() => Play.Lindomar.HP == 25);
		Play.Lindomar.score = 40000;
		string output = Play.Until (() => Play.Lindomar.gameover);
		output += Play.Then ("wait 0.5");
		Assert.Contains ("morte", output);
		Assert.Contains ("Ad: video shown", output);
		Assert.Equal (10, PlayerPrefs.GetInt ("gold"));
		float hiscore = PlayerPrefs.GetFloat ("scoremaxsave");
		Assert.InRange (hiscore, 40000, 40300);
		Assert.Equal ("HISCORE " + hiscore.ToString ("#0"), Play.Script<TextMesh> ("scoresave").text);
		Assert.Contains ("pointsounds", output);
		// The gold counter counts up: it is not yet 10 here, and reaches 10 with goldsound 1.2 s
		// later.
		Assert.NotEqual ("10", Play.Script<TextMesh> ("goldcountplayagain").text);
		Assert.Contains ("goldsound", Play.Then ("wait 1.2"));
		Assert.Equal ("10", Play.Script<TextMesh> ("goldcountplayagain").text);
		Assert.Equal (-105.3f, GameObject.Find ("playagain").transform.position.x);
		Assert.Matches ("state=running[^\\n]*$", Play.Then ("click playagain;wait 0.1"));
		Assert.True (Play.Lindomar.score < 5 && Play.Lindomar.HP == 100);
	}

	[Fact]
	public void GoldUpDoublesTheGoldAHigherHiscoreStaysAndRemoveAdsSkipsTheAd ()
	{
		// goldint doubles the 10 gold to 20, the saved 999999 beats 40000 and is kept, and
		// removeads leaves no Ad: line.
		Play.Game ("", () => { PlayerPrefs.SetInt ("goldint", 1); PlayerPrefs.SetFloat ("scoremaxsave", 999999); PlayerPrefs.SetInt ("removeads", 1); }, "en_US.UTF-8", 1);
		Play.Until (() => Play.Lindomar.HP == 25);
		Play.Lindomar.score = 40000;
		string output = Play.Until (() => Play.Lindomar.gameover);
		Assert.DoesNotContain ("Ad:", output + Play.Then ("wait 0.1"));
		Assert.Equal (20, PlayerPrefs.GetInt ("gold"));
		Assert.Equal (999999, PlayerPrefs.GetFloat ("scoremaxsave"));
		Assert.Equal ("HISCORE 999999", Play.Script<TextMesh> ("scoresave").text);
	}

	[Fact]
	public void TwoLivesResurrectOrDie ()
	{
		// At HP 0, ressup gives the dead state and the fake death figure. Resurrecting restores
		// 100 HP, clears every alien, sets ressup to 0 and speeds the run by more than 20 in half
		// a second. diebutton instead ends in game over.
		Play.Game ("", () => PlayerPrefs.SetInt ("ressup", 1), "en_US.UTF-8", 1);
		string output = Play.Until (() => Play.Lindomar.HP == 0);
		output += Play.Then ("wait 0.2;show fakemorte");
		Assert.Contains ("state=dead", output);
		Assert.Contains ("morrendoress", output);
		Assert.Contains ("fakemorte active=true pos=(-136.8, -670, -855.89)", output);
		output = Play.Then ("click resurectbutton;show reliquia;wait 1.1");
		Assert.Contains ("gank", output);
		Assert.Contains ("reliquia(Clone) active=true", output);
		Assert.Matches ("state=running[^\\n]*$", output);
		Assert.Equal (100, Play.Lindomar.HP);
		Assert.Empty (GameObject.FindGameObjectsWithTag ("Alien"));
		Assert.Equal (0, PlayerPrefs.GetInt ("ressup"));
		float speed = Play.Lindomar.gamespeed;
		Play.Then ("wait 0.5");
		Assert.True (Play.Lindomar.gamespeed > speed + 20);
		Play.Game ("", () => PlayerPrefs.SetInt ("ressup", 1), "en_US.UTF-8", 1);
		Play.Until (() => Play.Lindomar.HP == 0);
		Assert.Matches ("state=gameover[^\\n]*$", Play.Then ("wait 0.2;click diebutton;wait 0.1"));
	}

	[Fact]
	public void PortugueseButtonsHintsAndTutorial ()
	{
		// Under pt_BR.UTF-8 the tutorial uses imageskipptbr, the buttons and jump sign use
		// traducao textures 0, 1 and 3, and the first obstacle's hint uses translate.
		string output = Play.Run ("seed 1;load 2;wait 0.1;show Tutorial;show diebutton;show resurectbutton;show Jumpsign", null, "pt_BR.UTF-8");
		Assert.Contains ("texture=imageskipptbr[0]", output);
		Assert.Contains ("texture=traducao[0]", output);
		Assert.Contains ("texture=traducao[1]", output);
		Assert.Contains ("texture=traducao[3]", output);
		Play.Run ("seed 1;load 2;wait 0.1", () => { PlayerPrefs.SetInt ("tutorialcheck", 1); PlayerPrefs.SetInt ("maxhealth", 300); }, "pt_BR.UTF-8");
		Play.Until (() => Play.Lindomar.pause);
		Assert.Contains ("texture=translate", Play.Then ("wait 0.1;show plattutorial"));
	}
}
