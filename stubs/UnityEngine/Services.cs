// Stand-in for the Unity 4 engine (UnityEngine): time, chance, input, physics queries, saved prefs, the application and the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
	}

	// As Unity's: int max exclusive, float max inclusive.
	public static class Random
	{
		static System.Random generator = new System.Random ();
		public static int seed { set { generator = new System.Random (value); } }
		public static int Range (int min, int max) { return max <= min ? min : generator.Next (min, max); }
		public static float Range (float min, float max) { return min + (max - min) * generator.Next (0, (1 << 24) + 1) / (float)(1 << 24); }
	}

	// Kept in a file, one "key<TAB>int|float<TAB>value" a line.
	public static class PlayerPrefs
	{
		public static string file = "PlayerPrefs.txt";
		static string loaded;
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values {
			get {
				if (loaded != file) {
					loaded = file;
					values = new Dictionary<string, object> ();
					if (File.Exists (file))
						foreach (string[] f in File.ReadAllLines (file).Select (l => l.Split ('\t')).Where (f => f.Length == 3))
							values [f [0]] = f [1] == "int" ? (object)int.Parse (f [2]) : float.Parse (f [2], CultureInfo.InvariantCulture);
				}
				return values;
			}
		}

		static void Save ()
		{
			File.WriteAllLines (file, Values.Select (v => v.Key + "\t" + (v.Value is int ? "int" : "float") + "\t" + Convert.ToString (v.Value, CultureInfo.InvariantCulture)));
		}

		public static int GetInt (string key, int defaultValue = 0) { object v; return Values.TryGetValue (key, out v) && v is int ? (int)v : defaultValue; }
		public static float GetFloat (string key) { object v; return Values.TryGetValue (key, out v) && v is float ? (float)v : 0; }
		/// <summary>
		/// Each set or delete rewrites the whole file at once, whereas Unity keeps changes in
		/// memory until PlayerPrefs.Save or the application quits.
		/// </summary>
		public static void SetInt (string key, int value) { Values [key] = value; Save (); }
		public static void SetFloat (string key, float value) { Values [key] = value; Save (); }
		public static void DeleteKey (string key) { Values.Remove (key); Save (); }
	}

	public enum SystemLanguage { English, Portuguese }

	public static class Application
	{
		public static int targetFrameRate { get; set; }
		public static bool isLoadingLevel { get { return Player.pendingLevel > 0; } }
		/// <summary>
		/// Only a LANG starting with "pt" gives Portuguese and anything else gives English, while
		/// Unity asks the operating system and knows many more languages.
		/// </summary>
		public static SystemLanguage systemLanguage { get { return (Environment.GetEnvironmentVariable ("LANG") ?? "").StartsWith ("pt") ? SystemLanguage.Portuguese : SystemLanguage.English; } }
		public static void LoadLevel (int index) { Player.pendingLevel = index; }
		public static void Quit () { Player.quit = true; Player.Print ("Application.Quit"); }
		public static void OpenURL (string url) { Player.Print ("OpenURL: " + url); }
	}

	public static class Debug
	{
		public static void Log (object message) { Player.Print ("Debug.Log: " + message); }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720, where Unity reports the real window size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class GUI
	{
		public static void DrawTexture (Rect position, Texture image) { Player.drawn.Add (image.name); }
	}

	public enum KeyCode { None, UpArrow, Space, S }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		public static Vector3 mousePosition { get { return Player.mouse; } }
		public static Touch[] touches { get { return Player.touches; } }
		/// <summary>
		/// Only the left button can ever read as pressed here, unlike Unity, where buttons 1 and 2
		/// work too.
		/// </summary>
		public static bool GetMouseButtonDown (int button) { return button == 0 && Player.mouseDown; }
		public static bool GetKeyDown (KeyCode key) { return key == Player.key; }
	}

	// Every ray cast while the pointer presses or touches an object hits that object's collider.
	public static class Physics
	{
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit ();
			GameObject target = Player.pressed;
			if (target == null || !target.activeInHierarchy || target.GetComponent<Collider> () == null)
				return false;
			hitInfo.collider = target.GetComponent<Collider> ();
			return true;
		}

		public static bool Raycast (Ray ray, out RaycastHit hitInfo) { return Raycast (ray.origin, ray.direction, out hitInfo, float.PositiveInfinity); }
	}
}
