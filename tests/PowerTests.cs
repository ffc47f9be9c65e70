using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class StatueTests
{
	// Punches the god's statue when it comes in reach: its hit sound, and it clears the aliens.
	public static string Punch (int god)
	{
		Play.Game ("wait 3", () => PlayerPrefs.SetInt ("maxhealth", 300), "en_US.UTF-8", 3);
		Play.Statue (god);
		Play.Until (() => Play.Lindomar.estatua.x - Play.Lindomar.lindomar.x < 30);
		Assert.NotEmpty (GameObject.FindGameObjectsWithTag ("Alien"));
		string output = Play.Then ("key Space;wait 0.0167");
		Assert.Contains ("estatuahit", output);
		Assert.False (Play.Hitbox.estatuanova);
		Assert.Empty (GameObject.FindGameObjectsWithTag ("Alien"));
		return output;
	}

	static int Arrows { get { return GameObject.FindGameObjectsWithTag ("SetaHeimdall").Length; } }

	[Fact]
	public void HeimdallMarksEveryAlienForTwelveSeconds ()
	{
		Punch (0);
		Play.Until (() => Arrows > 0, 3);
		Assert.All (GameObject.FindGameObjectsWithTag ("SetaHeimdall"), s => Assert.Equal ("Seta Heimdall", s.name));
		Play.Then ("wait 12");
		Play.Until (() => GameObject.FindGameObjectsWithTag ("Alien").Any (a => a.transform.position.x > -35), 5);
		Play.Then ("wait 0.1");
		Assert.Equal (0, Arrows);
	}

	[Fact]
	public void LokiLaughsFlashesAndDoublesTheSpeedForFiveSeconds ()
	{
		Assert.Contains ("lokilaugh", Punch (1));
		float speed = Play.Hitbox.gamespeedbackup;
		Play.Then ("wait 1");
		Assert.Equal ("loki[12]", Play.Picture ("Lokiscreen").name);
		Assert.InRange (Play.Lindomar.gamespeed, 2 * speed - 2, 2 * speed + 2);
		Play.Then ("wait 5.5");
		Assert.False (Play.Hitbox.loki);
		Assert.InRange (Play.Lindomar.gamespeed, speed, speed + 2);
	}

	[Fact]
	public void OdinsRavensFlyAndKillAliensForNineSeconds ()
	{
		Punch (2);
		string output = Play.Then ("wait 3");
		Assert.Contains (Player.scene, g => g.name == "Corvo(Clone)" && g.tag == "MainCamera");
		Assert.Contains ("goomba", output);
		Assert.True (Play.Hitbox.energy > 0 && Play.Lindomar.desativador);
		Play.Then ("wait 7");
		Assert.False (Play.Lindomar.desativador);
		Play.Then ("wait 1.5");
		Assert.DoesNotContain (Player.scene, g => g.name == "Corvo(Clone)");
	}

	[Fact]
	public void ThorsShieldTakesTheNextAlienAndBreaks ()
	{
		Assert.Contains ("thorshield", Punch (3));
		Play.Then ("wait 0.2");
		Assert.Equal ("thoranimationtexture[1]", Play.Picture ("Thor").name);
		Play.Then ("wait 1");
		Assert.Equal ("thorshieldanimation[1]", Play.Picture ("thorshield").name);
		int hp = Play.Lindomar.HP;
		string output = Play.Until (() => !Play.Hitbox.thor, 20);
		Assert.Contains ("goomba,thorshieldexplode", output);
		Assert.Equal (hp, Play.Lindomar.HP);
		Assert.Equal ("thorshieldanimation[0]", Play.Picture ("thorshield").name);
	}

	[Fact]
	public void FreyrsSwordIsThrownByAPunchAndKillsWhatItCrosses ()
	{
		Punch (4);
		Play.Then ("wait 0.5");
		Assert.Equal (Play.Lindomar.lindomar.x + 10, GameObject.Find ("freyrsword").transform.position.x, 1);
		Play.Until (() => GameObject.FindGameObjectsWithTag ("Alien").Length >= 2, 5);
		float score = Play.Lindomar.score;
		string output = Play.Then ("key Space;wait 0.5");
		Assert.Contains ("freyrsound", output);
		Assert.Contains ("goomba", output);
		Assert.True (Play.Lindomar.score > score + 200);
		Assert.True (GameObject.Find ("freyrsword").transform.position.x > 40);
		Assert.False (Play.Hitbox.freyr);
	}

	[Fact]
	public void ShopBonusesStartTheRunWithTheirPowerOnce ()
	{
		Play.Game ("wait 0.5", () => { PlayerPrefs.SetInt ("thorbonus", 1); PlayerPrefs.SetInt ("heimdallbonus", 1); PlayerPrefs.SetInt ("maxhealth", 300); }, "en_US.UTF-8", 3);
		Assert.True (Play.Hitbox.thor);
		Play.Then ("wait 14");
		Assert.True (Play.Hitbox.heimdallbonusbool);
		Play.Until (() => Arrows > 0, 5);
		Assert.Equal (0, PlayerPrefs.GetInt ("thorbonus") + PlayerPrefs.GetInt ("heimdallbonus"));
		Play.Game ("wait 0.5", () => PlayerPrefs.SetInt ("freyrbonus", 1));
		Assert.True (Play.Hitbox.freyr);
		Assert.Equal (0, PlayerPrefs.GetInt ("freyrbonus"));
		Play.Game ("wait 7", () => { PlayerPrefs.SetInt ("odinbonus", 1); PlayerPrefs.SetInt ("lokibonus", 1); PlayerPrefs.SetInt ("maxhealth", 300); });
		Assert.True (Play.Lindomar.desativador && Play.Hitbox.loki);
		Play.Then ("wait 3");
		Assert.False (Play.Hitbox.loki);
		Assert.True (Play.Lindomar.desativador);
		Play.Then ("wait 6.5");
		Assert.False (Play.Lindomar.desativador);
		Assert.Equal (0, PlayerPrefs.GetInt ("odinbonus") + PlayerPrefs.GetInt ("lokibonus"));
		Play.Then ("load 2;wait 0.5");
		Assert.False (Play.Hitbox.thor || Play.Hitbox.freyr || Play.Hitbox.loki || Play.Lindomar.desativador);
	}
}
