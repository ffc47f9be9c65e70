// Level 3, the ad test: a camera, the TGMediationTest panel, its four checkmarks and its banner panel.
using UnityEngine;

public static class AdTest
{
	/// <summary>
	/// The four checkmarks are bare objects with no picture or collider, and bannerPanel is given
	/// only a RectTransform.
	/// </summary>
	public static void Build ()
	{
		GameObject camera = new GameObject ("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera> ();
		TGMediationTest panel = new GameObject ("TGMediationTest").AddComponent<TGMediationTest> ();
		panel.bannerCheckmark = new GameObject ("bannerCheckmark");
		panel.interstitialCheckmark = new GameObject ("interstitialCheckmark");
		panel.videoCheckmark = new GameObject ("videoCheckmark");
		panel.rewardedCheckmark = new GameObject ("rewardedCheckmark");
		panel.bannerPanel = new GameObject ("bannerPanel").AddComponent<RectTransform> ();
	}
}
