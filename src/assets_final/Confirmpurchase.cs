/*
 * On click, completes the pending purchase through the shared Upgradesscroll, then moves that
 * script's confirmation panel to a fixed parking position.
 */
using UnityEngine;

public class Confirmpurchase : MonoBehaviour {
    public Upgradesscroll Upgradescroll;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnMouseDown () {
        Upgradescroll.Buyupgrade();
        Upgradescroll.confirmpurchase.transform.position = new Vector3(-178.0668f, -172.4818f, -6.569173f);
	}

    
}
