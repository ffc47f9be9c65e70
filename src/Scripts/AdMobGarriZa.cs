/*
 * Shows an ad on about one call in three unless saved removeads is 1, alternating video and
 * interstitial through count and setting either one up first when it isn't ready.
 */
using UnityEngine;

public class AdMobGarriZa : MonoBehaviour
{
	public LindomarMovement LindomarMovement;
	public Tutorialscript Tutorialscript;
	private int ads;
	private bool createad;
	private int count;

	// Use this for initialization
	void Start ()
	{
		count = 0;
	}
	

	public void showNormalVideo() {
		if (PlayerPrefs.GetInt("removeads") == 1) {
						return;
				}
		// The int overload of Random.Range excludes 3, so this is a one-in-three draw.
		if(Random.Range(0, 3) == 1) {
			if( count == 0 ) {
				if (!TGMediation.isReadyVideo())
				{
					TGHeyZap.SetupVideo();
				}
				count = 1;
				TGMediation.ShowVideo();
			} else {
				if(!TGMediation.isReadyInterstitial()){
					TGHeyZap.SetupInterstitial();
				}
				count = 0;
				TGMediation.ShowInterstitial();
			}
		}
	}

	public void Requestinst ()
	{
	}


	public void Showinst ()
	{
	}
}
