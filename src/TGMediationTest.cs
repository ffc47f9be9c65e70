/*
 * Test panel for TGMediation ads: four checkmarks show whether each ad type is ready, and the
 * public methods show each type, logging the banner height after a banner.
 */
using UnityEngine;

public class TGMediationTest : MonoBehaviour {

	public GameObject bannerCheckmark;
	public GameObject interstitialCheckmark;
	public GameObject videoCheckmark;
	public GameObject rewardedCheckmark;
	public RectTransform bannerPanel;

	void Start() {
		// Polls readiness once a second from the first frame, since the checkmarks are only
		// refreshed here.
		InvokeRepeating("UpdateCheckmarks", 0f, 1f);
	}

	private void UpdateCheckmarks() {
		bannerCheckmark.SetActive(TGMediation.isReadyBanner());
		interstitialCheckmark.SetActive(TGMediation.isReadyInterstitial());
		videoCheckmark.SetActive(TGMediation.isReadyVideo());
		rewardedCheckmark.SetActive(TGMediation.isReadyRewarded());
	}

	public void ShowBanner() {
		TGMediation.ShowBanner();
		Debug.Log (TGMediation.GetBannerHeight());
	}

	public void ShowInterstitial() {
		TGMediation.ShowInterstitial();
	}

	public void ShowVideo() {
		TGMediation.ShowVideo();
	}

	public void ShowRewarded() {
		TGMediation.ShowRewarded();
	}
}
