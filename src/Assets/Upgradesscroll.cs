/*
 * Runs one tile of a horizontally scrolling upgrade shop, and the Unity tag of its GameObject
 * selects which item the tile stands for. Start gives the tile its localized texture and places a
 * setaverde marker over items whose PlayerPrefs flag is 1. It also picks textures for the dino,
 * lhama and rage tiles from the saved best score. Pressing and dragging slides mainupgradescroll
 * along x within two bounds; a short tap calls Buyupgradecheck, which copies the tag onto
 * confirmobj and moves the confirm panel into view. The public Buyupgrade then acts on
 * confirmobj's tag: it spends gold from PlayerPrefs, starts a Unibiller store purchase whose
 * completion handler credits gold, or hands control to TGMediation. All persistent state passes
 * through PlayerPrefs keys such as "gold", the per-item flags and "scoremaxsave".
 */
using UnityEngine;
using Unibill;


/// <summary>
/// Every field below belongs to one tile instance. Ownership and selection live in PlayerPrefs, so
/// every tile sees them.
/// </summary>
public class Upgradesscroll : MonoBehaviour
{
	/// <summary>
	/// Seconds of dragging added up by OnMouseDrag during the current press. OnMouseUp treats a
	/// press under 0.09 s as a tap and then resets this to 0.
	/// </summary>
	float buydragtimer;
	/// <summary>
	/// Copy of PlayerPrefs "gold", refreshed by Update every frame. Buyupgrade and onPurchased
	/// write new totals straight to PlayerPrefs, so this field catches up on the next frame.
	/// </summary>
	int gold;

	/// <summary>
	/// The strip that dragging moves. Markers are parented to it so they scroll together with the
	/// tiles.
	/// </summary>
	public GameObject mainupgradescroll;

	/// <summary>
	/// Marker prefab. Each copy is placed at a tile's x and y with z reduced by 1, so it sits just
	/// in front of that tile.
	/// </summary>
	public GameObject setaverde;

	Vector3 screenPoint;

	/// <summary>
	/// The sign of this panel's y works as a mode flag. Start puts it at negative y and
	/// Buyupgradecheck at positive y, and all three mouse handlers do nothing unless y is below 0,
	/// so tiles ignore input while the panel is up.
	/// </summary>
	public GameObject confirmpurchase;
	/// <summary>
	/// Gap between the strip's position and the pointer's world point, taken at press time. Adding
	/// it while dragging keeps the grabbed spot under the finger instead of snapping the strip's
	/// origin to the pointer.
	/// </summary>
	Vector3 offset;
	/// <summary>
	/// Supplies shopptbr, the Portuguese texture array indexed in Start.
	/// </summary>
	public Shoparrow Shoparrow;
	/// <summary>
	/// Only its x position is used, as a flag shared by the two health items. Buying healthx2 sets
	/// x to 1 and buying healthx3 sets it to -1. healthx2 requires x != -1 and healthx3 requires x
	/// != 1. The flag is not saved to PlayerPrefs.
	/// </summary>
	public GameObject healthfixer;

	/// <summary>
	/// Caption on the confirm panel, written by Buyupgradecheck.
	/// </summary>
	public TextMesh upgrade;

	/// <summary>
	/// Its AudioSource plays the money and error sounds. It is also passed to TGMediation for the
	/// Ressup item.
	/// </summary>
	public GameObject cameraz;
	/// <summary>
	/// Template that is cloned, at its own position and rotation, when the shopfb item is
	/// confirmed.
	/// </summary>
	public GameObject screenfb;

	/// <summary>
	/// Three tiles whose textures Start picks from the best score. Every instance assigns them
	/// again and gets the same result.
	/// </summary>
	public GameObject rageupgrade;
	public GameObject dinoupgrade;
	public GameObject lhamaupgrade;
	/// <summary>
	/// Cached PlayerPrefs "thorhammerbuy". It is 1 once Mjolnir has been paid for, and after that
	/// selecting it costs nothing.
	/// </summary>
	int hammerbuy;

	/// <summary>
	/// Start reads indices 0 to 2 for the dino tile and 3 to 7 for the hammer tile.
	/// </summary>
	public Texture2D[] dinotex;
	/// <summary>
	/// Start reads indices 0 to 2 for the lhama tile, 3 and 4 for the rage tile and 5 to 8 for the
	/// fast-rage tile.
	/// </summary>
	public Texture2D[] lhamatex;

	/// <summary>
	/// Set true on press. It turns false once the strip reaches a bound, and after that the rest of
	/// that drag only clamps until the next press.
	/// </summary>
	bool drag;
	/// <summary>
	/// True from Start and set false by a healthx2 purchase, so that branch succeeds at most once
	/// per instance lifetime.
	/// </summary>
	bool healthup;

	/// <summary>
	/// The two x bounds of the strip. mindis holds the larger value (-59.3) and maxdis the smaller
	/// (-446).
	/// </summary>
	float mindis;
	float maxdis;

	int thorhammercheck;
	int goldupgrade;
	int ragecheck;
	int pts24check;
	int fbcheck;
	int pts12check;
	int pts8check;
	int dinocheck;
	int fastragecheck;
	/// <summary>
	/// Best score read in Start. The rage tile texture changes at 250000.
	/// </summary>
	float ragepointcheck;
	int adscheck;
	int dinobuy;
	int lhamabuy;

	/// <summary>
	/// Carries the tapped tile's tag from Buyupgradecheck to Buyupgrade. The tag is copied from an
	/// existing object, so it is always a tag Unity has defined.
	/// </summary>
	public GameObject confirmobj;


	int dinounlock;
	int lhamacheck;
	int lhamaunlock;
	int goldchecked;
	int resscheck;

	public AudioClip moneysound;
	public AudioClip errorsound;

	bool heimdallreset;

	/// <summary>
	/// Both hold the best score read in Start. Buyupgrade checks dino against 100000 and lhama
	/// against 200000 using these Start-time values. lhamafloat is only read while lhama is
	/// unbought, which is the only case where Buyupgrade checks it.
	/// </summary>
	float dinofloat;
	float lhamafloat;

