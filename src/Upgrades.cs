/*
 * Holds upgrade levels, gold costs and their TextMesh labels; Start does nothing.
 */
using UnityEngine;

public class Upgrades : MonoBehaviour {

	int upgrade;
	public TextMesh rate;
	public TextMesh speed;
	public TextMesh gold;
	public TextMesh ratecost;
	public TextMesh speedcost;	

	int speedgoldcostlevel;
	int rategoldcostlevel;

	int speedgoldcost;
	int rategoldcost;

	public int goldno;
	public int goldupgrade;

	void Start() {

	}


}
