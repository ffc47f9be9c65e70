/*
 * Checks the in-run powers through saved-game runs started by Play.Game: each god statue's effect
 * once punched, the shop bonuses that start a run with a power, the rage specials unleashed at
 * full energy, the laser alien and gosma bosses, and the background decor and HUD. Tests set state
 * directly (statue position, energy, score, HP), then advance frames with Play.Then or
 * Play.Until/Playing and read sounds, pictures, flags and prefs. A maximum health of 300 keeps the
 * player alive long enough for most checks.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StatueTests
{
	// Punches the god's statue when it comes in reach: its hit sound, and it clears the aliens.
	public static string Punch (int god)
	{
		// Seed 3 and three seconds of play make sure aliens are present when the statue arrives.
		// Play.Statue places it at x = 120, and the punch waits until it is within 30.
		Play.Game ("wait 3", () => PlayerPrefs.SetInt ("maxhealth", 300), "en_US.UTF-8", 3);
		Play.Statue (god);
		Play.Until (() => Play.Lindomar.estatua.x - Play.Lindomar.lindomar.x < 30);
		Assert.NotEmpty (GameObject.FindGameObjectsWithTag ("Alien"));
		// One punch and one frame are enough: the hit sound plays, the new-statue flag clears, and
		// every alien is removed.
		string output = Play.Then ("key Space;wait 0.0167");
		Assert.Contains ("estatuahit", output);
		Assert.False (Play.Hitbox.estatuanova);
		Assert.Empty (GameObject.FindGameObjectsWithTag ("Alien"));
		return output;
	}

	/// <summary>
	/// Counts the Heimdall marks currently in the scene.
	/// </summary>
	static int Arrows { get { return GameObject.FindGameObjectsWithTag ("SetaHeimdall").Length; } }

	[Fact]
	public void HeimdallMarksEveryAlienForTwelveSeconds ()
	{
		Punch (0);
		Play.Until (() => Arrows > 0, 3);
		Assert.All (GameObject.FindGameObjectsWithTag ("SetaHeimdall"), s => Assert.Equal ("Seta Heimdall", s.name));
		// After the twelve seconds, the test waits for an alien past x = -35, one spawned after
		// the marking, then lets one more frame pass. No marks may remain.
		Play.Then ("wait 12");
		Play.Until (() => GameObject.FindGameObjectsWithTag ("Alien").Any (a => a.transform.position.x > -35), 5);
		Play.Then ("wait 0.1");
		Assert.Equal (0, Arrows);
	}

	[Fact]
	public void LokiLaughsFlashesAndDoublesTheSpeedForFiveSeconds ()
	{
		Assert.Contains ("lokilaugh", Punch (1));
		// Taken after the punch as the speed to return to. One second in, speed must be about
		// double it (±2); by six and a half seconds Loki is off and speed is back within 2 above
		// it.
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
		// The ravens carry the MainCamera tag. Three seconds in they have killed an alien, and
		// energy and desativador are both set.
		Assert.Contains (Player.scene, g => g.name == "Corvo(Clone)" && g.tag == "MainCamera");
		Assert.Contains ("goomba", output);
		Assert.True (Play.Hitbox.energy > 0 && Play.Lindomar.desativador);
		// desativador is off by ten seconds in, and the ravens are gone by eleven and a half.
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
		// The shield must absorb the next alien: the kill and break sounds play in the same frame,
		// and HP is unchanged.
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
		// Half a second after the statue, the sword hangs 10 ahead of the player, to within 1.
		Assert.Equal (Play.Lindomar.lindomar.x + 10, GameObject.Find ("freyrsword").transform.position.x, 1);
		Play.Until (() => GameObject.FindGameObjectsWithTag ("Alien").Length >= 2, 5);
		float score = Play.Lindomar.score;
		// With at least two aliens around, a punch throws the sword. It kills on its way, adds
		// more than 200 to the score, travels past x = 40, and clears the Freyr flag.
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
		// Thor's shield is active at the start. Heimdall's bonus comes on by fourteen and a half
		// seconds, its marks follow within five, and both prefs are then zero, so each bonus is
		// spent on one run.
		Play.Game ("wait 0.5", () => { PlayerPrefs.SetInt ("thorbonus", 1); PlayerPrefs.SetInt ("heimdallbonus", 1); PlayerPrefs.SetInt ("maxhealth", 300); }, "en_US.UTF-8", 3);
		Assert.True (Play.Hitbox.thor);
		Play.Then ("wait 14");
		Assert.True (Play.Hitbox.heimdallbonusbool);
		Play.Until (() => Arrows > 0, 5);
		Assert.Equal (0, PlayerPrefs.GetInt ("thorbonus") + PlayerPrefs.GetInt ("heimdallbonus"));
		Play.Game ("wait 0.5", () => PlayerPrefs.SetInt ("freyrbonus", 1));
		Assert.True (Play.Hitbox.freyr);
		Assert.Equal (0, PlayerPrefs.GetInt ("freyrbonus"));
		// Odin and Loki start together: Loki is over by ten seconds, while Odin lasts past ten and
		// ends by sixteen and a half.
		Play.Game ("wait 7", () => { PlayerPrefs.SetInt ("odinbonus", 1); PlayerPrefs.SetInt ("lokibonus", 1); PlayerPrefs.SetInt ("maxhealth", 300); });
		Assert.True (Play.Lindomar.desativador && Play.Hitbox.loki);
		Play.Then ("wait 3");
		Assert.False (Play.Hitbox.loki);
		Assert.True (Play.Lindomar.desativador);
		Play.Then ("wait 6.5");
		Assert.False (Play.Lindomar.desativador);
		Assert.Equal (0, PlayerPrefs.GetInt ("odinbonus") + PlayerPrefs.GetInt ("lokibonus"));
		// Reloading the level after the bonuses were spent starts with no power active.
		Play.Then ("load 2;wait 0.5");
		Assert.False (Play.Hitbox.thor || Play.Hitbox.freyr || Play.Hitbox.loki || Play.Lindomar.desativador);
	}
}

public class RageTests
{
	// A full energy bar: it flashes with a sound; then the player unleashes the rage.
	static string Rage (string upgrade, string command, bool rageup = false)
	{
		// Each rage starts from a fresh seed-3 game with the given special owned and, optionally,
		// the rageup drain upgrade.
		Play.Game ("wait 3", () => { PlayerPrefs.SetInt ("maxhealth", 300); PlayerPrefs.SetInt (upgrade, 1); PlayerPrefs.SetInt ("rageup", rageup ? 1 : 0); }, "en_US.UTF-8", 3);
		// Energy set to 26 fills the bar within 0.2 s: the charge sound plays and the bar shows
		// its last picture.
		Play.Hitbox.energy = 26;
		Assert.Contains ("charged", Play.Then ("wait 0.2"));
		Assert.Equal ("energybartexture[28]", Play.Picture ("energybarsprite").name);
		return Play.Then (command);
	}

	[Fact]
	public void PlainRageIsInvincibleWhileTheEnergyDrainsSlowerWithRageUp ()
	{
		Rage ("none", "key S;wait 3");
		// HP at 90000 or more stands for invincibility during rage. Five seconds later the energy
		// is spent and HP is back to 300.
		Assert.True (Play.Lindomar.HP >= 90000);
		int drained = 26 - Play.Hitbox.energy;
		Play.Then ("wait 5");
		Assert.Equal (300, Play.Lindomar.HP);
		Assert.Equal (0, Play.Hitbox.energy);
		Rage ("none", "touch Especial;wait 3", true);
		Assert.True (Play.Lindomar.HP >= 90000);
		// With rageup, the same three seconds drain more than 2 less energy.
		Assert.True (26 - Play.Hitbox.energy < drained - 2);
	}

	[Fact]
	public void FenrirRunsFourTimesFasterAndKillsAliens ()
	{
		Rage ("dinoup", "");
		float speed = Play.Lindomar.gamespeed;
		string output = Play.Then ("key S;wait 3");
		Assert.True (GameObject.Find ("Fenrir").activeInHierarchy);
		// Fenrir multiplies the game speed by four (up to 5 above) and kills aliens on contact.
		// Two seconds later it is gone and speed is back near the original.
		Assert.InRange (Play.Lindomar.gamespeed, 4 * speed, 4 * speed + 5);
		Assert.Contains ("socoimpact,goomba", output);
		Play.Then ("wait 2");
		Assert.Null (GameObject.Find ("Fenrir"));
		Assert.InRange (Play.Lindomar.gamespeed, speed, speed + 10);
	}

	[Fact]
	public void RobotHorseBringsABigAlienThatItsLasersScoreOn ()
	{
		Rage ("lhamaup", "key S;wait 0.1");
		Assert.True (GameObject.Find ("Horse").activeInHierarchy);
		// The horse brings a big alien carrying Alienbigtreme and spawns a tap hint. A punch plays
		// the laser sound, counts one hit and adds over 100 to the score.
		Assert.NotNull (GameObject.Find ("Alienbigman").GetComponent<Alienbigtreme> ());
		Assert.Contains (Player.scene, g => g.name == "Horsetap(Clone)");
		float score = Play.Lindomar.score;
		int hits = Play.Hitbox.contador;
		string output = Play.Then ("key Space;wait 0.5");
		Assert.Contains ("tinker", output);
		Assert.Equal (hits + 1, Play.Hitbox.contador);
		Assert.True (Play.Lindomar.score > score + 100);
		// Its tap hint blinks between 0.7 and 0.9 of its alpha.
		float[] alpha = Enumerable.Range (0, 120).Select (i => { Play.Then ("wait 0.0167"); return GameObject.FindGameObjectWithTag ("Horsetap").renderer.material.color.a; }).ToArray ();
		Assert.InRange (alpha.Min (), 0.6f, 0.7f);
		Assert.InRange (alpha.Max (), 0.85f, 0.95f);
		// The big alien and the hint are gone by six seconds later.
		Play.Then ("wait 6");
		Assert.Null (GameObject.Find ("Alienbigman"));
		Assert.DoesNotContain (Player.scene, g => g.name == "Horsetap(Clone)");
	}

	[Fact]
	public void MjolnirLeapsAndStompsTheBigAlienForItsScore ()
	{
		Rage ("thorhammerup", "key S;wait 0.1");
		Assert.True (GameObject.Find ("Thorult").activeInHierarchy);
		Assert.NotNull (GameObject.Find ("Alienbigman"));
		// A z above -850 means the player is in the air. The landing below -859, plus one frame,
		// plays the stomp, spawns the explosion and white flash, and adds 80000 to 80500 for the
		// big alien.
		Assert.True (Play.Lindomar.lindomar.z > -850);
		float score = Play.Lindomar.score;
		string output = Play.Until (() => Play.Lindomar.lindomar.z < -859, 2);
		output += Play.Then ("wait 0.0167");
		Assert.Contains ("stomp", output);
		Assert.Contains (Player.scene, g => g.name == "thorultexplosion(Clone)");
		Assert.Contains (Player.scene, g => g.name == "whitescript(Clone)");
		Assert.InRange (Play.Lindomar.score - score, 80000, 80500);
		Assert.Null (GameObject.Find ("Alienbigman"));
		// With rageup, the score tops 120000 within a second of a fresh rage, above the single
		// stomp's 80500.
		Rage ("thorhammerup", "key S;wait 1", true);
		Assert.True (Play.Lindomar.score > 120000);
	}
}

public class BossTests
{
	static Vector3 LaserAlien { get { return GameObject.Find ("laseralien").transform.position; } }

	// From 30 s on, a chance each 30 s: the seed brings the laser alien at the first, at 30 s; it flies in, fires and flies back.
	static string LaserAlienFires (int seed, string bonus)
	{
		Play.Game ("", () => { PlayerPrefs.SetInt ("maxhealth", 300); PlayerPrefs.SetInt (bonus, 1); }, "en_US.UTF-8", seed);
		// Playing as a player keeps the run alive until the laser alien is in (x < 50), which must
		// be past 30 s. The second loop waits up to six seconds for it to leave again and expects
		// the laser sound.
		Play.Playing (() => LaserAlien.x < 50, 40);
		Assert.True (Time.timeSinceLevelLoad > 30);
		string output = Play.Playing (() => LaserAlien.x > 50, 6);
		Assert.Contains ("lasersound", output);
		return output;
	}

	[Fact]
	public void LaserAlienTakesThreeHundredHpUnlessThorsShieldTakesTheShot ()
	{
		// Seed 6 without a shield: the shot takes all 300 HP, and the death is not counted as a
		// platform death.
		LaserAlienFires (6, "none");
		Assert.Equal (0, Play.Lindomar.HP);
		Assert.False (Play.Lindomar.mortoporplataforma);
		// Seed 11 with Thor's bonus: the shield breaks on the shot and HP stays above 200.
		string output = LaserAlienFires (11, "thorbonus");
		Assert.Contains ("sounds=thorshieldexplode", output);
		Assert.True (Play.Lindomar.HP > 200);
	}

	static GameObject Gosma { get { return GameObject.FindGameObjectWithTag ("gosmatag"); } }

	// At a score between 100000 and 500000 the gosma boss comes, and new aliens stop.
	static void GosmaComes (string bonus)
	{
		Play.Game ("wait 3", () => { PlayerPrefs.SetInt ("maxhealth", 300); PlayerPrefs.SetInt (bonus, 1); }, "en_US.UTF-8", 1);
		// A score of 500000 brings gosma within a second. It pauses the spawner and activates the
		// blocker.
		Play.Lindomar.score = 500000;
		Play.Until (() => Gosma != null, 1);
		Assert.True (Play.Script<gosmaboss> ("bossgosmaspawn").pauseboss);
		Assert.True (GameObject.Find ("bloq").activeInHierarchy);
	}

	[Fact]
	public void GosmaThrowsFourMeteorsChargesAndDiesOfFifteenPunches ()
	{
		GosmaComes ("none");
		var meteors = new System.Collections.Generic.HashSet<GameObject> ();
		int hp = Play.Lindomar.HP;
		// Meteors are gathered into a set each frame so that each is counted once, until gosma
		// charges within 35 of the player.
		string output = Play.Until (() => {
			meteors.UnionWith (GameObject.FindGameObjectsWithTag ("meteorotag"));
			return Gosma.transform.position.x < Play.Lindomar.lindomar.x + 35;
		}, 20);
		Assert.Equal (4, meteors.Count);
		Assert.Empty (GameObject.FindGameObjectsWithTag ("Alien"));
		int hits = output.Split ("dano").Length - 1;
		Assert.True (hits > 0);
		// Each "dano" sound cost 25 HP, and no aliens spawned during the attack.
		Assert.Equal (hp - 25 * hits, Play.Lindomar.HP);
		// Fifteen punches a quarter second apart bring gosma's life to zero. It explodes, is
		// removed within five seconds, the spawner resumes, and aliens return within five more.
		for (int i = 0; i < 15; i++)
			output = Play.Then ("key Space;wait 0.25");
		Assert.Equal (0, Gosma.GetComponent<bossgosmamove> ().vida);
		Assert.Contains (Player.scene, g => g.name == "explosion(Clone)");
		Assert.Contains ("explosion", Play.Then ("wait 0.5"));
		Play.Until (() => Gosma == null, 5);
		Assert.False (Play.Script<gosmaboss> ("bossgosmaspawn").pauseboss);
		Play.Then ("wait 5");
		Assert.NotEmpty (GameObject.FindGameObjectsWithTag ("Alien"));
	}

	[Fact]
	public void AMeteorBreaksThorsShield ()
	{
		GosmaComes ("thorbonus");
		int hp = Play.Lindomar.HP;
		// A meteor breaks the shield instead: the break sound plays with no damage sound and HP
		// unchanged.
		string output = Play.Until (() => !Play.Hitbox.thor, 10);
		Assert.Contains ("thorshieldexplode", output);
		Assert.DoesNotContain ("dano", output);
		Assert.Equal (hp, Play.Lindomar.HP);
	}
}

public class DecorTests
{
	[Fact]
	public void AShipCrossesTheSkyNowAndThen ()
	{
		Play.Game ("", () => PlayerPrefs.SetInt ("maxhealth", 300), "en_US.UTF-8", 3);
		// A ship appears within a minute of play. In half a second it moves more than 50 left, it
		// is tilted, and it is gone three seconds later.
		Play.Playing (() => GameObject.FindGameObjectWithTag ("NaveBG") != null, 60);
		GameObject ship = GameObject.FindGameObjectWithTag ("NaveBG");
		float x = ship.transform.position.x;
		Play.Then ("wait 0.5");
		Assert.True (ship.transform.position.x < x - 50);
		Assert.NotEqual (Quaternion.identity, ship.transform.rotation);
		Play.Then ("wait 3");
		Assert.Null (GameObject.FindGameObjectWithTag ("NaveBG"));
	}

	[Fact]
	public void ShadowsFollowAndStatueSmokeTakesTheGodsColour ()
	{
		Play.Game ("wait 3");
		// The player's shadow trails 5 behind, to within 1, using the same texture tinted black.
		Assert.Equal (Play.Lindomar.lindomar.x - 5, GameObject.Find ("Lindosombra").transform.position.x, 1);
		Assert.Same (Play.Picture ("Lindomarsprite"), Play.Picture ("Lindosombra"));
		Assert.Equal (Color.black, GameObject.Find ("Lindosombra").renderer.material.color);
		Color[] colours = { new Color (1, 0.62352943f, 0.21960784f, 0), new Color (0.8745098f, 0.007843138f, 0.007843138f, 0), new Color (0.105882354f, 0.85882354f, 0.1764706f, 0), new Color (0.14117648f, 0.52156866f, 0.9647059f, 0), new Color (0.9490196f, 0.9490196f, 0.9490196f, 0) };
		// For each god, the smoke's first colour matches that god's entry with alpha 0. The smoke
		// emits at the statue's x, and the statue shadow uses the god's texture.
		for (int god = 0; god < 5; god++) {
			Play.Statue (god);
			Play.Then ("wait 0.5");
			Assert.Equal (colours [god], Play.Script<ParticleAnimator> ("smoke").colorAnimation [0]);
			Assert.True (Play.Script<ParticleEmitter> ("smoke").emit);
			Assert.Same (Play.Lindomar.texturaestatua [god], Play.Picture ("Estatuasombra"));
			Assert.Equal (Play.Lindomar.estatua.x, GameObject.Find ("smoke").transform.position.x);
		}
	}

	[Fact]
	public void HealthLabelAndTheGameOverHud ()
	{
		Play.Game ("wait 1", () => PlayerPrefs.SetInt ("maxhealth", 300));
		string[] label = { " ", "X2", "X3" };
		int[] hp = { 100, 150, 250 };
		// HP values 100, 150 and 250 give the labels " ", "X2" and "X3".
		for (int i = 0; i < 3; i++) {
			Play.Lindomar.HP = hp [i];
			Play.Then ("wait 0.0167");
			Assert.Equal (label [i], Play.Script<TextMesh> ("Healthbonusgui").text);
		}
		float z = GameObject.Find ("GameoverHUD").transform.position.z;
		// At zero HP, the game-over HUD drops more than 50 in z within a second.
		Play.Lindomar.HP = 0;
		Play.Then ("wait 1");
		Assert.True (GameObject.Find ("GameoverHUD").transform.position.z < z - 50);
		// Its drop ends and it stays there while the game is over.
		Play.Then ("wait 16");
		z = GameObject.Find ("GameoverHUD").transform.position.z;
		Play.Then ("wait 1");
		Assert.Equal (z, GameObject.Find ("GameoverHUD").transform.position.z);
	}
}