	/// <summary>
	/// Order matters here. The panel must be placed at negative y before any input arrives, and the
	/// flags must be read before the texture and marker choices that depend on them.
	/// </summary>
	private void Start ()
	{
		// Only a tile tagged "gold2d" subscribes and initialises billing, so the store callbacks
		// are handled by that tile alone. The handlers are attached before Initialise, so any
		// event it raises reaches them.
		if (this.gameObject.tag == "gold2d")
		{
			Unibiller.onBillerReady += onBillerReady;
			Unibiller.onTransactionsRestored += onTransactionsRestored;
			
			Unibiller.onPurchaseComplete += onPurchased;
			Unibiller.Initialise ();
		}

		// Parks the confirm panel at negative y, which turns on the mouse handlers.
		confirmpurchase.transform.position = new Vector3 (-178.0668f, -172.4818f, -6.569173f);
		mindis = -59.3f;
		maxdis = -446f;
	
		// Compares the enum name of the device language. For Portuguese, tiles with one of these
		// tags swap to their shopptbr texture, and any other tag keeps the texture set on the
		// object.
		if (Application.systemLanguage.ToString () == "Portuguese") {
			if (gameObject.tag == "healthx2")
				gameObject.renderer.material.mainTexture = Shoparrow.shopptbr [0];
			if (gameObject.tag == "healthx3")
				gameObject.renderer.material.mainTexture = Shoparrow.shopptbr [1];
			if (gameObject.tag == "thorup")
				gameObject.renderer.material.mainTexture = Shoparrow.shopptbr [13];
			if (gameObject.tag == "freyrup")
				gameObject.renderer.material.mainTexture = Shoparrow.shopptbr [2];
			if (gameObject.tag == "odinup")
				gameObject.renderer.material.mainTexture = Shoparrow.shopptbr [3];
			if (gameObject.tag == "heimdallup")
				gameObject.renderer.material.mainTexture = Shoparrow.shopptbr [4];
			if (gameObject.tag == "shopfb")
				gameObject.renderer.material.mainTexture = Shoparrow.shopptbr [14];
			if (gameObject.tag == "lokiup")
				gameObject.renderer.material.mainTexture = Shoparrow.shopptbr [5];
			if (gameObject.tag == "Ressup")
				gameObject.renderer.material.mainTexture = Shoparrow.shopptbr [6];
			if (gameObject.tag == "pts8up")
				gameObject.renderer.material.mainTexture = Shoparrow.shopptbr [7];
			if (gameObject.tag == "pts12up")
				gameObject.renderer.material.mainTexture = Shoparrow.shopptbr [8];
			if (gameObject.tag == "GoldUp")
				gameObject.renderer.material.mainTexture = Shoparrow.shopptbr [9];
			if (gameObject.tag == "shopremoveads")
				gameObject.renderer.material.mainTexture = Shoparrow.shopptbr [15];
		}

		// Flags saved as 1 when owned. GetInt returns 0 for a missing key, so an item never bought
		// reads as 0.
		dinobuy = PlayerPrefs.GetInt ("dinobuy");
		lhamabuy = PlayerPrefs.GetInt ("lhamabuy");
		hammerbuy = PlayerPrefs.GetInt ("thorhammerbuy");
		pts8check = PlayerPrefs.GetInt ("pts8up");
		adscheck = PlayerPrefs.GetInt ("removeads");
		fastragecheck = PlayerPrefs.GetInt ("fastrage");

		// The same pattern repeats below: when the saved flag is 1 and this tile's tag names that
		// item, a marker is dropped in front of the tile and parented to the strip.
		if (pts8check == 1 && gameObject.tag == "pts8up") {
			GameObject setaverdenew = (GameObject)Instantiate (setaverde, new Vector3 (gameObject.transform.position.x, 
			                                                                           gameObject.transform.position.y, 
			                                                                           gameObject.transform.position.z - 1), gameObject.transform.rotation);
			setaverdenew.transform.parent = mainupgradescroll.transform;
		}

		if (fastragecheck == 1 && gameObject.tag == "shopfastrageup") {
			GameObject setaverdenew = (GameObject)Instantiate (setaverde, new Vector3 (gameObject.transform.position.x, 
			                                                                           gameObject.transform.position.y, 
			                                                                           gameObject.transform.position.z - 1), gameObject.transform.rotation);
			setaverdenew.transform.parent = mainupgradescroll.transform;
		}


		fbcheck = PlayerPrefs.GetInt ("facebookfree");
		if (fbcheck == 1 && gameObject.tag == "shopfb") {
			GameObject setaverdenew = (GameObject)Instantiate (setaverde, new Vector3 (gameObject.transform.position.x, 
			                                                                           gameObject.transform.position.y, 
			                                                                           gameObject.transform.position.z - 1), gameObject.transform.rotation);
			setaverdenew.transform.parent = mainupgradescroll.transform;
		}

		if (adscheck == 1 && gameObject.tag == "shopremoveads") {
			GameObject setaverdenew = (GameObject)Instantiate (setaverde, new Vector3 (gameObject.transform.position.x, 
			                                                                           gameObject.transform.position.y, 
			                                                                           gameObject.transform.position.z - 1), gameObject.transform.rotation);
			setaverdenew.transform.parent = mainupgradescroll.transform;
		}
		
		pts12check = PlayerPrefs.GetInt ("pts12up");
		if (pts12check == 1 && gameObject.tag == "pts12up") {
			GameObject setaverdenew = (GameObject)Instantiate (setaverde, new Vector3 (gameObject.transform.position.x, 
			                                                                           gameObject.transform.position.y, 
			                                                                           gameObject.transform.position.z - 1), gameObject.transform.rotation);
			setaverdenew.transform.parent = mainupgradescroll.transform;
		}
		
		pts24check = PlayerPrefs.GetInt ("pts24up");
		if (pts24check == 1 && gameObject.tag == "pts24up") {
			GameObject setaverdenew = (GameObject)Instantiate (setaverde, new Vector3 (gameObject.transform.position.x, 
			                                                                           gameObject.transform.position.y, 
			                                                                           gameObject.transform.position.z - 1), gameObject.transform.rotation);
			setaverdenew.transform.parent = mainupgradescroll.transform;
		}
		
		goldchecked = PlayerPrefs.GetInt ("goldint");
		// String == is case-sensitive, so this block matches only a tag spelled exactly "GoldUP".
		// The "GoldUp" tile is handled at the later goldint check.
		if (goldchecked == 1 && gameObject.tag == "GoldUP") {
			GameObject setaverdenew = (GameObject)Instantiate (setaverde, new Vector3 (gameObject.transform.position.x, 
			                                                                           gameObject.transform.position.y, 
			                                                                           gameObject.transform.position.z - 1), gameObject.transform.rotation);
			setaverdenew.transform.parent = mainupgradescroll.transform;
		}

		dinocheck = PlayerPrefs.GetInt ("dinoup");
		
		if (dinocheck == 1 && gameObject.tag == "Dinoup") {
			GameObject setaverdenew = (GameObject)Instantiate (setaverde, new Vector3 (gameObject.transform.position.x, 
			                                                                           gameObject.transform.position.y, 
			                                                                           gameObject.transform.position.z - 1), gameObject.transform.rotation);
			setaverdenew.transform.parent = mainupgradescroll.transform;
		}

		thorhammercheck = PlayerPrefs.GetInt ("thorhammerup");
		
		if (thorhammercheck == 1 && gameObject.tag == "thorhammerup") {
			GameObject setaverdenew = (GameObject)Instantiate (setaverde, new Vector3 (gameObject.transform.position.x, 
			                                                                           gameObject.transform.position.y, 
			                                                                           gameObject.transform.position.z - 1), gameObject.transform.rotation);
			setaverdenew.transform.parent = mainupgradescroll.transform;
		}

		resscheck = PlayerPrefs.GetInt ("ressup");
		
		if (resscheck == 1 && gameObject.tag == "Ressup") {
			GameObject setaverdenew = (GameObject)Instantiate (setaverde, new Vector3 (gameObject.transform.position.x, 
			                                                                           gameObject.transform.position.y, 
			                                                                           gameObject.transform.position.z - 1), gameObject.transform.rotation);
			setaverdenew.transform.parent = mainupgradescroll.transform;
		}

		lhamacheck = PlayerPrefs.GetInt ("lhamaup");
		
		if (lhamacheck == 1 && gameObject.tag == "lhamaup") {
			GameObject setaverdenew = (GameObject)Instantiate (setaverde, new Vector3 (gameObject.transform.position.x, 
			                                                                           gameObject.transform.position.y, 
			                                                                           gameObject.transform.position.z - 1), gameObject.transform.rotation);

			setaverdenew.transform.parent = mainupgradescroll.transform;
		}
		
		ragecheck = PlayerPrefs.GetInt ("rageup");
		
		if (ragecheck == 1 && gameObject.tag == "Rageup") {
			GameObject setaverdenew = (GameObject)Instantiate (setaverde, new Vector3 (gameObject.transform.position.x, 
			                                                                           gameObject.transform.position.y, 
			                                                                           gameObject.transform.position.z - 1), gameObject.transform.rotation);
			setaverdenew.transform.parent = mainupgradescroll.transform;
		}

		goldchecked = PlayerPrefs.GetInt ("goldint");
		
		// When goldint is not 1, 0 is written back, so a missing key gets stored explicitly as 0.
		if (goldchecked == 1) {
			if (gameObject.tag == "GoldUp") {
				GameObject setaverdenew = (GameObject)Instantiate (setaverde, new Vector3 (gameObject.transform.position.x, 
				                                                                           gameObject.transform.position.y, 
				                                                                           gameObject.transform.position.z - 1), gameObject.transform.rotation);
				setaverdenew.transform.parent = mainupgradescroll.transform;
			}
		} else {
			PlayerPrefs.SetInt ("goldint", 0);
		}

		// Best score. The thresholds below compare against it: 100000 for dino, 200000 for lhama,
		// 250000 for rage and 500000 for hammer and fast-rage.
		dinofloat = PlayerPrefs.GetFloat ("scoremaxsave");

		// Unbought hammer: a score of at least 500000 shows dinotex 4 (5 in Portuguese), and a
		// lower score shows 6 (7). Bought: dinotex 3 in any language. The inner tag check always
		// holds there.
		if (gameObject.tag == "thorhammerup") {
			if (hammerbuy != 1) {
				if (dinofloat >= 500000f) {
					if (Application.systemLanguage.ToString () == "Portuguese")
						gameObject.renderer.material.mainTexture = dinotex [5];
					else
						gameObject.renderer.material.mainTexture = dinotex [4];
				} else {
					if (Application.systemLanguage.ToString () == "Portuguese")
						gameObject.renderer.material.mainTexture = dinotex [7];
					else
						gameObject.renderer.material.mainTexture = dinotex [6];
				}
			} else if (gameObject.tag == "thorhammerup")
				gameObject.renderer.material.mainTexture = dinotex [3];

		}

		// Example: unbought with a score of 150000 shows dinotex 1 in any language. With a score
		// of 90000 it shows dinotex 0, or shopptbr 10 in Portuguese. Once dinobuy is 1, it shows
		// dinotex 2.
		if (dinobuy != 1) {
			if (dinofloat >= 100000f) {
				dinoupgrade.renderer.material.mainTexture = dinotex [1];
			} else {
				if (Application.systemLanguage.ToString () == "Portuguese")
					dinoupgrade.renderer.material.mainTexture = Shoparrow.shopptbr [10];
				else
					dinoupgrade.renderer.material.mainTexture = dinotex [0];
			}
		} else {
			dinoupgrade.renderer.material.mainTexture = dinotex [2];
		}

		
		// Uses a strict greater-than, unlike the hammer's >=. At a score of exactly 500000 the
		// hammer shows dinotex 4, while this tile takes the lower branch and shows lhamatex 5 (7
		// in Portuguese).
		if (dinofloat > 500000f) {
			if (gameObject.tag == "shopfastrageup") {
				if (Application.systemLanguage.ToString () == "Portuguese")
					gameObject.renderer.material.mainTexture = lhamatex [8];
				else
					gameObject.renderer.material.mainTexture = lhamatex [6];
			}	
		} else if (gameObject.tag == "shopfastrageup") {
			if (Application.systemLanguage.ToString () == "Portuguese")
				gameObject.renderer.material.mainTexture = lhamatex [7];
			else
				gameObject.renderer.material.mainTexture = lhamatex [5];
		}

		// Same scheme as the dino tile, with 200000 as the threshold and lhamatex 0, 1 and 2.
		if (lhamabuy != 1) {
			lhamafloat = PlayerPrefs.GetFloat ("scoremaxsave");
			if (lhamafloat >= 200000f) {
				lhamaupgrade.renderer.material.mainTexture = lhamatex [1];
			} else {
				if (Application.systemLanguage.ToString () == "Portuguese")
					lhamaupgrade.renderer.material.mainTexture = Shoparrow.shopptbr [11];
				else
					lhamaupgrade.renderer.material.mainTexture = lhamatex [0];
			}
		} else {
			lhamaupgrade.renderer.material.mainTexture = lhamatex [2];
		}

		ragepointcheck = PlayerPrefs.GetFloat ("scoremaxsave");
		
		// Picks the texture from the score alone; the rageup flag plays no part here.
		if (ragepointcheck >= 250000f) {
			rageupgrade.renderer.material.mainTexture = lhamatex [4];
		} else {
			if (Application.systemLanguage.ToString () == "Portuguese")
				rageupgrade.renderer.material.mainTexture = Shoparrow.shopptbr [12];
			else
				rageupgrade.renderer.material.mainTexture = lhamatex [3];
		}
		// Resets the per-press state, so the first tap starts from a zero timer and health
		// purchases are allowed.
		buydragtimer = 0;
		healthup = true;

		drag = false;
		
	}

