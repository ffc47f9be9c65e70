// What the levels are built of: placeholder art named after its field, named sounds, sprites and texts.
using System.Linq;
using UnityEngine;

public static class Scene
{
	public static Texture2D Tex (string name) { return new Texture2D { name = name }; }
	public static Texture2D[] Texs (string field, int count) { return Enumerable.Range (0, count).Select (i => Tex (field + "[" + i + "]")).ToArray (); }
	public static AudioClip Clip (string name) { return new AudioClip { name = name }; }

	// A picture of its own name.
	public static GameObject Pic (string name, float x, float y, float z, float sx, float sy, float sz, string tag = "Untagged", GameObject parent = null)
	{
		GameObject g = new GameObject (name);
		g.tag = tag;
		g.transform.position = new Vector3 (x, y, z);
		g.transform.localScale = new Vector3 (sx, sy, sz);
		g.AddComponent<Renderer> ().material.mainTexture = Tex (name);
		if (parent != null)
			g.transform.parent = parent.transform;
		return g;
	}

	// A quad with a box collider, facing the menu's camera.
	public static GameObject Sprite (string name, float x, float y, float z, float sx = 10, float sy = 10, string tag = "Untagged", GameObject parent = null)
	{
		GameObject g = Pic (name, x, y, z, sx, sy, 1, tag, parent);
		g.AddComponent<BoxCollider> ();
		return g;
	}

	public static TextMesh Text (string name, string text, float x, float y, float z, string tag = "Untagged", GameObject parent = null)
	{
		GameObject g = new GameObject (name);
		g.tag = tag;
		g.transform.position = new Vector3 (x, y, z);
		if (parent != null)
			g.transform.parent = parent.transform;
		TextMesh t = g.AddComponent<TextMesh> ();
		t.text = text;
		return t;
	}

	public static GameObject Prefab (GameObject g)
	{
		Player.Prefab (g);
		return g;
	}
}
