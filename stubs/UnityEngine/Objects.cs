// Stand-in for the Unity 4 engine (UnityEngine): game objects, their components and the assets they hold.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;
		public virtual string name { get { return objectName; } set { objectName = value; } }
		public static void Destroy (Object obj) { Player.Destroy (obj); }
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) { return Player.Instantiate ((GameObject)original, position, rotation); }
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		internal bool activeSelf = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Player.scene.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Camera camera { get { return GetComponent<Camera> (); } }
		public bool active { get { return activeInHierarchy; } set { SetActive (value); } }
		public void SetActive (bool value) { activeSelf = value; }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public T GetComponent<T> () where T : Component { return (T)GetComponent (typeof (T)); }
		public Component GetComponent (Type type) { return components.FirstOrDefault (c => type.IsInstanceOfType (c)); }
		public T[] GetComponents<T> () where T : Component { return components.OfType<T> ().ToArray (); }

		public T AddComponent<T> () where T : Component, new() { return (T)Add (new T ()); }

		public Component AddComponent (string className)
		{
			Type type = AppDomain.CurrentDomain.GetAssemblies ().Select (a => a.GetType (className)).First (t => t != null);
			return Add ((Component)Activator.CreateInstance (type));
		}

		internal Component Add (Component c)
		{
			c.gameObject = this;
			components.Add (c);
			Player.Send (c, "Awake");
			return c;
		}

		public static GameObject Find (string name) { return Player.Active ().FirstOrDefault (g => g.name == name); }
		public static GameObject FindGameObjectWithTag (string tag) { return Player.Active ().FirstOrDefault (g => g.tag == tag); }
		public static GameObject[] FindGameObjectsWithTag (string tag) { return Player.Active ().Where (g => g.tag == tag).ToArray (); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Camera camera { get { return gameObject.camera; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
		public Component GetComponent (Type type) { return gameObject.GetComponent (type); }
		internal virtual Component Copy () { return (Component)MemberwiseClone (); }
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		public static void print (object message) { Debug.Log (message); }
		public void InvokeRepeating (string methodName, float time, float repeatRate) { Player.invokes.Add (new Player.Invoke { target = this, method = methodName, next = Time.time + time, rate = repeatRate }); }
	}

	public class Transform : Component
	{
		Vector3 worldPosition;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();
		/// <summary>
		/// Rotation and scale are plain fields here, so changing them leaves children in place,
		/// while in Unity children turn and scale with their parent.
		/// </summary>
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		// Children follow their parent's moves.
		public Vector3 position {
			get { return worldPosition; }
			set {
				Vector3 move = value - worldPosition;
				worldPosition = value;
				foreach (Transform child in children)
					child.position = child.position + move;
			}
		}

		/// <summary>
		/// Write-only in this stub, while Unity's eulerAngles can also be read.
		/// </summary>
		public Vector3 eulerAngles { set { rotation = Quaternion.Euler (value.x, value.y, value.z); } }

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
			}
		}
	}

	public class RectTransform : Transform
	{
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Shader : Object
	{
		public static Shader Find (string name) { return new Shader { name = name }; }
	}

	// Masks, offsets and scales only matter to drawing, which there is none of.
	public class Material
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Shader shader;
		/// <summary>
		/// Setting "_MainTex" leaves mainTexture unchanged here, though in Unity the two are the
		/// same texture.
		/// </summary>
		public void SetTexture (string propertyName, Texture texture) { }
		public void SetTextureOffset (string propertyName, Vector2 offset) { }
		public void SetTextureScale (string propertyName, Vector2 scale) { }
		internal Material Copy () { return (Material)MemberwiseClone (); }
	}

	public class Renderer : Component
	{
		/// <summary>
		/// Each renderer gets its own material up front, while Unity's renderer.material copies the
		/// shared material on first read.
		/// </summary>
		public Material material = new Material ();

		internal override Component Copy ()
		{
			Renderer copy = (Renderer)base.Copy ();
			copy.material = material.Copy ();
			return copy;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public bool mute;
		/// <summary>
		/// Plays no sound and only records the clip's name, and a muted source records nothing,
		/// while in Unity a muted source still plays, silently.
		/// </summary>
		public void PlayOneShot (AudioClip clip) { if (!mute) Player.sounds.Add (clip.name); }
	}

	public class TextMesh : Component
	{
		public string text = "";
		public int fontSize;
		public Color color = Color.white;
	}

	public class Collider : Component
	{
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3 (1, 1, 1);
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
		public Vector3 localVelocity;
	}

	public class ParticleAnimator : Component
	{
		public Color[] colorAnimation = new Color[5];
	}

	// Orthographic: screen, viewport and world points map through its position, rotation and size.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main { get { return Player.Active ().Where (g => g.tag == "MainCamera").Select (g => g.camera).FirstOrDefault (c => c != null); } }

		Vector3 Right { get { return transform.rotation * new Vector3 (1, 0, 0) * (orthographicSize * Screen.width / Screen.height * 2); } }
		Vector3 Up { get { return transform.rotation * new Vector3 (0, 1, 0) * (orthographicSize * 2); } }
		Vector3 Forward { get { return transform.rotation * new Vector3 (0, 0, 1); } }

		public Vector3 ViewportToWorldPoint (Vector3 v)
		{
			return transform.position + Right * (v.x - 0.5f) + Up * (v.y - 0.5f) + Forward * v.z;
		}

		public Vector3 ScreenToWorldPoint (Vector3 s)
		{
			return ViewportToWorldPoint (new Vector3 (s.x / Screen.width, s.y / Screen.height, s.z));
		}

		public Vector3 WorldToScreenPoint (Vector3 w)
		{
			Vector3 d = w - transform.position, right = Right, up = Up;
			return new Vector3 ((Vector3.Dot (d, right) / Vector3.Dot (right, right) + 0.5f) * Screen.width,
				(Vector3.Dot (d, up) / Vector3.Dot (up, up) + 0.5f) * Screen.height, Vector3.Dot (d, Forward));
		}

		public Ray ScreenPointToRay (Vector3 s)
		{
			// The ray starts in the camera's own plane, while Unity's starts on the near clip
			// plane.
			return new Ray (ScreenToWorldPoint (new Vector3 (s.x, s.y, 0)), Forward);
		}
	}
}
