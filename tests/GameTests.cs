using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
	[Fact]
	public void TutorialPagesThenComicThenTheRunStartsAndIsSaved ()
	{
		string output = Play.Run ("load 2;wait 1;" + string.Concat (Enumerable.Repeat ("click Tutorial;", 3)) + "click Tutorialback;show Tutorial");
		Assert.Contains ("state=tutorial", output);
		Assert.Contains ("Tutorial active=true pos=(-106, -640, -850) texture=imageskip[2]", output);
		Assert.Equal (0, Play.Lindomar.score);
		output = Play.Then (string.Concat (Enumerable.Repeat ("click Tutorial;", 10)) + "show Quadrinhos;click Quadrinhos;click Quadrinhos;show Quadrinhos;click Quadrinhos;wait 0.1");
		Assert.Contains ("Quadrinhos active=true pos=(-106, -638, -850) texture=introvid[0]", output);
		Assert.Contains ("texture=introvid[2]", output);
		Assert.EndsWith ("state=running", output.Trim ());
		Assert.Equal (1, PlayerPrefs.GetInt ("tutorialcheck"));
		Assert.Contains ("state=running", Play.Run ("load 2;wait 0.1", () => PlayerPrefs.SetInt ("tutorialcheck", 1)));
	}

	[Fact]
	public void TutorialResetInTheMenuBringsTheTutorialBack ()
	{
		Assert.EndsWith ("state=tutorial", Play.Run ("click tutoactive;click Start;wait 0.1", () => PlayerPrefs.SetInt ("tutorialcheck", 1)).Trim ());
	}

	[Fact]
	public void LindomarRunsInTheWorldScrollsTheBarrelRollsAway ()
	{
		Play.Game ("");
		float background = GameObject.Find ("backgroundimage").transform.position.x, speed = Play.Lindomar.gamespeed, score = Play.Lindomar.score;
		string output = Play.Then ("wait 3;show Lindomarsprite;wait 3;show Barril");
		Assert.Contains ("Lindomarsprite active=true pos=(-178.01, -685, -859.67)", output);
		Assert.Contains ("Barril active=false", output);
		Assert.True (GameObject.Find ("backgroundimage").transform.position.x < background);
		Assert.True (Play.Lindomar.gamespeed > speed + 6 && Play.Lindomar.score > score + 150);
	}

	[Fact]
	public void JumpDoubleJumpAndLandBack ()
	{
		Play.Game ("wait 2");
		string output = Play.Then ("key UpArrow;wait 0.1;key UpArrow;wait 0.2;show Lindomarsprite");
		Assert.Contains ("sounds=pulo1", output);
		Assert.Contains ("sounds=pulo2", output);
		Assert.True (Play.Lindomar.lindomar.z > -859.674f + 23.6f);
		Assert.Contains ("pos=(-178.01, -685, -859.67)", Play.Then ("wait 1;show Lindomarsprite"));
		Assert.Contains ("sounds=pulo1", Play.Then ("touch Pular;wait 0.1"));
	}

	[Fact]
	public void PauseContinueRestartAndBackToMenu ()
	{
		string output = Play.Game ("wait 3;click Pause;show Menuscreen;wait 1;click Continue");
		Assert.Contains ("state=paused sounds=bodyimpact", output);
		Assert.Contains ("Menuscreen active=true pos=(-107.07, -670, -841)", output);
		Assert.EndsWith ("state=running", output.Trim ());
		output = Play.Then ("click Pause;click Pause;wait 1");
		Assert.EndsWith ("state=running", output.Trim ());
		Assert.Contains ("-670, -700)", Play.Then ("show Menuscreen"));
		Play.Then ("click Pause;click Restart");
		Assert.True (Play.Lindomar.score < 2 && !Play.Lindomar.pause);
		Assert.Contains ("level=1", Play.Then ("click backtomenu"));
	}

	[Fact]
	public void MuteButtonAndKeyToggleTheMusic ()
	{
		string output = Play.Game ("click Mute;show Musica;show Mute;key S;show Musica;show Mute");
		Assert.Contains ("Musica active=true pos=(0, 0, 0) muted", output);
		Assert.Contains ("texture=mutesprite[1]", output);
		Assert.Contains ("Musica active=true pos=(0, 0, 0)\n", output.Replace ("\r", ""));
		Assert.Contains ("texture=mutesprite[0]", output);
	}
}

