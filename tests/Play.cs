using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Runs the example's commands from a fresh PlayerPrefs file and a fresh menu level; returns all that it printed.
public static class Play
{
	public static string Run (string commands, Action prefs = null, string lang = "en_US.UTF-8")
	{
		StringWriter output = new StringWriter ();
		Player.output = output;
		PlayerPrefs.file = Path.Combine (Path.GetTempPath (), "alerush-" + Guid.NewGuid () + ".txt");
		Environment.SetEnvironmentVariable ("LANG", lang);
		prefs?.Invoke ();
		Program.Start ();
		Program.Run (new StringReader (commands.Replace (";", "\n")));
		return output.ToString ();
	}

	public static T Script<T> (string name) where T : Component { return GameObject.Find (name).GetComponent<T> (); }

	// A green check stands beside the shop item with that tag.
	public static bool Checked (string tag)
	{
		GameObject item = GameObject.FindGameObjectWithTag (tag);
		return Player.scene.Exists (g => g.name == "setaverde(Clone)" && Math.Abs (g.transform.position.x - item.transform.position.x) < 0.01f);
	}
}
