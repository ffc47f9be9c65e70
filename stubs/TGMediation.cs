// Stand-in for the TGMediation / TGHeyZap ad plug-ins: no ad network, it prints the ad it shows. Banner and rewarded
// ads are loaded from the start (and fetched again once shown), video and interstitial once TGHeyZap loads one, and
// showing one uses it up.
using UnityEngine;

public static class TGMediation
{
	internal static bool video, interstitial, bannerShown;
	public static GameObject cameraz, confirmobj, mainupgradescroll, setaverde;
	public static AudioClip moneysound;

	public static bool isReadyBanner () { return true; }
	public static bool isReadyInterstitial () { return interstitial; }
	public static bool isReadyVideo () { return video; }
	public static bool isReadyRewarded () { return true; }
	public static float GetBannerHeight () { return bannerShown ? 50 : 0; }

	static void Show (string kind, ref bool ready)
	{
		Player.Print (ready ? "Ad: " + kind + " shown" : "Ad: no " + kind + " ready");
		ready = false;
	}

	public static void ShowBanner () { bannerShown = true; Player.Print ("Ad: banner shown"); }
	public static void HideBanner () { bannerShown = false; Player.Print ("Ad: banner hidden"); }
	public static void ShowInterstitial () { Show ("interstitial", ref interstitial); }
	public static void ShowVideo () { Show ("video", ref video); }

	// The video plays to its end and gives the reward that its caller set up, once: two lives, as a bought item.
	public static void ShowRewarded ()
	{
		Player.Print ("Ad: rewarded video shown");
		if (cameraz == null)
			return;
		cameraz.audio.PlayOneShot (moneysound);
		PlayerPrefs.SetInt ("ressup", 1);
		GameObject item = GameObject.FindGameObjectWithTag (confirmobj.tag);
		GameObject check = (GameObject)Object.Instantiate (setaverde, item.transform.position + new Vector3 (0, 0, -1), item.transform.rotation);
		check.transform.parent = mainupgradescroll.transform;
		cameraz = null;
	}
}

public static class TGHeyZap
{
	public static void SetupVideo () { TGMediation.video = true; }
	public static void SetupInterstitial () { TGMediation.interstitial = true; }
}