public class FightTests
{
	static GameObject Alien (float from, float to)
	{
		Vector3 l = Play.Lindomar.lindomar;
		return GameObject.FindGameObjectsWithTag ("Alien").FirstOrDefault (a => a.transform.position.x - l.x > from && a.transform.position.x - l.x < to && a.transform.position.z < -845);
	}

	[Fact]
	public void APunchKillsTheAlienInReach ()
	{
		Play.Game ("");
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
		Play.Game ("", () => PlayerPrefs.SetInt ("fastrage", 1));
		Play.Until (() => Alien (14, 20) != null);
		Play.Then ("key Space;wait 0.1");
		Assert.Equal (2, Play.Hitbox.energy);
	}

	[Fact]
	public void CombosAddMoreAndChangeTheMultiplierBox ()
	{
		Play.Game ("");
		int[] before = { 3, 7, 11, 15 }, bonus = { 200, 400, 800, 1200 };
		for (int i = 0; i < 4; i++) {
			Play.Hitbox.contador = before [i];
			float score = Play.Lindomar.score;
			Play.Hitbox.Addscore ();
			Assert.Equal (100 + bonus [i], Play.Lindomar.score - score, 2);
			Assert.Equal ("pontotexture[" + i + "]", Play.Picture ("scorebox").name);
		}
		Assert.Equal (16, Play.Hitbox.contador);
		Play.Game ("", () => PlayerPrefs.SetInt ("pts8up", 1));
		Assert.Equal (12, Play.Hitbox.contador);
		Assert.Equal ("pontotexture[2]", Play.Picture ("scorebox").name);
		Play.Hitbox.Addscore ();
		Assert.Equal (12, Play.Hitbox.contador);
		Play.Game ("", () => { PlayerPrefs.SetInt ("pts8up", 1); PlayerPrefs.SetInt ("pts12up", 1); });
		Play.Hitbox.Addscore ();
		Assert.Equal (13, Play.Hitbox.contador);
	}

	[Fact]
	public void AnAlienHitsAndLandingOnOneKillsIt ()
	{
		Play.Game ("");
		Play.Hitbox.contador = 5;
		string output = Play.Until (() => Play.Lindomar.HP < 100);
		Assert.Contains ("goomba,dano", output);
		Assert.Equal (75, Play.Lindomar.HP);
		Assert.Equal (0, Play.Hitbox.contador);
		Assert.Equal (Color.red, GameObject.Find ("Lindomarsprite").renderer.material.color);
		Assert.True (Play.Lindomar.starttremevida);
		Play.Then ("wait 0.3");
		Assert.Equal ("hpbartexture[1]", Play.Picture ("hpbarsprite").name);
		Assert.Equal (Color.white, GameObject.Find ("Lindomarsprite").renderer.material.color);
		Play.Until (() => Alien (24, 27) != null);
		float score = Play.Lindomar.score;
		output = Play.Then ("key UpArrow;wait 0.5");
		Assert.Contains ("goomba", output);
		Assert.Equal (75, Play.Lindomar.HP);
		Assert.InRange (Play.Lindomar.score - score, 100, 130);
	}

	// What the meat's roll does, nearer.
	static void Meat (int kind)
	{
		LindomarMovement l = Play.Lindomar;
		l.coletavelsprite.renderer.material.mainTexture = l.texturacoletavel [kind];
		l.coletavel.x = -150;
		l.coletavel.z = -864.7489f;
	}

	[Fact]
	public void MeatHealsUpToTheMaximum ()
	{
		Play.Game ("wait 2");
		Play.Lindomar.HP = 50;
		Meat (0);
		Assert.Contains ("sounds=coletavel", Play.Then ("wait 0.5"));
		Assert.Equal (75, Play.Lindomar.HP);
		Meat (1);
		Play.Then ("wait 0.5");
		Assert.Equal (100, Play.Lindomar.HP);
		Meat (0);
		Assert.DoesNotContain ("coletavel", Play.Then ("wait 0.5"));
		Assert.Contains ("HP=200/200", Play.Game ("", () => PlayerPrefs.SetInt ("maxhealth", 200)));
		Assert.Contains ("HP=300/300", Play.Game ("", () => PlayerPrefs.SetInt ("maxhealth", 300)));
		Assert.Contains ("HP=100/100", Play.Then ("load 2;wait 0.1"));
	}
}
