// The example: it plays the part of the Unity player. It builds each level's objects in code, runs the frames,
// reads commands from standard input and prints what a player would notice.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main (string[] args)
	{
		// An argument names the PlayerPrefs file; without one, the default stays.
		if (args.Length > 0)
			PlayerPrefs.file = args [0];
		Start ();
		Run (Console.In);
	}

	public static void Start ()
	{
		// Levels are numbered as Application.LoadLevel takes them. Clearing quit and loading the
		// menu lets Start be called again to restart.
		Player.levels [1] = Menu.Build;
		Player.levels [2] = Game.Build;
		Player.levels [3] = AdTest.Build;
		Player.quit = false;
		Player.Load (1);
	}

	public static void Run (TextReader input)
	{
		string line;
		// Stops at the end of input or once a command sets quit. Blank lines run nothing and print
		// no status.
		while (!Player.quit && (line = input.ReadLine ()) != null)
			if (line.Trim () != "") {
				Command (line.Trim ().Split (' ', StringSplitOptions.RemoveEmptyEntries));
				Status ();
			}
	}

	static void Frames (int count)
	{
		for (int i = 0; i < count && !Player.quit; i++)
			Player.Frame ();
	}

	static void Command (string[] w)
	{
		GameObject target;
		switch (w [0]) {
		case "wait":
			// Seconds become frames through Math.Round, which rounds halves to even, so 2.5 frames
			// runs 2.
			Frames ((int)Math.Round (float.Parse (w [1], CultureInfo.InvariantCulture) / Player.frameTime));
			break;
		case "key":
			Player.Key (Enum.Parse<KeyCode> (w [1]));
			Frames (1);
			break;
		case "seed":
			// seed runs no frame.
			UnityEngine.Random.seed = int.Parse (w [1]);
			break;
		case "load":
			Application.LoadLevel (int.Parse (w [1]));
			Frames (1);
			break;
		default:
			// Every other word needs a target, and only show may find an inactive one.
			if (w.Length < 2 || (target = Find (w [1], w [0] == "show")) == null) {
				Player.Print ("nothing to " + string.Join (" ", w));
				return;
			}
			if (w [0] == "click") {
				Player.Press (target);
				Frames (1);
				Player.Release ();
				Frames (1);
			} else if (w [0] == "touch") {
				Player.Touch (target);
				Frames (1);
			} else if (w [0] == "drag") {
				Player.Press (target);
				Frames (1);
				// The drag distance is spread over ten moves, one per frame: drag X 50 moves 5
				// each time. An extra frame passes before the release.
				for (int i = 0; i < 10; i++) {
					Player.Move (float.Parse (w [2], CultureInfo.InvariantCulture) / 10);
					Frames (1);
				}
				Frames (1);
				Player.Release ();
				Frames (1);
			} else if (w [0] == "send") {
				// Calls the named public method on each behaviour of the target; behaviours
				// without it are skipped.
				foreach (MonoBehaviour b in target.GetComponents<MonoBehaviour> ())
					b.GetType ().GetMethod (w [2])?.Invoke (b, null);
				Frames (1);
			} else if (w [0] == "show")
				Show (target);
			break;
		}
	}

	// The first active object whose name (without "(Clone)") or tag is the one given; show also finds inactive ones.
	static GameObject Find (string name, bool inactiveToo)
	{
		// OrderBy is stable, so active objects come first in scene order, then inactive ones.
		// Names lose "(Clone)" so that copies match their source.
		return Player.scene.OrderBy (g => g.activeInHierarchy ? 0 : 1)
			.FirstOrDefault (g => (g.activeInHierarchy || inactiveToo) && (g.name.Replace ("(Clone)", "") == name || g.tag == name));
	}

	/// <summary>
	/// Up to two decimals in the invariant culture: 0.5 gives 0.5, 1 gives 1 and 1/3 gives 0.33.
	/// </summary>
	static string F (float v) { return v.ToString ("0.##", CultureInfo.InvariantCulture); }

	static void Show (GameObject g)
	{
		Vector3 p = g.transform.position;
		string line = g.name + " active=" + g.activeInHierarchy.ToString ().ToLower () + " pos=" + p;
		if (g.renderer != null) {
			Color c = g.renderer.material.color;
			line += " texture=" + (g.renderer.material.mainTexture == null ? "none" : g.renderer.material.mainTexture.name)
				+ " color=(" + F (c.r) + ", " + F (c.g) + ", " + F (c.b) + ", " + F (c.a) + ")";
		}
		if (g.audio != null && g.audio.mute)
			line += " muted";
		if (g.GetComponent<TextMesh> () != null)
			line += " text=\"" + g.GetComponent<TextMesh> ().text + "\"";
		Player.Print (line);
	}

	static void Status ()
	{
		string line = "t=" + F (Time.time) + " level=" + Player.level + " gold=" + PlayerPrefs.GetInt ("gold");
		GameObject lindomar = Player.level == 2 ? GameObject.Find ("Lindomarsprite") : null;
		if (lindomar != null) {
			LindomarMovement m = lindomar.GetComponent<LindomarMovement> ();
			// The first match wins, so an unfinished tutorial hides game over, death and pause.
			string state = !m.Tutorialscript.end ? "tutorial" : m.gameover ? "gameover" : m.HP == 0 ? "dead" : m.pause ? "paused" : "running";
			line += " score=" + m.score.ToString ("0", CultureInfo.InvariantCulture) + " HP=" + m.HP + "/" + m.maxhealth + " energy=" + m.Hitboxdetection.energy + " state=" + state;
		}
		// Sounds keep their repeats, while drawn names are listed once. Both lists are cleared so
		// each status shows only what the last command caused.
		if (Player.sounds.Count > 0)
			line += " sounds=" + string.Join (",", Player.sounds);
		if (Player.drawn.Count > 0)
			line += " drawn=" + string.Join (",", Player.drawn.Distinct ());
		Player.sounds.Clear ();
		Player.drawn.Clear ();
		Player.Print (line);
	}
}
