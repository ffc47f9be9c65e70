/*
 * Drives the main menu through scripted commands and checks each screen: the logo and gold counter
 * on opening, the camera moves between menu, options and shop, the mail, rating and Facebook
 * prompts, shop purchases paid in gold, through the store or by a rewarded ad, and the Portuguese
 * pictures and labels. Each test starts from fresh PlayerPrefs, seeded by an optional action
 * before the menu starts, and reads either the printed output or the saved prefs afterwards.
 * Play.Then continues the same game, so later commands see the state earlier ones left.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MenuOpensWithLogoTitleAndGold ()
	{
		// The second "show Ethereal", one and a half seconds in, is expected to find nothing: the
		// logo has gone by then. The gold counter shows the 7 set before the menu started.
		string output = Play.Run ("wait 0.5;show Ethereal;show aleanim;wait 1;show Ethereal;show Goldcountermenu", () => PlayerPrefs.SetInt ("gold", 7));
		Assert.Contains ("level=1 gold=7 sounds=music", output);
		// A fractional alpha with full RGB means the logo is caught mid-fade when shown at half a
		// second.
		Assert.Matches ("Ethereal active=true .* color=\\(1, 1, 1, 0\\.[0-9]+\\)", output);
		Assert.Matches ("aleanim active=true .* color=\\(1, 1, 1, 0\\.[0-9]+\\)", output);
		Assert.Contains ("nothing to show Ethereal", output);
		Assert.Contains ("text=\": 7\"", output);
		// The title pulses between 0.7 and 0.9 of its alpha.
		float[] alpha = Enumerable.Range (0, 180).Select (i => { Play.Then ("wait 0.0167"); return GameObject.Find ("aleanim").renderer.material.color.a; }).ToArray ();
		Assert.InRange (alpha.Min (), 0.6f, 0.7f);
		Assert.InRange (alpha.Max (), 0.85f, 0.95f);
	}

	[Fact]
	public void StartDrawsLoadingThenLoadsTheGame ()
	{
		// Start loads level 2 and draws the loading texture in the same run.
		Assert.Matches ("level=2 gold=0 .*drawn=loadingTexture", Play.Run ("click Start"));
	}

	[Fact]
	public void OptionsAndBackMoveTheCamera ()
	{
		string output = Play.Run ("click Options;show MainCamera;click Backmenu;show MainCamera");
		// The first position is the options view and the second is the menu view after Backmenu;
		// only the x and y change, and z stays the same.
		Assert.Contains ("MainCamera active=true pos=(154.67, -202.61, -35.27)", output);
		Assert.Contains ("MainCamera active=true pos=(0, 1, -35.27)", output);
	}

	[Fact]
	public void TutorialResetDeletesTheCheck ()
	{
		// The reset plays the collectible sound and deletes the key. The -1 default below proves
		// it is gone, not just set to zero.
		string output = Play.Run ("click Options;click tutoactive", () => PlayerPrefs.SetInt ("tutorialcheck", 1));
		Assert.Contains ("sounds=coletavel", output);
		Assert.Equal (-1, PlayerPrefs.GetInt ("tutorialcheck", -1));
	}

	[Fact]
	public void ReportABugMailsInTheLanguage ()
	{
		// The subject and body of the mail follow the LANG passed to Play.Run: English by default
		// and Portuguese for pt_BR.
		Assert.Contains ("OpenURL: mailto:support@mail.example?subject=Ale Rush Bug found&body=I found this bug: ", Play.Run ("click bugs"));
		Assert.Contains ("OpenURL: mailto:support@mail.example?subject=Bug no Ale Rush&body=Encontrei esse bug: ", Play.Run ("click bugs", null, "pt_BR.UTF-8"));
	}

	[Fact]
	public void RateYesOpensTheStoreAndNoCloses ()
	{
		// Yes opens the store page and closes the rating panel. No closes it without opening any
		// URL.
		string yes = Play.Run ("click rateyes;show ratefun");
		Assert.Contains ("OpenURL: market://details?id=com.velberia.alerush", yes);
		Assert.Contains ("nothing to show ratefun", yes);
		string no = Play.Run ("click rateno;show rateyes");
		Assert.DoesNotContain ("OpenURL", no);
		Assert.Contains ("nothing to show rateyes", no);
		// After a tenth of a second, the panel's four labels are read in Portuguese.
		string pt = Play.Run ("wait 0.1;show ratefun;show raterate;show rateyes;show rateno", null, "pt_BR.UTF-8");
		Assert.Contains ("text=\"Se Divertindo?\"", pt);
		Assert.Contains ("text=\"Avalie o jogo!\"", pt);
		Assert.Contains ("text=\"Sim!\"", pt);
		Assert.Contains ("text=\"Nao!\"", pt);
	}

	[Fact]
	public void FacebookYesGivesFiftyGoldOnceAndNoCloses ()
	{
		// With 10 gold to start, the first click tries the app URI and must not fall back to the
		// web page straight away.
		string output = Play.Run ("click Facebookyes", () => PlayerPrefs.SetInt ("gold", 10));
		Assert.Contains ("OpenURL: fb://profile/000000000000000", output);
		Assert.DoesNotContain ("https://", output);
		// After 1.1 s the web page opens and the gold screen appears. Its second click finds
		// nothing, so the 50 gold is given once: 10 + 50 = 60, and the facebookfree flag and the
		// shop check are set.
		output = Play.Then ("wait 1.1;click ScreenFBGold;click ScreenFBGold");
		Assert.Contains ("OpenURL: https://www.facebook.com/examplestudiopage", output);
		Assert.Contains ("nothing to click ScreenFBGold", output);
		Assert.Equal (60, PlayerPrefs.GetInt ("gold"));
		Assert.Equal (1, PlayerPrefs.GetInt ("facebookfree"));
		Assert.True (Play.Checked ("shopfb"));
		Assert.Contains ("nothing to show Facebookyes", Play.Run ("click Facebookno;show Facebookyes"));
		// When the Facebook app opens, the game is paused: no web page after it.
		output = Play.Run ("click Facebookyes");
		// Calls the private OnApplicationPause(true) through reflection, as the engine would when
		// the app takes focus. The web fallback must then stay unopened, while the gold screen is
		// still created.
		typeof (Facebookyes).GetMethod ("OnApplicationPause", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke (Play.Script<Facebookyes> ("Facebookyes"), new object[] { true });
		output += Play.Then ("wait 1.1");
		Assert.DoesNotContain ("https://", output);
		Assert.NotNull (GameObject.Find ("ScreenFBGold(Clone)"));
	}

	[Fact]
	public void OldOptionsButtonsLightLoadAndQuit ()
	{
		// Touching Optiongo tints it blue (0, 0, 1, 1). Touching another button returns it to
		// white, and clicking it loads level 2.
		string output = Play.Run ("touch Optiongo;show Optiongo;touch bugs;show Optiongo;click Optiongo");
		Assert.Contains ("texture=Optiongo color=(0, 0, 1, 1)", output);
		Assert.Contains ("texture=Optiongo color=(1, 1, 1, 1)", output);
		Assert.Matches ("level=2 gold=0 .*drawn=loadingTexture", output);
		Assert.Matches ("level=1 gold=0 .*drawn=loadingTexture", Play.Run ("click Optionback"));
		Assert.Contains ("Application.Quit", Play.Run ("click Optionquit"));
	}

	[Fact]
	public void ShopListDragsWithinItsBoundsAndTapsConfirm ()
	{
		// The shop list is dragged far past both ends to test its clamping: -3000 stops at x =
		// -446 and +5000 stops at x = -59.3. Confirm opens at y = 172.48 showing the tapped item's
		// name, and "no" moves it to the mirrored y = -172.48.
		string output = Play.Run ("click Shop;show MainCamera;drag healthx2 -3000;show mainupgradescroll;drag healthx2 5000;show mainupgradescroll;click lokiup;show confirmpurchase;show upgrade;click Confirmpurchaseno;show confirmpurchase");
		Assert.Contains ("MainCamera active=true pos=(-178.55, 174.15, -35.27)", output);
		Assert.Contains ("mainupgradescroll active=true pos=(-446, 174.15, 0)", output);
		Assert.Contains ("mainupgradescroll active=true pos=(-59.3, 174.15, 0)", output);
		Assert.Contains ("confirmpurchase active=true pos=(-178.07, 172.48, -6.57)", output);
		Assert.Contains ("text=\"LOKI\"", output);
		Assert.Contains ("confirmpurchase active=true pos=(-178.07, -172.48, -6.57)", output);
		// The item's name in the confirm panel is localised too.
		Assert.Contains ("text=\"VIDA x2\"", Play.Run ("click Shop;click healthx2;show upgrade", null, "pt_BR.UTF-8"));
	}

	[Fact]
	public void BuyingWithGoldTakesItSetsThePrefAndChecksTheItem ()
	{
		// Starting with 12 gold and ending with 2 means the Thor bonus costs 10. The purchase sets
		// thorbonus and puts a check beside the item.
		string output = Play.Run ("click Shop;click thorup;click Confirmpurchase", () => PlayerPrefs.SetInt ("gold", 12));
		Assert.Contains ("sounds=moneysound", output);
		Assert.Equal (2, PlayerPrefs.GetInt ("gold"));
		Assert.Equal (1, PlayerPrefs.GetInt ("thorbonus"));
		Assert.True (Play.Checked ("thorup"));
	}

	[Fact]
	public void TooLittleGoldOrTheAleBarrelOnlyErrs ()
	{
		// 2199 gold is not enough for Rageup, and the ale barrel errs whatever the gold. Exactly
		// two error sounds are expected, and gold and prefs must stay unchanged.
		string output = Play.Run ("click Shop;click Rageup;click Confirmpurchase;click shopalebarrel;click Confirmpurchase", () => PlayerPrefs.SetInt ("gold", 2199));
		// Splitting on the marker gives one more piece than it has occurrences.
		Assert.Equal (2, output.Split ("sounds=errorsound").Length - 1);
		Assert.Equal (2199, PlayerPrefs.GetInt ("gold"));
		Assert.Equal (0, PlayerPrefs.GetInt ("rageup"));
		Assert.False (Play.Checked ("Rageup"));
	}

	[Fact]
	public void HealthXTwoAndXThreeExcludeEachOther ()
	{
		// x2 costs 30 (100 → 70), after which x3 is refused, so maxhealth stays 200.
		Play.Run ("click Shop;click healthx2;click Confirmpurchase;click healthx3;click Confirmpurchase", () => PlayerPrefs.SetInt ("gold", 100));
		Assert.Equal (70, PlayerPrefs.GetInt ("gold"));
		Assert.Equal (200, PlayerPrefs.GetInt ("maxhealth"));
		// In the other order, x3 costs 55 (100 → 45) and x2 is refused, so maxhealth stays 300.
		Play.Run ("click Shop;click healthx3;click Confirmpurchase;click healthx2;click Confirmpurchase", () => PlayerPrefs.SetInt ("gold", 100));
		Assert.Equal (45, PlayerPrefs.GetInt ("gold"));
		Assert.Equal (300, PlayerPrefs.GetInt ("maxhealth"));
	}

	[Fact]
	public void XTwentyFourNeedsXTwelve ()
	{
		// Without pts12up the 30000 gold buys nothing. With it, pts24up costs 25000 (30000 →
		// 5000).
		Play.Run ("click Shop;click pts24up;click Confirmpurchase", () => PlayerPrefs.SetInt ("gold", 30000));
		Assert.Equal (0, PlayerPrefs.GetInt ("pts24up"));
		Play.Run ("click Shop;click pts24up;click Confirmpurchase", () => { PlayerPrefs.SetInt ("gold", 30000); PlayerPrefs.SetInt ("pts12up", 1); });
		Assert.Equal (5000, PlayerPrefs.GetInt ("gold"));
		Assert.Equal (1, PlayerPrefs.GetInt ("pts24up"));
		// Buying pts12up in the same visit also meets the requirement: 26000 − 1000 − 25000 = 0.
		Play.Run ("click Shop;click pts12up;click Confirmpurchase;click pts24up;click Confirmpurchase", () => PlayerPrefs.SetInt ("gold", 26000));
		Assert.Equal (0, PlayerPrefs.GetInt ("gold"));
		Assert.Equal (1, PlayerPrefs.GetInt ("pts24up"));
	}

	[Fact]
	public void RageSpecialsNeedTheirHiscoreAndExcludeEachOther ()
	{
		// A hiscore of 99999 is below Dino's threshold, so nothing is bought.
		Play.Run ("click Shop;click Dinoup;click Confirmpurchase", () => { PlayerPrefs.SetInt ("gold", 1000); PlayerPrefs.SetFloat ("scoremaxsave", 99999); });
		Assert.Equal (0, PlayerPrefs.GetInt ("dinoup"));
		// At 200000 Dino is still not bought with 1000 gold, but lhama is bought for 750 (1000 →
		// 250). Buying lhama clears the owned thorhammerup, since only one rage special is kept.
		Play.Run ("click Shop;click Dinoup;click Confirmpurchase;click lhamaup;click Confirmpurchase", () => { PlayerPrefs.SetInt ("gold", 1000); PlayerPrefs.SetFloat ("scoremaxsave", 200000); PlayerPrefs.SetInt ("thorhammerup", 1); });
		Assert.Equal (250, PlayerPrefs.GetInt ("gold"));
		Assert.Equal (0, PlayerPrefs.GetInt ("dinoup"));
		Assert.Equal (1, PlayerPrefs.GetInt ("lhamaup"));
		Assert.Equal (0, PlayerPrefs.GetInt ("thorhammerup"));
		// With dinobuy already set, Dino is chosen without gold and lhamaup is cleared, even with
		// no hiscore.
		Play.Run ("click Shop;click Dinoup;click Confirmpurchase", () => { PlayerPrefs.SetInt ("dinobuy", 1); PlayerPrefs.SetInt ("lhamaup", 1); });
		Assert.Equal (1, PlayerPrefs.GetInt ("dinoup"));
		Assert.Equal (0, PlayerPrefs.GetInt ("lhamaup"));
		Assert.Equal (0, PlayerPrefs.GetInt ("gold"));
		// Bought in this visit, each is chosen again for free.
		Play.Run ("click Shop;click Dinoup;click Confirmpurchase;click lhamaup;click Confirmpurchase;click thorhammerup;click Confirmpurchase;click Dinoup;click Confirmpurchase", () => { PlayerPrefs.SetInt ("gold", 8750); PlayerPrefs.SetFloat ("scoremaxsave", 200000); });
		Assert.Equal (1, PlayerPrefs.GetInt ("dinoup"));
		Play.Then ("click lhamaup;click Confirmpurchase");
		Assert.Equal (1, PlayerPrefs.GetInt ("lhamaup"));
		Play.Then ("click thorhammerup;click Confirmpurchase");
		Assert.Equal (1, PlayerPrefs.GetInt ("thorhammerup"));
		Assert.Equal (0, PlayerPrefs.GetInt ("gold"));
	}

	[Fact]
	public void OwnedItemsShowChecksAndHiscoreUnlocksTheirPictures ()
	{
		// pts8up and goldint are set as owned, so checks are expected there and not at pts12up.
		// The 250000 hiscore switches Dino's and lhama's pictures, while a fresh run shows Dino's
		// first picture.
		string output = Play.Run ("wait 0.1;show Dinoup;show lhamaup;show Rageup", () => { PlayerPrefs.SetInt ("pts8up", 1); PlayerPrefs.SetInt ("goldint", 1); PlayerPrefs.SetFloat ("scoremaxsave", 250000); });
		Assert.True (Play.Checked ("pts8up"));
		Assert.True (Play.Checked ("GoldUp"));
		Assert.False (Play.Checked ("pts12up"));
		Assert.Contains ("texture=dinotex[1]", output);
		Assert.Contains ("texture=lhamatex[1]", output);
		Assert.Contains ("texture=lhamatex[4]", output);
		Assert.Contains ("texture=dinotex[0]", Play.Run ("wait 0.1;show Dinoup"));
	}

	[Fact]
	public void MoneyItemsGoToTheStoreUnpaid ()
	{
		// The default store leaves money items unpaid: the log says so, and no gold or removeads
		// is granted.
		string output = Play.Run ("click Shop;click gold2d;click Confirmpurchase;click shopremoveads;click Confirmpurchase");
		Assert.Contains ("Store: purchase of com.velberia.alerush.500gold not completed (unpaid)", output);
		Assert.Contains ("Store: purchase of com.velberia.alerush.removeads not completed (unpaid)", output);
		Assert.Equal (0, PlayerPrefs.GetInt ("gold"));
		Assert.Equal (0, PlayerPrefs.GetInt ("removeads"));
	}

	[Fact]
	public void APaidStoreGrantsWhatWasBought ()
	{
		// This is a static switch that would leak into later tests, so it is reset in finally. The
		// tests run one at a time.
		Unibill.Store.paid = true;
		try {
			// The menu loaded again: the first one's shop no longer takes the purchase too.
			string output = Play.Run ("load 1;click Shop;click gold2d;click Confirmpurchase;click shopremoveads;click Confirmpurchase", () => PlayerPrefs.SetInt ("gold", 5));
			Assert.Contains ("sounds=moneysound", output);
			Assert.DoesNotContain ("moneysound,moneysound", output);
			// Exactly one "Purchase OK" line for the gold pack shows the purchase is handled once,
			// even after the reload: 5 + 500 = 505.
			Assert.Single (output.Split ('\n'), l => l.StartsWith ("Debug.Log: Purchase OK: com.velberia.alerush.500gold"));
			Assert.Contains ("Ad: banner hidden", output);
			Assert.Equal (505, PlayerPrefs.GetInt ("gold"));
			Assert.Equal (1, PlayerPrefs.GetInt ("removeads"));
			Assert.True (Play.Checked ("shopremoveads"));
		} finally {
			Unibill.Store.paid = false;
		}
	}

	[Fact]
	public void TwoLivesComeFromTheRewardedAd ()
	{
		// The extra lives come from a rewarded ad rather than gold: the ad is shown, then the
		// money sound plays, ressup is set and the item is checked.
		string output = Play.Run ("click Shop;click Ressup;click Confirmpurchase");
		Assert.Contains ("Ad: rewarded video shown", output);
		Assert.Contains ("sounds=moneysound", output);
		Assert.Equal (1, PlayerPrefs.GetInt ("ressup"));
		Assert.True (Play.Checked ("Ressup"));
	}

	[Fact]
	public void ExitQuits ()
	{
		string output = Play.Run ("click Exit;click Options");
		Assert.Contains ("Application.Quit", output);
		// Only one "level=1" appears in the output, so clicking Options after quitting loads
		// nothing more.
		Assert.Single (System.Text.RegularExpressions.Regex.Matches (output, "level=1"));
	}

	[Fact]
	public void PortugueseMenuShopAndOptionsPictures ()
	{
		// The shown objects are expected to use the listed Portuguese textures, and the buy label
		// is localised.
		string output = Play.Run ("wait 0.1;show Start;show Options;show Shop;show Exit;show tutoactive;show healthx2;show thorup;show Dinoup;show buy", null, "pt_BR.UTF-8");
		foreach (string picture in new[] { "traducao[2]", "traducao[3]", "traducao[4]", "ptbr", "traducao[5]", "shopptbr[0]", "shopptbr[13]", "shopptbr[10]" })
			Assert.Contains ("texture=" + picture + " ", output);
		Assert.Contains ("text=\"COMPRAR:\"", output);
	}
}

public class AdTestTests
{
	[Fact]
	public void PanelShowsReadyAdsAndItsButtonsShowThem ()
	{
		// Level 3 is the ad test panel. After a second, its checkmarks show which ad kinds are
		// ready: banner and rewarded here, not interstitial or video. Each Show message then logs
		// either the ad or "no … ready".
		string output = Play.Run ("load 3;wait 1;show bannerCheckmark;show interstitialCheckmark;show videoCheckmark;show rewardedCheckmark;send TGMediationTest ShowBanner;send TGMediationTest ShowInterstitial;send TGMediationTest ShowVideo;send TGMediationTest ShowRewarded");
		Assert.Contains ("bannerCheckmark active=true", output);
		Assert.Contains ("interstitialCheckmark active=false", output);
		Assert.Contains ("videoCheckmark active=false", output);
		Assert.Contains ("rewardedCheckmark active=true", output);
		// The carriage returns are removed so the match across the line break holds on either line
		// ending.
		Assert.Contains ("Ad: banner shown\nDebug.Log: 50", output.Replace ("\r", ""));
		Assert.Contains ("Ad: no interstitial ready", output);
		Assert.Contains ("Ad: no video ready", output);
		Assert.Contains ("Ad: rewarded video shown", output);
	}
}
