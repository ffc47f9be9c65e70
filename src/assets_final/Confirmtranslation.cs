/*
 * Replaces the labels of the purchase confirmation dialog with Portuguese text when the system
 * language reports Portuguese. Otherwise the labels keep whatever text they already had. The mouse
 * handler does nothing.
 */
using UnityEngine;

public class Confirmtranslation : MonoBehaviour {
    
    public TextMesh buy;
    public TextMesh yes;
    public TextMesh no;
    public TextMesh brown;
    public TextMesh perma;
    public TextMesh perma2;
    public TextMesh onetime;
	// Use this for initialization
	void Start () {
        // The perma and perma2 labels are set here; the brown label gets only an opening
        // parenthesis.
        if (Application.systemLanguage.ToString () == "Portuguese") {
            buy.text = "COMPRAR:";
            yes.text = "SIM!";
            no.text = "NAO!";
            brown.text = "(UPGRADES MARRONS";
            perma2.text = "PERMANENTE";
            onetime.text = "UM USO";
            perma.text = "(SAO PERMANENTES!)";
	    } 
	}
	
	void OnMouseDown () {
        
	}

    
}