	/// <summary>
	/// Log-only billing callbacks.
	/// </summary>
	void onBillerReady (UnibillState state)
	{
		Debug.Log ("onBillerReady:" + state);
	}
	
	void onTransactionsRestored (bool success)
	{
		Debug.Log ("Transactions restored.");
	}
	
	/// <summary>
	/// Runs on the "gold2d" tile when Unibiller reports a completed purchase. It credits gold on
	/// top of the last copy Update read and compares the item id with each known id in turn. The
	/// amounts credited match the captions in Buyupgradecheck: 500, 5000, 80000 and 1000000.
	/// </summary>
	void onPurchased (PurchasableItem item)
	{
		
		if (item.Id.ToString () == "com.velberia.alerush.500gold") {
			goldupgrade = gold;
			cameraz.audio.PlayOneShot (moneysound);
			PlayerPrefs.SetInt ("gold", goldupgrade + 500);
		}
		
		if (item.Id.ToString () == "com.velberia.alerush.5000gold") {
			goldupgrade = gold;
			cameraz.audio.PlayOneShot (moneysound);
			PlayerPrefs.SetInt ("gold", goldupgrade + 5000);
		}
		
		if (item.Id.ToString () == "com.velberia.alerush.40000gold") {
			goldupgrade = gold;
			cameraz.audio.PlayOneShot (moneysound);
			PlayerPrefs.SetInt ("gold", goldupgrade + 80000);
		}
		
		if (item.Id.ToString () == "com.velberia.alerush.100000gold") {
			goldupgrade = gold;
			cameraz.audio.PlayOneShot (moneysound);
			PlayerPrefs.SetInt ("gold", goldupgrade + 1000000);
		}
		
		// Sets removeads to 1 and marks the remove-ads tile. FindGameObjectWithTag returns null
		// when no active object has the tag, so that tile must be active. TGMediation is then told
		// to hide its banner.
		if (item.Id.ToString () == "com.velberia.alerush.removeads") {
			PlayerPrefs.SetInt ("removeads", 1);
			GameObject mainadsbutton = GameObject.FindGameObjectWithTag ("shopremoveads");
			GameObject setaverdenew = (GameObject)Instantiate (setaverde, new Vector3 (mainadsbutton.transform.position.x, 
			                                                                           mainadsbutton.transform.position.y, 
			                                                                           mainadsbutton.transform.position.z - 1), mainadsbutton.transform.rotation);
			setaverdenew.transform.parent = mainupgradescroll.transform;
			TGMediation.HideBanner ();
		}
	}
	
