using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Runs the example's commands from a fresh PlayerPrefs file and a fresh menu level; returns all that it printed.
public static class Play
{
	public static string Run (string commands, Action prefs = null, string lang = "en_US.UTF-8")
	{
		// A new temp file per run keeps prefs from one test out of the next.
		PlayerPrefs.file = Path.Combine (Path.GetTempPath (), "alerush-" + Guid.NewGuid () + ".txt");
		// The game reads LANG to choose its language.
		Environment.SetEnvironmentVariable ("LANG", lang);
		// Prefs are written after the new file is chosen and before the start, so the menu reads
		// them on load.
		prefs?.Invoke ();
		Program.Start ();
		return Then (commands);
	}

	// Goes on from where the last commands left the game.
	public static string Then (string commands)
	{
		StringWriter output = new StringWriter ();
		// Each batch gets its own writer, so the string holds only what this batch printed.
		Player.output = output;
		// Semicolons become line breaks, one command per line.
		Program.Run (new StringReader (commands.Replace (";", "\n")));
		return output.ToString ();
	}

	// A game after the tutorial and the first hints, as saved progress leaves it.
	public static string Game (string commands, Action prefs = null, string lang = "en_US.UTF-8", int seed = 1)
	{
		// The seed comes before the level load so the level's rolls repeat from run to run. The
		// 0.1 s wait lets the level start.
		return Run ("seed " + seed + ";load 2;wait 0.1;" + commands, () => {
			PlayerPrefs.SetInt ("tutorialcheck", 1);
			PlayerPrefs.SetInt ("plataformatutorial", 4);
			PlayerPrefs.SetInt ("estatuatutorial", 6);
			PlayerPrefs.SetInt ("coletaveltutorial", 3);
			PlayerPrefs.SetInt ("ragetutorial", 1);
			prefs?.Invoke ();
		}, lang);
	}

	// Plays on, a frame at a time, until the player sees what he waits for; all that it printed.
	public static string Until (Func<bool> seen, float seconds = 60)
	{
		string output = "";
		for (int i = 0; !seen (); i++) {
			// Frames are 0.0167 s, so the cap is seconds × 60 frames. For example, 60 s gives 3600
			// frames.
			Assert.True (i < seconds * 60, "not seen in " + seconds + " s");
			output += Then ("wait 0.0167");
		}
		return output;
	}

	// As Until, playing as a player would: punching each alien in reach, jumping each obstacle (the hole once, the
	// others twice).
	public static string Playing (Func<bool> seen, float seconds = 60)
	{
		string output = "";
		bool jumped = false;
		for (int i = 0; !seen (); i++) {
			Assert.True (i < seconds * 60, "not seen in " + seconds + " s");
			Plataforma obstacle = Script<Plataforma> ("Plataforma");
			Vector3 l = Lindomar.lindomar;
			float ahead = obstacle.obstaculos.x - l.x;
			// Once the obstacle is 100 or more ahead, it is a new one and may be jumped again.
			jumped &= ahead < 100;
			// Randomobs 0 gets one jump within 25. Any other obstacle gets a double jump within
			// 50.
			if (!jumped && ahead > 0 && ahead < (obstacle.randomobs == 0 ? 25 : 50)) {
				output += Then (obstacle.randomobs == 0 ? "key UpArrow" : "key UpArrow;wait 0.1;key UpArrow");
				jumped = true;
			} else if (!Lindomar.atacar && GameObject.FindGameObjectsWithTag ("Alien").Any (a => a.transform.position.x - l.x > 14 && a.transform.position.x - l.x < 20 && Math.Abs (a.transform.position.z - l.z - 5) < 24))
				output += Then ("key Space");
			else
				output += Then ("wait 0.0167");
		}
		return output;
	}

	// What the statue's roll does: a god's statue comes in from the right.
	public static void Statue (int god)
	{
		Lindomar.randomestatua = god;
		Hitbox.estatuanova = true;
		Lindomar.estatuasprite.renderer.material.mainTexture = Lindomar.texturaestatua [god];
		// The statue is placed at x 120, ahead of the player.
		Lindomar.estatua.x = 120;
	}

	// What the meat's roll does, at x.
	public static void Meat (int kind, float x)
	{
		Lindomar.coletavelsprite.renderer.material.mainTexture = Lindomar.texturacoletavel [kind];
		Lindomar.coletavel.x = x;
		Lindomar.coletavel.z = -864.7489f;
	}

	public static LindomarMovement Lindomar { get { return Script<LindomarMovement> ("Lindomarsprite"); } }
	public static Hitboxdetection Hitbox { get { return Script<Hitboxdetection> ("LindopunchHitbox"); } }
	public static Texture Picture (string name) { return GameObject.Find (name).renderer.material.mainTexture; }

	public static T Script<T> (string name) where T : Component { return GameObject.Find (name).GetComponent<T> (); }

	// A green check stands beside the shop item with that tag.
	public static bool Checked (string tag)
	{
		GameObject item = GameObject.FindGameObjectWithTag (tag);
		// Checks are matched to the item by x alone, within 0.01.
		return Player.scene.Exists (g => g.name == "setaverde(Clone)" && Math.Abs (g.transform.position.x - item.transform.position.x) < 0.01f);
	}
}
