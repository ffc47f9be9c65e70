/*
 * Holds two public texture arrays and does nothing else with them.
 */
using UnityEngine;

public class Shoparrow : MonoBehaviour {

	public Texture2D[] traducao;
	public Texture2D[] shopptbr;
}