	/// <summary>
	/// Only logs the item id.
	/// </summary>
	void onCancelled (PurchasableItem item)
	{
		
		Debug.Log ("Purchase cancelled: " + item.Id);
	}
	
	void onFailed (PurchasableItem item)
	{
		
		Debug.Log ("Purchase failed: " + item.Id);
	}

	/// <summary>
	/// Detaches the handlers added in Start. Removing a handler that was never added has no effect,
	/// so tiles other than "gold2d" run this without change.
	/// </summary>
	void OnDestroy ()
	{
		Unibiller.onBillerReady -= onBillerReady;
		Unibiller.onTransactionsRestored -= onTransactionsRestored;
		Unibiller.onPurchaseComplete -= onPurchased;
	}

	/// <summary>
	/// Unity calls this on a press over the tile's collider. The strip's screen depth is saved so
	/// that ScreenToWorldPoint maps the pointer onto the strip's plane.
	/// </summary>
	void OnMouseDown ()
	{
		if (confirmpurchase.transform.position.y < 0) {
			drag = true;
			screenPoint = Camera.main.WorldToScreenPoint (mainupgradescroll.transform.position);
			// The y passed in is the tile's world y, not the pointer's. The same y is used while
			// dragging, so the y part of offset cancels and only pointer x moves the strip.
			offset = mainupgradescroll.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, transform.position.y, screenPoint.z));
		}
	}

	/// <summary>
	/// A release counts as a tap only when the press lasted under 0.09 s of drag time. A tile
	/// tagged "OAlienoriginal" never opens the confirm panel.
	/// </summary>
	void OnMouseUp ()
	{
		if (confirmpurchase.transform.position.y < 0) {
			if (buydragtimer < 0.09f && gameObject.tag != "OAlienoriginal") {
				Buyupgradecheck ();
			}
			buydragtimer = 0;
		}
	}

	/// <summary>
	/// Follows the pointer while the strip is between the bounds. The first frame it is outside
	/// them, drag turns off and the strip is clamped. Example: a move that leaves x at -40 is set
	/// back to -59.3, and further moves do nothing until the next press.
	/// </summary>
	void OnMouseDrag ()
	{
		if (confirmpurchase.transform.position.y < 0) {
			// Time.deltaTime is added only on frames with movement, so a long press held still can
			// still count as a tap.
			buydragtimer = buydragtimer + Time.deltaTime;

			if (mainupgradescroll.transform.position.x <= mindis && mainupgradescroll.transform.position.x >= maxdis 
				&& drag == true) {
				
				Vector3 curScreenPoint = new Vector3 (Input.mousePosition.x, transform.position.y, screenPoint.z);
				
				Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
				mainupgradescroll.transform.position = curPosition;
			} else {
				drag = false;
				if (mainupgradescroll.transform.position.x > mindis) {
					mainupgradescroll.transform.position = new Vector3 (mindis, mainupgradescroll.transform.position.y, mainupgradescroll.transform.position.z);
				}
				if (mainupgradescroll.transform.position.x < maxdis) {
					mainupgradescroll.transform.position = new Vector3 (maxdis, mainupgradescroll.transform.position.y, mainupgradescroll.transform.position.z);
				}
			}
		}
	}
	
	/// <summary>
	/// Stores the tapped item and shows the confirm panel. Moving the panel to positive y also
	/// turns off every tile's mouse handlers that test it.
	/// </summary>
	void Buyupgradecheck ()
	{

		confirmobj.tag = gameObject.tag;	
		confirmpurchase.transform.position = new Vector3 (-178.0668f, 172.4818f, -6.569173f);

		// Captions by language. A tag not listed leaves the previous caption on the panel.
		if (Application.systemLanguage.ToString () == "Portuguese") {
			if (confirmobj.tag == "freyrup") {
				upgrade.text = "FREYR";
			}
			if (confirmobj.tag == "healthx2") {
				upgrade.text = "VIDA x2";
			}
			if (confirmobj.tag == "shopfb") {
				upgrade.text = "MOEDAS DO FACE";
			}
			if (confirmobj.tag == "thorup") {
				upgrade.text = "THOR";
			}
			if (confirmobj.tag == "odinup") {
				upgrade.text = "ODIN";
			}
			if (confirmobj.tag == "heimdallup") {
				upgrade.text = "HEIMDALL";
			}
			if (confirmobj.tag == "lokiup") {
				upgrade.text = "LOKI";
			}
			if (confirmobj.tag == "healthx3") {
				upgrade.text = "VIDA x3";
			}
			if (confirmobj.tag == "Ressup") {
				upgrade.text = "Duas Vidas";
			}
			if (confirmobj.tag == "pts12up") {
				upgrade.text = "x12 UPGRADE";
			}
			if (confirmobj.tag == "Rageup") {
				upgrade.text = "RAGE UPGRADE";
			}
			if (confirmobj.tag == "pts8up") {
				upgrade.text = "x8 UPGRADE";
			}
			if (confirmobj.tag == "Dinoup") {
				upgrade.text = "FENRIR";
			}
			if (confirmobj.tag == "lhamaup") {
				upgrade.text = "ROBOT HORSE";
			}
			if (confirmobj.tag == "GoldUp") {
				upgrade.text = "MOEDAS x2";
			}
			if (confirmobj.tag == "gold2d") {
				upgrade.text = "500 MOEDAS";
			}
			if (confirmobj.tag == "gold12d") {
				upgrade.text = "5000 MOEDAS";
			}
			if (confirmobj.tag == "gold49d") {
				upgrade.text = "80000 MOEDAS";
			}
			if (confirmobj.tag == "gold99d") {
				upgrade.text = "1000000 MOEDAS";
			}
			if (confirmobj.tag == "shopremoveads") {
				upgrade.text = "REMOVER ANUNCIO";
			}
			if (confirmobj.tag == "pts24up") {
				upgrade.text = "x24 UPGRADE";
			}
			if (confirmobj.tag == "thorhammerup") {
				upgrade.text = "MJOLNIR";
			}
			if (confirmobj.tag == "shopfastrageup") {
				upgrade.text = "CARGA x2";
			}
			if (confirmobj.tag == "shopalebarrel") {
				upgrade.text = "???";
			}
		} else {
			if (confirmobj.tag == "freyrup") {
				upgrade.text = "FREYR";
			}
			if (confirmobj.tag == "healthx2") {
				upgrade.text = "HEALTH x2";
			}
			if (confirmobj.tag == "shopfb") {
				upgrade.text = "FACEBOOK GOLD";
			}
			if (confirmobj.tag == "thorup") {
				upgrade.text = "THOR";
			}
			if (confirmobj.tag == "odinup") {
				upgrade.text = "ODIN";
			}
			if (confirmobj.tag == "heimdallup") {
				upgrade.text = "HEIMDALL";
			}
			if (confirmobj.tag == "lokiup") {
				upgrade.text = "LOKI";
			}
			if (confirmobj.tag == "healthx3") {
				upgrade.text = "HEALTH x3";
			}
			if (confirmobj.tag == "Ressup") {
				upgrade.text = "Two Lives";
			}
			if (confirmobj.tag == "pts12up") {
				upgrade.text = "x12 UPGRADE";
			}
			if (confirmobj.tag == "Rageup") {
				upgrade.text = "RAGE UPGRADE";
			}
			if (confirmobj.tag == "pts8up") {
				upgrade.text = "x8 UPGRADE";
			}
			if (confirmobj.tag == "Dinoup") {
				upgrade.text = "FENRIR";
			}
			if (confirmobj.tag == "lhamaup") {
				upgrade.text = "ROBOT HORSE";
			}
			if (confirmobj.tag == "GoldUp") {
				upgrade.text = "GOLD UPGRADE";
			}
			if (confirmobj.tag == "gold2d") {
				upgrade.text = "500 GOLD";
			}
			if (confirmobj.tag == "gold12d") {
				upgrade.text = "5000 GOLD";
			}
			if (confirmobj.tag == "gold49d") {
				upgrade.text = "80000 GOLD";
			}
			if (confirmobj.tag == "gold99d") {
				upgrade.text = "1000000 GOLD";
			}
			if (confirmobj.tag == "shopremoveads") {
				upgrade.text = "REMOVE ADS";
			}
			if (confirmobj.tag == "pts24up") {
				upgrade.text = "x24 UPGRADE";
			}
			if (confirmobj.tag == "thorhammerup") {
				upgrade.text = "MJOLNIR";
			}
			if (confirmobj.tag == "shopfastrageup") {
				upgrade.text = "x2 CHARGE";
			}
			if (confirmobj.tag == "shopalebarrel") {
				upgrade.text = "???";
			}
		}
	}
	
	/// <summary>
	/// Acts on the item recorded in confirmobj's tag. Each tag has its own if, and at most one
	/// matches. Gold items follow one pattern: check the gold copy against the price, play a sound,
	/// write gold minus price, set the item's flag, then mark the tile found by tag. Example:
	/// freyrup with 12 gold saves 7 and sets freyrbonus to 1, while 4 gold only plays the error
	/// sound. Store items and Ressup return right away, and their results arrive through callbacks.
	/// </summary>
	public void Buyupgrade ()
	{
		// Costs 30 and needs healthup true and healthfixer x other than -1. On success maxhealth
		// becomes 200 and healthfixer x is set to 1.
		if (confirmobj.tag == "healthx2") {
			goldupgrade = gold;
			if (goldupgrade >= 30 && healthup == true) {
				if (healthfixer.transform.position.x != -1f) {
					cameraz.audio.PlayOneShot (moneysound);			
					PlayerPrefs.SetInt ("gold", goldupgrade - 30);
					PlayerPrefs.SetInt ("maxhealth", 200);
					GameObject confirmobj1 = GameObject.FindGameObjectWithTag (confirmobj.tag);
					GameObject setaverdenew = (GameObject)Instantiate (setaverde, new Vector3 (confirmobj1.transform.position.x, 
					                                                                           confirmobj1.transform.position.y, 
					                                                                           confirmobj1.transform.position.z - 1), confirmobj1.transform.rotation);
					setaverdenew.transform.parent = mainupgradescroll.transform;
					healthfixer.transform.position = new Vector3 (1f, -692f, -845f);
					healthup = false;
				} else {
					cameraz.audio.PlayOneShot (errorsound);
				}
			} else {
				cameraz.audio.PlayOneShot (errorsound);
			}
		}

		// Store items only start a Unibiller purchase here. Gold is credited later in onPurchased
		// on the "gold2d" tile.
		if (confirmobj.tag == "gold2d") {
			
			Unibiller.initiatePurchase ("com.velberia.alerush.500gold");
		}
		
		if (confirmobj.tag == "gold12d") {
			
			Unibiller.initiatePurchase ("com.velberia.alerush.5000gold");
		}
		
		if (confirmobj.tag == "gold49d") {
			
			Unibiller.initiatePurchase ("com.velberia.alerush.40000gold");
		}
		
		if (confirmobj.tag == "gold99d") {
			
			Unibiller.initiatePurchase ("com.velberia.alerush.100000gold");
		}
		
		if (confirmobj.tag == "shopremoveads") {

			Unibiller.initiatePurchase ("com.velberia.alerush.removeads");

		}
		
		// Clones screenfb. No flag or gold is written in this branch.
		if (confirmobj.tag == "shopfb") {

			GameObject screenfbnew = (GameObject)Instantiate (screenfb, screenfb.transform.position, screenfb.transform.rotation);

		}
		
		if (confirmobj.tag == "freyrup") {
			goldupgrade = gold;
			if (goldupgrade >= 5) {
				cameraz.audio.PlayOneShot (moneysound);
				PlayerPrefs.SetInt ("gold", goldupgrade - 5);
				PlayerPrefs.SetInt ("freyrbonus", 1);
				GameObject confirmobj1 = GameObject.FindGameObjectWithTag (confirmobj.tag);
				GameObject setaverdenew = (GameObject)Instantiate (setaverde, new Vector3 (confirmobj1.transform.position.x, 
				                                                                           confirmobj1.transform.position.y, 
				                                                                           confirmobj1.transform.position.z - 1), confirmobj1.transform.rotation);
				setaverdenew.transform.parent = mainupgradescroll.transform;
			} else {
				cameraz.audio.PlayOneShot (errorsound);
			}
		}
		
		if (confirmobj.tag == "thorup") {
			goldupgrade = gold;
			if (goldupgrade >= 10) {
				cameraz.audio.PlayOneShot (moneysound);
				PlayerPrefs.SetInt ("gold", goldupgrade - 10);
				PlayerPrefs.SetInt ("thorbonus", 1);
				GameObject confirmobj1 = GameObject.FindGameObjectWithTag (confirmobj.tag);
				GameObject setaverdenew = (GameObject)Instantiate (setaverde, new Vector3 (confirmobj1.transform.position.x, 
				                                                                           confirmobj1.transform.position.y, 
				                                                                           confirmobj1.transform.position.z - 1), confirmobj1.transform.rotation);
				setaverdenew.transform.parent = mainupgradescroll.transform;
			} else {
				cameraz.audio.PlayOneShot (errorsound);
			}
		}
		
		if (confirmobj.tag == "odinup") {
			goldupgrade = gold;
			if (goldupgrade >= 15) {
				cameraz.audio.PlayOneShot (moneysound);
				PlayerPrefs.SetInt ("gold", goldupgrade - 15);
				PlayerPrefs.SetInt ("odinbonus", 1);
				GameObject confirmobj1 = GameObject.FindGameObjectWithTag (confirmobj.tag);
				GameObject setaverdenew = (GameObject)Instantiate (setaverde, new Vector3 (confirmobj1.transform.position.x, 
				                                                                           confirmobj1.transform.position.y, 
				                                                                           confirmobj1.transform.position.z - 1), confirmobj1.transform.rotation);
				setaverdenew.transform.parent = mainupgradescroll.transform;
			} else {
				cameraz.audio.PlayOneShot (errorsound);
			}
		}
		
		if (confirmobj.tag == "heimdallup") {
			goldupgrade = gold;
			if (goldupgrade >= 10) {
				cameraz.audio.PlayOneShot (moneysound);
				PlayerPrefs.SetInt ("gold", goldupgrade - 10);
				PlayerPrefs.SetInt ("heimdallbonus", 1);
				GameObject confirmobj1 = GameObject.FindGameObjectWithTag (confirmobj.tag);
				GameObject setaverdenew = (GameObject)Instantiate (setaverde, new Vector3 (confirmobj1.transform.position.x, 
				                                                                           confirmobj1.transform.position.y, 
				                                                                           confirmobj1.transform.position.z - 1), confirmobj1.transform.rotation);
				setaverdenew.transform.parent = mainupgradescroll.transform;
			}
			else {
				cameraz.audio.PlayOneShot (errorsound);
			}
		}
		
		// This item only ever plays the error sound.
		if (confirmobj.tag == "shopalebarrel") {
			cameraz.audio.PlayOneShot (errorsound);
		} 

		if (confirmobj.tag == "lokiup") {
			goldupgrade = gold;
			if (goldupgrade >= 5) {
				cameraz.audio.PlayOneShot (moneysound);
				PlayerPrefs.SetInt ("gold", goldupgrade - 5);
				PlayerPrefs.SetInt ("lokibonus", 1);
				GameObject confirmobj1 = GameObject.FindGameObjectWithTag (confirmobj.tag);
				GameObject setaverdenew = (GameObject)Instantiate (setaverde, new Vector3 (confirmobj1.transform.position.x, 
				                                                                           confirmobj1.transform.position.y, 
				                                                                           confirmobj1.transform.position.z - 1), confirmobj1.transform.rotation);
				setaverdenew.transform.parent = mainupgradescroll.transform;
			} else {
				cameraz.audio.PlayOneShot (errorsound);
			}
		}
		
		// Costs 55 and needs healthfixer x other than 1. On success maxhealth becomes 300 and
		// healthfixer x is set to -1.
		if (confirmobj.tag == "healthx3") {
			goldupgrade = gold;
			if (goldupgrade >= 55) {
				if (healthfixer.transform.position.x != 1) {
					cameraz.audio.PlayOneShot (moneysound);					
					PlayerPrefs.SetInt ("gold", goldupgrade - 55);
					PlayerPrefs.SetInt ("maxhealth", 300);
					GameObject confirmobj1 = GameObject.FindGameObjectWithTag (confirmobj.tag);
					GameObject setaverdenew = (GameObject)Instantiate (setaverde, new Vector3 (confirmobj1.transform.position.x, 
					                                                                           confirmobj1.transform.position.y, 
					                                                                           confirmobj1.transform.position.z - 1), confirmobj1.transform.rotation);
					healthfixer.transform.position = new Vector3 (-1f, -692f, -845f);
					setaverdenew.transform.parent = mainupgradescroll.transform;
				} else {
					cameraz.audio.PlayOneShot (errorsound);
				}
			} else {
				cameraz.audio.PlayOneShot (errorsound);
			}
		}
		
		// Passes the audio source, the marker prefab, the strip, the sound and confirmobj to
		// TGMediation's static fields before ShowRewarded, so they must be set in that order. No
		// gold is spent here.
		if (confirmobj.tag == "Ressup") {

			TGMediation.cameraz = cameraz;
			TGMediation.confirmobj = confirmobj;
			TGMediation.mainupgradescroll = mainupgradescroll;
			TGMediation.moneysound = moneysound;
			TGMediation.setaverde = setaverde;
			TGMediation.ShowRewarded();

		}
		
		if (confirmobj.tag == "pts12up") {
			goldupgrade = gold;
			if (goldupgrade >= 1000) {
				cameraz.audio.PlayOneShot (moneysound);
				PlayerPrefs.SetInt ("gold", goldupgrade - 1000);
				PlayerPrefs.SetInt ("pts12up", 1);
				GameObject confirmobj1 = GameObject.FindGameObjectWithTag (confirmobj.tag);
				GameObject setaverdenew = (GameObject)Instantiate (setaverde, new Vector3 (confirmobj1.transform.position.x, 
				                                                                           confirmobj1.transform.position.y, 
				                                                                           confirmobj1.transform.position.z - 1), confirmobj1.transform.rotation);
				setaverdenew.transform.parent = mainupgradescroll.transform;
			} else {
				cameraz.audio.PlayOneShot (errorsound);
			}
		}

		// Needs 25000 gold and pts12up already saved as 1. The flag is read fresh here rather than
		// taken from Start's copy.
		if (confirmobj.tag == "pts24up") {
			goldupgrade = gold;
			pts12check = PlayerPrefs.GetInt ("pts12up");
			if (goldupgrade >= 25000 && pts12check == 1) {
				cameraz.audio.PlayOneShot (moneysound);
				PlayerPrefs.SetInt ("gold", goldupgrade - 25000);
				PlayerPrefs.SetInt ("pts24up", 1);
				GameObject confirmobj1 = GameObject.FindGameObjectWithTag (confirmobj.tag);
				GameObject setaverdenew = (GameObject)Instantiate (setaverde, new Vector3 (confirmobj1.transform.position.x, 
				                                                                           confirmobj1.transform.position.y, 
				                                                                           confirmobj1.transform.position.z - 1), confirmobj1.transform.rotation);
				setaverdenew.transform.parent = mainupgradescroll.transform;
			} else {
				cameraz.audio.PlayOneShot (errorsound);
			}
		}

		// Hammer, dino and lhama are exclusive picks. Selecting one sets its "up" flag to 1 and
		// the other two to 0, while the "buy" flag records that it has been paid for.
		if (confirmobj.tag == "thorhammerup") {
			goldupgrade = gold;
			// Read before the purchase, so a first purchase in this call does not also run the
			// reselect block below. That block only runs on later taps.
			hammerbuy = PlayerPrefs.GetInt ("thorhammerbuy");
			if (hammerbuy != 1) {
				if (goldupgrade >= 8000) {
					cameraz.audio.PlayOneShot (moneysound);
					PlayerPrefs.SetInt ("gold", goldupgrade - 8000);
					PlayerPrefs.SetInt ("thorhammerup", 1);
					PlayerPrefs.SetInt ("thorhammerbuy", 1);
					PlayerPrefs.SetInt ("lhamaup", 0);
					PlayerPrefs.SetInt ("dinoup", 0);
					GameObject confirmobj1 = GameObject.FindGameObjectWithTag (confirmobj.tag);
					GameObject setaverdenew = (GameObject)Instantiate (setaverde, new Vector3 (confirmobj1.transform.position.x, 
					                                                                           confirmobj1.transform.position.y, 
					                                                                           confirmobj1.transform.position.z - 1), confirmobj1.transform.rotation);
					setaverdenew.transform.parent = mainupgradescroll.transform;

				} else {
					cameraz.audio.PlayOneShot (errorsound);
				}
			}
			// Already bought: reselects it at no cost and marks the tile.
			if (hammerbuy == 1) {
				cameraz.audio.PlayOneShot (moneysound);
				PlayerPrefs.SetInt ("thorhammerup", 1);
				PlayerPrefs.SetInt ("dinoup", 0);
				PlayerPrefs.SetInt ("lhamaup", 0);
				GameObject mjoltr = GameObject.FindGameObjectWithTag ("thorhammerup");
				GameObject setaverdenew = (GameObject)Instantiate (setaverde, new Vector3 (mjoltr.transform.position.x, 
				                                                                           mjoltr.transform.position.y, 
				                                                                           mjoltr.transform.position.z - 1), mjoltr.transform.rotation);
				setaverdenew.transform.parent = mainupgradescroll.transform;
			}
		}
		
		if (confirmobj.tag == "Rageup") {
			goldupgrade = gold;
			if (goldupgrade >= 2200) {
				cameraz.audio.PlayOneShot (moneysound);
				PlayerPrefs.SetInt ("gold", goldupgrade - 2200);
				PlayerPrefs.SetInt ("rageup", 1);
				GameObject confirmobj1 = GameObject.FindGameObjectWithTag (confirmobj.tag);
				GameObject setaverdenew = (GameObject)Instantiate (setaverde, new Vector3 (confirmobj1.transform.position.x, 
				                                                                           confirmobj1.transform.position.y, 
				                                                                           confirmobj1.transform.position.z - 1), confirmobj1.transform.rotation);
				setaverdenew.transform.parent = mainupgradescroll.transform;
			} else {
				cameraz.audio.PlayOneShot (errorsound);
			}
		}

		if(confirmobj.tag == "pts8up"){
			goldupgrade = gold;
			if(goldupgrade >= 500){
				cameraz.audio.PlayOneShot (moneysound);
				PlayerPrefs.SetInt ("gold", goldupgrade - 500);
				PlayerPrefs.SetInt ("pts8up", 1);
				GameObject confirmobj1 = GameObject.FindGameObjectWithTag (confirmobj.tag);
				GameObject setaverdenew = (GameObject)Instantiate (setaverde, new Vector3 (confirmobj1.transform.position.x, 
				                                                                           confirmobj1.transform.position.y, 
				                                                                           confirmobj1.transform.position.z - 1), confirmobj1.transform.rotation);
				setaverdenew.transform.parent = mainupgradescroll.transform;
			} else {
				cameraz.audio.PlayOneShot (errorsound);
			}
		}

		if (confirmobj.tag == "shopfastrageup") {
			goldupgrade = gold;
			if (goldupgrade >= 20000) {
				cameraz.audio.PlayOneShot (moneysound);
				PlayerPrefs.SetInt ("gold", goldupgrade - 20000);
				PlayerPrefs.SetInt ("fastrage", 1);
				GameObject confirmobj1 = GameObject.FindGameObjectWithTag (confirmobj.tag);
				GameObject setaverdenew = (GameObject)Instantiate (setaverde, new Vector3 (confirmobj1.transform.position.x, 
				                                                                           confirmobj1.transform.position.y, 
				                                                                           confirmobj1.transform.position.z - 1), confirmobj1.transform.rotation);
				setaverdenew.transform.parent = mainupgradescroll.transform;
			} else {
				cameraz.audio.PlayOneShot (errorsound);
			}
		}
		
		if (confirmobj.tag == "GoldUp") {
			goldupgrade = gold;
			if (goldupgrade >= 7000) {
				cameraz.audio.PlayOneShot (moneysound);
				PlayerPrefs.SetInt ("gold", goldupgrade - 7000);
				PlayerPrefs.SetInt ("goldint", 1);
				GameObject confirmobj1 = GameObject.FindGameObjectWithTag (confirmobj.tag);
				GameObject setaverdenew = (GameObject)Instantiate (setaverde, new Vector3 (confirmobj1.transform.position.x, 
				                                                                           confirmobj1.transform.position.y, 
				                                                                           confirmobj1.transform.position.z - 1), confirmobj1.transform.rotation);
				setaverdenew.transform.parent = mainupgradescroll.transform;
			} else {
				cameraz.audio.PlayOneShot (errorsound);
			}
		}
		
		// A first purchase costs 250 and needs a best score of at least 100000 as read in Start.
		// Example: 300 gold with a score of 120000 saves 50 gold, dinobuy and dinoup as 1 and the
		// other two picks as 0.
		if (confirmobj.tag == "Dinoup") {
			goldupgrade = gold;
			dinobuy = PlayerPrefs.GetInt ("dinobuy");
			if (dinobuy != 1) {
				if (goldupgrade >= 250 && dinofloat >= 100000f) {
					cameraz.audio.PlayOneShot (moneysound);
					PlayerPrefs.SetInt ("gold", goldupgrade - 250);
					PlayerPrefs.SetInt ("dinoup", 1);
					PlayerPrefs.SetInt ("thorhammerup", 0);
					PlayerPrefs.SetInt ("dinobuy", 1);
					PlayerPrefs.SetInt ("lhamaup", 0);
					GameObject confirmobj1 = GameObject.FindGameObjectWithTag (confirmobj.tag);
					GameObject setaverdenew = (GameObject)Instantiate (setaverde, new Vector3 (confirmobj1.transform.position.x, 
					                                                                           confirmobj1.transform.position.y, 
					                                                                           confirmobj1.transform.position.z - 1), confirmobj1.transform.rotation);
					setaverdenew.transform.parent = mainupgradescroll.transform;
				} else {
					cameraz.audio.PlayOneShot (errorsound);
				}
			}
			if (dinobuy == 1) {
				cameraz.audio.PlayOneShot (moneysound);
				PlayerPrefs.SetInt ("dinoup", 1);
				PlayerPrefs.SetInt ("lhamaup", 0);
				PlayerPrefs.SetInt ("thorhammerup", 0);
				GameObject fenr = GameObject.FindGameObjectWithTag ("Dinoup");
				GameObject setaverdenew = (GameObject)Instantiate (setaverde, new Vector3 (fenr.transform.position.x, 
				                                                                           fenr.transform.position.y, 
				                                                                           fenr.transform.position.z - 1), fenr.transform.rotation);
				setaverdenew.transform.parent = mainupgradescroll.transform;
			}
		}
		
		
		// A first purchase costs 500 and needs a best score of at least 200000. Once bought, later
		// taps only switch the selection to lhama.
		if (confirmobj.tag == "lhamaup") {
			goldupgrade = gold;
			lhamabuy = PlayerPrefs.GetInt ("lhamabuy");
			if (lhamabuy != 1) {
				if (goldupgrade >= 500 && lhamafloat >= 200000f) {
					cameraz.audio.PlayOneShot (moneysound);
					PlayerPrefs.SetInt ("gold", goldupgrade - 500);
					PlayerPrefs.SetInt ("lhamaup", 1);
					PlayerPrefs.SetInt ("lhamabuy", 1);
					PlayerPrefs.SetInt ("thorhammerup", 0);
					PlayerPrefs.SetInt ("dinoup", 0);
					GameObject confirmobj1 = GameObject.FindGameObjectWithTag (confirmobj.tag);
					GameObject setaverdenew = (GameObject)Instantiate (setaverde, new Vector3 (confirmobj1.transform.position.x, 
					                                                                           confirmobj1.transform.position.y, 
					                                                                           confirmobj1.transform.position.z - 1), confirmobj1.transform.rotation);
					setaverdenew.transform.parent = mainupgradescroll.transform;
				} else {
					cameraz.audio.PlayOneShot (errorsound);
				}
			}
			if (lhamabuy == 1) {
				cameraz.audio.PlayOneShot (moneysound);
				PlayerPrefs.SetInt ("lhamaup", 1);
				PlayerPrefs.SetInt ("dinoup", 0);
				PlayerPrefs.SetInt ("thorhammerup", 0);
				GameObject lhamap = GameObject.FindGameObjectWithTag ("lhamaup");
				GameObject setaverdenew = (GameObject)Instantiate (setaverde, new Vector3 (lhamap.transform.position.x, 
				                                                                           lhamap.transform.position.y, 
				                                                                           lhamap.transform.position.z - 1), lhamap.transform.rotation);
				setaverdenew.transform.parent = mainupgradescroll.transform;
			}
		}
	}
	
	/// <summary>
	/// Refreshes the gold copy every frame, so purchases written to PlayerPrefs show up on the next
	/// frame.
	/// </summary>
	void Update ()
	{
		gold = PlayerPrefs.GetInt ("gold");
	
	}
}
