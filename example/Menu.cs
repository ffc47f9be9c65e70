// Level 1, the menu, as its scripts imply: the title, the options panel and the shop.
using System.Linq;
using UnityEngine;
using static Scene;

public static class Menu
{
	/// <summary>
	/// Order matters: the item objects follow this list, and gold2d (13), Dinoup (18), lhamaup (19)
	/// and Rageup (21) are picked out by index below, so inserting a name shifts them.
	/// </summary>
	static readonly string[] items = { "healthx2", "healthx3", "thorup", "freyrup", "odinup", "heimdallup", "shopfb", "lokiup",
		"Ressup", "pts8up", "pts12up", "pts24up", "GoldUp", "gold2d", "gold12d", "gold49d", "gold99d", "shopremoveads",
		"Dinoup", "lhamaup", "thorhammerup", "Rageup", "shopfastrageup", "shopalebarrel" };

	public static void Build ()
	{
		// Named MainCamera without a space, unlike the game's camera, but it still carries the
		// MainCamera tag. Every menu button is handed it as cameraz.
		GameObject cameraz = new GameObject ("MainCamera");
		cameraz.tag = "MainCamera";
		// At z -35.27 with no turn, the camera faces +z, so a smaller z is nearer: the logo at -1
		// is in front of the buttons at 0.
		cameraz.transform.position = new Vector3 (0, 1, -35.27399f);
		cameraz.AddComponent<Camera> ().orthographicSize = 50;
		cameraz.AddComponent<AudioSource> ();
		Texture2D loading = Tex ("loadingTexture"), loading2 = Tex ("loadingTexture2");
		// One Shoparrow is shared by the menu buttons, the tutorial reset and every shop item.
		Shoparrow shoparrow = Sprite ("Shoparrow", -110, 140, 0).AddComponent<Shoparrow> ();
		shoparrow.traducao = Texs ("traducao", 6);
		shoparrow.shopptbr = Texs ("shopptbr", 16);

		// The title screen
		GameObject logo = Sprite ("Ethereal", 0, 1, -1, 180, 100);
		logo.AddComponent<Ethereal> ().ethereallogo = logo;
		GameObject title = Sprite ("aleanim", 0, 35, 0, 60, 20);
		title.AddComponent<AudioSource> ();
		title.AddComponent<aleanim> ().music = Clip ("music");
		TextMesh gold = Text ("Goldcountermenu", "", 60, 40, 0);
		gold.gameObject.AddComponent<Goldcountermenu> ().goldtext = gold;
		string[] buttons = { "Start", "Options", "Shop" };
		for (int i = 0; i < buttons.Length; i++) {
			// Start, Options and Shop stack at y 10, -5 and -20, 15 apart, each tagged with its
			// own name. Exit continues the stack at -35.
			MenuScript button = Sprite (buttons [i], 0, 10 - 15 * i, 0, 30, 10, buttons [i]).AddComponent<MenuScript> ();
			button.Shoparrow = shoparrow;
			button.cameraz = cameraz;
			button.loadingTexture = loading;
			button.loadingTexture2 = loading2;
		}
		Sprite ("Exit", 0, -35, 0, 30, 10).AddComponent<Exit> ().ptbr = Tex ("ptbr");

		// The options panel
		float ox = 154.6726f, oy = -202.6075f;
		TutorialActivate reset = Sprite ("tutoactive", ox - 50, oy + 25, 0, 30, 8, "tutoactive").AddComponent<TutorialActivate> ();
		reset.gameObject.AddComponent<AudioSource> ();
		reset.coletavel = Clip ("coletavel");
		reset.Shoparrow = shoparrow;
		Sprite ("bugs", ox - 50, oy + 10, 0, 30, 8).AddComponent<bugs> ();
		Optiongo play = Sprite ("Optiongo", ox - 50, oy - 5, 0, 30, 8).AddComponent<Optiongo> ();
		play.loadingTexture = loading;
		// Quit reuses Optiongo with isQuit set.
		Optiongo quit = Sprite ("Optionquit", ox - 50, oy - 20, 0, 30, 8).AddComponent<Optiongo> ();
		quit.isQuit = true;
		quit.loadingTexture = loading;
		Optionback back = Sprite ("Optionback", ox - 50, oy - 35, 0, 30, 8).AddComponent<Optionback> ();
		back.loadingTexture = loading;
		back.loadingTexture2 = loading2;
		Sprite ("Backmenu", ox + 70, oy - 35, 0, 20, 8).AddComponent<Backmenu> ().cameraz = cameraz;

		// The rate box: its Yes holds the rest, so that both answers close it.
		TextMesh yes = Text ("rateyes", "Yes!", ox + 20, oy + 10, -1, "rateyes");
		// Only Yes and No get boxes. Every text of the box, Yes and No included, gets
		// Ratethegametranslation.
		yes.gameObject.AddComponent<BoxCollider> ();
		yes.gameObject.AddComponent<rateyesscript> ();
		yes.gameObject.AddComponent<Ratethegametranslation> ();
		Sprite ("ratebox", ox + 40, oy + 20, 0, 60, 30, "Untagged", yes.gameObject);
		Text ("ratefun", "Having fun?", ox + 40, oy + 30, -1, "ratefun", yes.gameObject).gameObject.AddComponent<Ratethegametranslation> ();
		Text ("raterate", "Rate the game!", ox + 40, oy + 20, -1, "raterate", yes.gameObject).gameObject.AddComponent<Ratethegametranslation> ();
		TextMesh no = Text ("rateno", "No!", ox + 60, oy + 10, -1, "rateno", yes.gameObject);
		no.gameObject.AddComponent<BoxCollider> ();
		no.gameObject.AddComponent<Ratethegametranslation> ();
		no.gameObject.AddComponent<Noratescript> ().prefabobj = yes.gameObject;

		// The Facebook box, whose Yes holds its No; its prefab is the Facebook-gold screen.
		Facebookyes facebook = Sprite ("Facebookyes", ox + 20, oy - 20, 0, 20, 8).AddComponent<Facebookyes> ();
		// FacebookGold makes a fresh screen on each call: one here and another for the shop.
		facebook.screengold = FacebookGold (ox, oy);
		facebook.ptbr = Tex ("ptbr");
		Sprite ("Facebookno", ox + 60, oy - 20, 0, 20, 8, "Untagged", facebook.gameObject).AddComponent<Facebookno> ().prefaboriginal = facebook.gameObject;

		// The shop: the list carries its items and their checks.
		float sx = -178.5519f, sy = 174.1526f;
		GameObject list = new GameObject ("mainupgradescroll");
		list.transform.position = new Vector3 (sx, sy, 0);
		GameObject[] item = new GameObject[items.Length];
		for (int i = 0; i < items.Length; i++)
			item [i] = Sprite (items [i], sx - 60 + 20 * i, sy, 0, 16, 16, items [i], list);
		// setaverde sits 300 above the list's row and is not its child.
		GameObject setaverde = Sprite ("setaverde", sx, sy + 300, 0, 8, 8, "OAlienoriginal");
		GameObject confirmobj = new GameObject ("confirmobj");
		GameObject healthfixer = new GameObject ("healthfixer");
		healthfixer.transform.position = new Vector3 (0, -692f, -845f);
		// The box's texts sit at z -7, nearer the camera than the box at about -6.57, and its
		// buttons at -8 are nearer still.
		GameObject box = Sprite ("confirmpurchase", -178.0668f, -172.4818f, -6.569173f, 120, 70);
		TextMesh upgrade = Text ("upgrade", "", -178.0668f, -162.4818f, -7, "Untagged", box);
		Confirmtranslation translation = box.AddComponent<Confirmtranslation> ();
		translation.buy = Text ("buy", "BUY:", -178.0668f, -152.4818f, -7, "Untagged", box);
		translation.yes = Text ("yes", "YES!", -198.0668f, -192.4818f, -7, "Untagged", box);
		translation.no = Text ("no", "NO!", -158.0668f, -192.4818f, -7, "Untagged", box);
		translation.brown = Text ("brown", "(BROWN UPGRADES", -178.0668f, -172.4818f, -7, "Untagged", box);
		translation.perma = Text ("perma", "ARE PERMANENT!)", -178.0668f, -177.4818f, -7, "Untagged", box);
		translation.perma2 = Text ("perma2", "PERMANENT", -208.0668f, -142.4818f, -7, "Untagged", box);
		translation.onetime = Text ("onetime", "ONE USE", -148.0668f, -142.4818f, -7, "Untagged", box);
		GameObject shopgold = FacebookGold (sx, sy);
		Texture2D[] dinotex = Texs ("dinotex", 8), lhamatex = Texs ("lhamatex", 9);
		AudioClip moneysound = Clip ("moneysound"), errorsound = Clip ("errorsound");
		// setaverde comes first in the loop, so first ends up as its Upgradesscroll. All 25
		// components get the same references.
		Upgradesscroll first = null;
		foreach (GameObject g in new[] { setaverde }.Concat (item)) {
			Upgradesscroll u = g.AddComponent<Upgradesscroll> ();
			u.mainupgradescroll = list;
			u.setaverde = setaverde;
			u.confirmpurchase = box;
			u.Shoparrow = shoparrow;
			u.healthfixer = healthfixer;
			u.upgrade = upgrade;
			u.cameraz = cameraz;
			u.screenfb = shopgold;
			u.dinoupgrade = item [18];
			u.lhamaupgrade = item [19];
			u.rageupgrade = item [21];
			u.dinotex = dinotex;
			u.lhamatex = lhamatex;
			u.confirmobj = confirmobj;
			u.moneysound = moneysound;
			u.errorsound = errorsound;
			first = first ?? u;
		}
		// gold2d alone also gets Unibillbeerstarter.
		item [13].AddComponent<Unibillbeerstarter> ();
		// The Yes and No buttons take the x and y of the yes and no texts, and both point at
		// setaverde's Upgradesscroll.
		Sprite ("Confirmpurchase", -198.0668f, -192.4818f, -8, 20, 8, "Untagged", box).AddComponent<Confirmpurchase> ().Upgradescroll = first;
		Sprite ("Confirmpurchaseno", -158.0668f, -192.4818f, -8, 20, 8, "Untagged", box).AddComponent<Confirmpurchaseno> ().Upgradescroll = first;
		Sprite ("Backshop", sx - 70, sy - 35, 0, 20, 8).AddComponent<Backmenu> ().cameraz = cameraz;
	}

	static GameObject FacebookGold (float x, float y)
	{
		// A prefab 100 by 60 centred on (x, y), at z -10, nearer the camera than the panels at 0.
		GameObject screen = Prefab (Sprite ("ScreenFBGold", x, y, -10, 100, 60));
		screen.AddComponent<ScreenFBGold> ().ptbr = Tex ("ptbr");
		return screen;
	}
}
