// Stand-in for the Unity 4 engine (UnityEngine): the player's loop. It holds the loaded level, sends the scripts their
// messages by name each frame, finds the trigger boxes that meet, and keeps the pointer and keys that the host gives it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		public const float frameTime = 1f / 60;
		public static Dictionary<int, Action> levels = new Dictionary<int, Action> ();
		public static int level;
		public static bool quit;
		public static TextWriter output;
		public static List<string> sounds = new List<string> (), drawn = new List<string> ();

		internal class Invoke { public MonoBehaviour target; public string method; public float next, rate; }

		public static List<GameObject> scene = new List<GameObject> ();
		internal static List<Invoke> invokes = new List<Invoke> ();
		internal static int pendingLevel;
		internal static Vector3 mouse;
		internal static bool mouseDown;
		internal static KeyCode key;
		internal static Touch[] touches = new Touch[0];
		internal static GameObject pressed;
		static GameObject pointer, hover;
		static bool held, released;
		static List<Object> destroying = new List<Object> ();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();

		public static void Print (string line) { (output ?? Console.Out).WriteLine (line); }

		internal static IEnumerable<GameObject> Active () { return scene.Where (g => g.activeInHierarchy); }

		// Objects that the scripts only copy: out of the level, they get no messages.
		public static void Prefab (GameObject prefab) { scene.Remove (prefab); }

		public static void Load (int index)
		{
			foreach (GameObject g in scene)
				Forget (g);
			scene.Clear ();
			touching.Clear ();
			invokes.Clear ();
			pointer = hover = pressed = null;
			held = false;
			pendingLevel = 0;
			level = index;
			Time.timeSinceLevelLoad = 0;
			Action build;
			if (levels.TryGetValue (index, out build))
				build ();
		}

		public static void Press (GameObject target)
		{
			Point (target);
			pressed = target;
			mouseDown = held = true;
		}

		public static void Move (float dx) { mouse.x += dx; }

		public static void Release ()
		{
			held = false;
			released = true;
		}

		public static void Touch (GameObject target)
		{
			Point (target);
			pressed = target;
			touches = new[] { new Touch { phase = TouchPhase.Began, position = mouse } };
		}

		public static void Key (KeyCode code) { key = code; }

		static void Point (GameObject target)
		{
			pointer = target;
			mouse = Camera.main.WorldToScreenPoint (target.transform.position);
		}

		public static void Frame ()
		{
			Time.deltaTime = frameTime;
			Time.time += frameTime;
			Time.timeSinceLevelLoad += frameTime;
			foreach (MonoBehaviour b in Behaviours ())
				if (!b.started && Live (b)) {
					b.started = true;
					Send (b, "Start");
				}
			// FixedUpdate runs exactly once a frame here, on the same 1/60 s step as Update,
			// unlike Unity, which runs it on its own fixed step (0.02 s by default) zero or more
			// times a frame.
			Each ("FixedUpdate");
			Triggers ();
			MouseEvents ();
			Each ("Update");
			foreach (Invoke i in invokes.ToList ())
				if (Live (i.target) && Time.time >= i.next - frameTime / 2) {
					i.next += i.rate;
					Send (i.target, i.method);
				}
			Each ("OnGUI");
			foreach (Object o in destroying.ToList ())
				Remove (o);
			destroying.Clear ();
			if (pendingLevel > 0)
				Load (pendingLevel);
			mouseDown = released = false;
			key = KeyCode.None;
			touches = new Touch[0];
			if (!held)
				pressed = null;
		}

		static List<MonoBehaviour> Behaviours () { return scene.ToList ().SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToList (); }

		static bool Live (Component c) { return !c.destroyed && !c.gameObject.destroyed && c.gameObject.activeInHierarchy; }

		static void Each (string message)
		{
			foreach (MonoBehaviour b in Behaviours ())
				if (b.started && Live (b))
					Send (b, message);
		}

		static void SendAll (GameObject g, string message, object argument = null)
		{
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour> ().ToList ())
				if (Live (b))
					Send (b, message, argument);
		}

		internal static void Send (Component c, string message, object argument = null)
		{
			MethodInfo m;
			Type type = c.GetType ();
			if (!methods.TryGetValue ((type, message), out m))
				methods [(type, message)] = m = type.GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return;
			try {
				m.Invoke (c, m.GetParameters ().Length == 0 ? null : new[] { argument });
			} catch (TargetInvocationException e) {
				Print ("Exception in " + type.Name + "." + message + ": " + e.InnerException.GetType ().Name + ": " + e.InnerException.Message);
			}
		}

		// The pointer's object gets OnMouseEnter, OnMouseDown, OnMouseDrag while held, OnMouseUp and OnMouseExit.
		static void MouseEvents ()
		{
			if (hover != pointer) {
				if (hover != null && hover.GetComponent<Collider> () != null)
					SendAll (hover, "OnMouseExit");
				hover = pointer;
				if (hover != null && hover.GetComponent<Collider> () != null)
					SendAll (hover, "OnMouseEnter");
			}
			if (pointer == null || pointer.GetComponent<Collider> () == null)
				return;
			if (mouseDown)
				SendAll (pointer, "OnMouseDown");
			else if (held)
				SendAll (pointer, "OnMouseDrag");
			if (released)
				SendAll (pointer, "OnMouseUp");
		}

		// Each box collider is a world box from its position, rotation, scale and size.
		static void Triggers ()
		{
			// Every pair of overlapping active box colliders gets trigger messages, tested as
			// axis-aligned bounds, whatever their trigger flag and with no rigidbody. Unity tests
			// the rotated shapes and sends trigger messages only when a trigger collider and a
			// rigidbody are involved. Other collider types are never tested here.
			var boxes = scene.Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<BoxCollider> ())
				.Select (c => (collider: c, min: Corner (c, -1), max: Corner (c, 1))).ToList ();
			var now = new HashSet<(Collider, Collider)> ();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++) {
					var a = boxes [i];
					var b = boxes [j];
					if (a.min.x < b.max.x && b.min.x < a.max.x && a.min.y < b.max.y && b.min.y < a.max.y && a.min.z < b.max.z && b.min.z < a.max.z) {
						var pair = ((Collider)a.collider, (Collider)b.collider);
						now.Add (pair);
						string message = touching.Contains (pair) ? "OnTriggerStay" : "OnTriggerEnter";
						SendAll (a.collider.gameObject, message, b.collider);
						SendAll (b.collider.gameObject, message, a.collider);
					}
				}
			foreach (var pair in touching)
				if (!now.Contains (pair) && Live (pair.Item1) && Live (pair.Item2)) {
					SendAll (pair.Item1.gameObject, "OnTriggerExit", pair.Item2);
					SendAll (pair.Item2.gameObject, "OnTriggerExit", pair.Item1);
				}
			touching = now;
		}

		static Vector3 Corner (BoxCollider c, float side)
		{
			Transform t = c.transform;
			Quaternion r = t.rotation;
			Vector3 x = r * new Vector3 (c.size.x * t.localScale.x / 2, 0, 0);
			Vector3 y = r * new Vector3 (0, c.size.y * t.localScale.y / 2, 0);
			Vector3 z = r * new Vector3 (0, 0, c.size.z * t.localScale.z / 2);
			Vector3 half = new Vector3 (Math.Abs (x.x) + Math.Abs (y.x) + Math.Abs (z.x), Math.Abs (x.y) + Math.Abs (y.y) + Math.Abs (z.y), Math.Abs (x.z) + Math.Abs (y.z) + Math.Abs (z.z));
			return t.position + half * side;
		}

		internal static void Destroy (Object o)
		{
			if (o != null)
				destroying.Add (o);
		}

		static void Remove (Object o)
		{
			Component c = o as Component;
			if (c != null) {
				c.destroyed = true;
				c.gameObject.components.Remove (c);
				return;
			}
			GameObject g = (GameObject)o;
			foreach (Transform child in g.transform.children.ToList ())
				Remove (child.gameObject);
			g.transform.parent = null;
			scene.Remove (g);
			Forget (g);
		}

		static void Forget (GameObject g)
		{
			SendAll (g, "OnDestroy");
			g.destroyed = true;
			foreach (Component c in g.components)
				c.destroyed = true;
		}

		// A copy with copies of its components, its own material, not started; references to the original point at the copy.
		internal static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
		{
			// Only the object and its own components are copied, not its child objects, unlike
			// Unity, which clones the whole hierarchy under the original.
			GameObject copy = new GameObject (original.name + "(Clone)");
			copy.tag = original.tag;
			copy.activeSelf = original.activeSelf;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = original.transform.localScale;
			var map = new Dictionary<object, object> { { original, copy }, { original.transform, copy.transform } };
			foreach (Component c in original.components.Where (c => !(c is Transform))) {
				Component k = c.Copy ();
				k.gameObject = copy;
				copy.components.Add (k);
				map [c] = k;
				if (k is MonoBehaviour)
					((MonoBehaviour)k).started = false;
			}
			foreach (MonoBehaviour k in copy.components.OfType<MonoBehaviour> ())
				for (Type t = k.GetType (); t != typeof (MonoBehaviour); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object v = f.GetValue (k), n;
						if (v is Object && map.TryGetValue (v, out n))
							f.SetValue (k, n);
					}
			foreach (MonoBehaviour k in copy.components.OfType<MonoBehaviour> ())
				Send (k, "Awake");
			return copy;
		}
	}
}
