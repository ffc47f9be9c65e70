using UnityEngine;

/// <summary>
/// Requestinst and Showinst have empty bodies, so calling them has no effect.
/// </summary>
public class AdMobGarriza2 : MonoBehaviour {
	private int ads;

	// Use this for initialization
	void Start () {
	
	}

	public void Requestinst ()
	{
	}

	
	public void Showinst ()
	{
	}
}
