/*
 * Drives the host through typed lines and checks what it printed and the state line it returned.
 * Each test goes through Play, which captures the console, sets the rateus and main keys to 0 and
 * calls Host.Start, so every run begins at the menu. Some tests then call Host.Run to go on in
 * that session. Other static state, such as adInitialize.initializeOnce and
 * AdsManager.BannerAtLeft, outlives a run, so the ad tests set it first. The asserts rely on the
 * state line's field order: scene, timeScale, score, the shown objects, stars, dontshow, rateus,
 * main, clones.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class JobTests {
	// Starts the host with "rateus" and "main" at 0, types the lines, and gives all that was
	// printed and the last state line.
	static (string output, string state) Play (params string[] lines) {
		var output = new StringWriter ();
		Console.SetOut (output);
		PlayerPrefs.SetInt ("rateus", 0);
		PlayerPrefs.SetInt ("main", 0);
		Host.Start ();
		var state = "";
		// Each state line goes into the same output, between the lines the run printed; state
		// keeps only the last.
		foreach (var line in lines) output.WriteLine (state = Host.Run (line));
		return (output.ToString (), state);
	}

	[Fact]
	public void LevelStartResetsTimeShowsAllHidesFinishAndBanner () {
		var (output, state) = Play ("load Level1", "press PauseButtonScript", "load Level2");
		Assert.StartsWith ("Level2 timeScale=1 score=1000 All=on LevelFinish=off", state);
		Assert.Contains ("AdsManager: hideBanner BannerId-sample", output);
	}

	[Fact]
	public void ScoreFallsBySixASecondAndStandsWhilePausedOrComplete () {
		// After the load, "wait 10" runs 100 frames of 0.1 s, so the expected 940 is 1000 minus 6
		// × 10; the paused and finished runs expect no further fall.
		Assert.Contains ("score=940", Play ("load Level1", "wait 10").state);
		Assert.Contains ("score=940", Play ("load Level1", "wait 10", "press PauseButtonScript", "wait 10").state);
		Assert.Contains ("score=940", Play ("load Level1", "wait 10", "touch Finish", "wait 10").state);
	}

	[Fact]
	public void TapCutsOnlyTheNamedRope () {
		var (output, state) = Play ("load Level1", "tap Rope1");
		// Rope1 at x = 4 is hit and Rope2 at 6 is not; the one clone is the particles object.
		Assert.Matches ("Rope1=off Rope2=on .* clones=1$", state);
		Assert.Contains ("AudioSource tap plays", output);
		Assert.Equal (Engine.objects.Single (o => o.name == "Rope1").transform.position, Engine.objects.Single (o => o.name == "Particles(Clone)").transform.position);
	}

	[Fact]
	public void TapOnATagWith50HidesTheLid () {
		Assert.Contains ("Lid=off", Play ("load Level1", "tap Box50").state);
		// Taps on Finish and a rope are expected to leave the lid on.
		Assert.Contains ("Lid=on", Play ("load Level1", "tap Finish", "tap Rope1").state);
	}

	[Fact]
	public void LevelEndShowsRatingOnRatingLevelsElseFinishes () {
		var (output, state) = Play ("load Level3", "touch Finish");
		Assert.Matches ("All=off LevelFinish=off pause=off .*rateuspanel=on", state);
		Assert.Contains ("AudioSource fall plays", output);
		// Level4 is expected to skip the rating panel and show LevelFinish; the wait shows the
		// score no longer falls after the finish.
		Assert.Matches ("score=1000 All=off LevelFinish=on pause=off .*rateuspanel=off", Play ("load Level4", "touch Finish", "wait 10").state);
		Assert.Matches ("All=on LevelFinish=off pause=on .*rateuspanel=off", Play ("load Level3", "touch Rope1").state);
	}

	[Fact]
	public void RatingFillsStarsSwitchesButtonsAndCloses () {
		Play ("load Level3", "touch Finish");
		// A fifth of the stars per rating: star1 gives 0.2, star4 0.8 and star5 1; the trailing
		// space stops 0.2 from matching a longer number.
		Assert.Matches ("thankyoubtn=on rateusbtn=off rateuspanel=on .* stars=0.2 ", Host.Run ("press t_rateus star1"));
		Assert.Matches ("thankyoubtn=off rateusbtn=on rateuspanel=on .* stars=0.8 ", Host.Run ("press t_rateus star4"));
		Assert.Matches ("thankyoubtn=off rateusbtn=on rateuspanel=on .* stars=1 ", Host.Run ("press t_rateus star5"));
		Assert.Contains ("LevelFinish=on pause=off thankyoubtn=off rateusbtn=off rateuspanel=off", Host.Run ("press t_rateus thankyou"));

		var (output, state) = Play ("load Level3", "touch Finish", "press t_rateus rateus");
		Assert.Contains ("Application.OpenURL https://play.google.com/store/apps/details?id=com.example.stickman.puzzle.games", output);
		Assert.Contains ("LevelFinish=on pause=off thankyoubtn=on rateusbtn=off rateuspanel=off", state);
	}

	[Fact]
	public void DontShowTogglesAndSkipsTheRatingPanel () {
		// One press sets rateus to 1 and shows the second sprite; a second press puts both back.
		Assert.Contains ("dontshow=dontshow2 rateus=1", Play ("load Level1", "press dontshow").state);
		Assert.Contains ("dontshow=dontshow1 rateus=0", Play ("load Level1", "press dontshow", "press dontshow").state);
		// The press in Level1 reaches Level6 through PlayerPrefs, which Play resets only at its
		// start.
		Assert.Matches ("LevelFinish=on .*rateuspanel=off", Play ("load Level1", "press dontshow", "load Level6", "touch Finish").state);
	}

	[Fact]
	public void PauseAndHelpStopTimeAndResumeAndBackRestartIt () {
		Play ("load Level1");
		foreach (var (button, scale) in new[] { ("PauseButtonScript", 0), ("Resume", 1), ("Help", 0), ("Help_Back", 1), ("GameFinishScript", 0), ("Resume", 1), ("LevelFailedScript", 0) })
			Assert.StartsWith ("Level1 timeScale=" + scale + " ", Host.Run ("press " + button));
	}

	[Fact]
	public void SceneMovesLoadTheirScenesAndPlayTheButton () {
		// The space after each scene name keeps "Level5" from also matching Level50.
		foreach (var (button, scene) in new[] { ("Home", "MainMenuUI "), ("Restart", "Level5 "), ("NextLevel", "Level6 "), ("PreviousLevel", "Level4 "), ("LoadLevels", "MainMenuUI ") }) {
			var (output, state) = Play ("load Level5", "press PauseButtonScript", "press " + button);
			Assert.StartsWith (scene + "timeScale=1 ", state);
			Assert.Equal (button != "PreviousLevel", output.Contains ("AudioSource button plays"));
			// Only LoadLevels is expected to set main to 1; clones is 0 because each load empties
			// the scene.
			Assert.EndsWith (button == "LoadLevels" ? "main=1 clones=0" : "main=0 clones=0", state);
		}
	}

	[Fact]
	public void Level30SpawnsFiveAtTheSpawnPointAndNoMore () {
		Assert.EndsWith ("clones=5", Play ("load Level30", "wait 60").state);
		Assert.EndsWith ("clones=5", Host.Run ("wait 60"));
		Assert.All (Engine.objects.Where (o => o.name == "Ball(Clone)"), b => Assert.Equal (new Vector3 (0, 5), b.transform.position));
	}

	[Fact]
	public void AdStartRegistersEveryNetworkOnceAndEveryAwakeResetsTime () {
		adInitialize.initializeOnce = true;
		AdsManager.BannerAtLeft = false;
		var (output, state) = Play ("load Level1", "press PauseButtonScript", "press Home");
		Assert.StartsWith ("MainMenuUI timeScale=1 ", state);
		Assert.True (AdsManager.BannerAtLeft);
		var lines = output.Split (Environment.NewLine);
		// The first ten lines are expected to be the menu's ad setup during Host.Start; the
		// AppLovin key is not one that Build sets.
		Assert.Equal ("initAdmobBanner BannerId-sample|initAdmobInterstitial InterstitialId-sample|InitUnityadd unityid-sample|"
			+ "InitHeyzap heyzappid-sample|InitAppLovin YOUR_APPLOVIN_SDK_KEY|LoadAppLovin YOUR_APPLOVIN_SDK_KEY|LoadApLovinRewardedVideo YOUR_APPLOVIN_SDK_KEY|"
			+ "init small native ad small-sample 280x80 at Bottom|init medium native ad medium-sample 280x132 at Center|init large native ad large-sample 280x250 at Top",
			string.Join ("|", lines.Take (10)).Replace ("AdsManager: ", ""));
		// None of those ten lines appears again, though Level1 and the menu each build a fresh Ads
		// object.
		Assert.Empty (lines.Skip (10).Intersect (lines.Take (10)));
	}

	[Fact]
	public void AdButtonsReachTheirAdsManagerCalls () {
		adInitialize.initializeOnce = true;
		// Each entry is button:expected text; "at left" expects BannerAtLeft to be true by then.
		var buttons = ("showAdmobBanner:showBanner BannerId-sample at left|hideAdmobBanner:hideBanner|showAdmobInterstitial:ShowInterstitail|hideInterstitial:HideAdmobInterstitial|"
			+ "requestAdmobRewarded:RequestRewardBasedVideo admobRewardedVideo-sample|showAdmobRewarded:ShowRewardBasedVideo|showSmallNativeAd:showNativeAds small native ad|"
			+ "showmediumNativeAd:showNativeAds medium native ad|showlargeNativeAd:showNativeAds large native ad|hideSmallNativeAd:hideSmallNativeAd small|"
			+ "hideMediumNativeAd:hideMediumNativeAd medium|hideLargeNativeAd:hideLargeNativeAd large|showApplovinAD:ShowApLovinRewardedVideo|showUnityAD:ShowUnityADS|"
			+ "showHeyzap:heyzapShow|showTestSuite:showTestSuite").Split ('|').Select (b => b.Split (':'));
		// There is no load line, so every press runs in the menu, where Press finds only
		// adInitialize.
		var output = Play (buttons.Select (b => "press " + b[0]).ToArray ()).output;
		foreach (var b in buttons)
			Assert.Contains ("AdsManager: " + b[1], output);
	}
}
