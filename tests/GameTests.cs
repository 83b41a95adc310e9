/*
 * Plays the game scene by scene through Host.Command, as if typed lines were fed to it, and checks
 * the lines printed, the PlayerPrefs and the object states that the show command dumps. The
 * constructor clears the engine's static state and loads the first scene, and Dispose restores the
 * console. Each Play call captures only what its own commands print. Timing rests on whole 20 ms
 * frames: a wait of s seconds runs round(s * 1000 / 20) frames, so wait 0.02 is exactly one frame.
 */
using System;
using System.IO;
using Prime31;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays the game through the example's scenes with the commands of the README's start
/// command, from a new start.
/// </summary>
public class GameTests : IDisposable
{
	const string NoAds = "com.mountain.auto.rickshaw.noads";
	const string UnlockLevels = "com.mountain.auto.rickshaw.unlocklevels";
	/// <summary>
	/// 2 s is 100 frames, so the Menu is loaded by the end of it, and the 10 frames after the click
	/// let LevelSelection finish loading and run its Start methods.
	/// </summary>
	const string ToLevelSelection = "wait 2\nclick PlayBtn\nwait 0.2";
	/// <summary>
	/// Two frames: in the first, Loading's scripts start; in the second, the scripts of the play
	/// scene it loads start.
	/// </summary>
	const string ToLevel1 = ToLevelSelection + "\nclick Level1\nwait 0.04";

	/// <summary>
	/// Console output is sent here, so every line the game prints can be read back as a string.
	/// </summary>
	readonly StringWriter output = new StringWriter();
	/// <summary>
	/// Kept so that Dispose can hand the console back to whatever it wrote to before this test.
	/// </summary>
	readonly TextWriter console = Console.Out;

	public GameTests()
	{
		// Every list, pref, owned product, ad flag and the clock are static, so without this a
		// test would start where the previous one stopped.
		Engine.Reset();
		Loading.LevelName = null;
		// Set before Host.Start so that the first scene's printed lines land in the buffer as
		// well.
		Console.SetOut(output);
		Host.Start();
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	/// <summary>
	/// Runs the commands, one a line, and returns what they printed.
	/// </summary>
	string Play(string commands)
	{
		// Clearing first makes the returned string hold only what these commands printed.
		output.GetStringBuilder().Clear();
		foreach (string line in commands.Split('\n'))
		{
			Host.Command(line);
		}
		return output.ToString();
	}

	[Fact]
	public void StartUpRequestsAnInterstitialAndLoadsTheMenuAtTwoSeconds()
	{
		// 0.48 s is 24 frames, one short of the 25th frame at 500 ms, where the interstitial
		// request is expected.
		string start = Play("wait 0.48");
		Assert.Contains("total skus: 2\n[]\n[" + NoAds + ", " + UnlockLevels + "]\n", start);
		Assert.DoesNotContain("ad:", start);
		Assert.Equal("ad: interstitial requested\n", Play("wait 0.02"));
		Assert.Equal("", Play("wait 1.48"));
		// 24 + 1 + 74 frames leave the clock at 1980 ms, so this one frame reaches 2000 ms and the
		// Menu loads at its end.
		Assert.Equal("scene: Menu\n", Play("wait 0.02"));
	}

	[Fact]
	public void MenuAnimatesAndItsButtonsLeadOn()
	{
		Play("wait 2");
		string start = Play("wait 0.02\nshow");
		// One frame into the Menu the title has moved only part of its way down to 0, so only the
		// first digits of its height are checked.
		Assert.Matches(@"Title active position \(0, 4\d\d\.\d+, 0\)", start);
		Assert.Contains("PlayBtn active position (0, 0, 0) scale (0, 0, 1)", start);
		Assert.Contains("Title active position (0, 0, 0) scale (1, 1, 1)\nPlayBtn active position (0, 0, 0) scale (1, 1, 1)\nMoreBtn active position (0, 0, 0) scale (1, 1, 1)\n", Play("wait 1.7\nshow"));
		Assert.Equal("url: https://play.google.com/store/apps/developer?id=Sample+Studio\nMore\n", Play("click MoreBtn"));
		Assert.Equal("ad: interstitial shown\nscene: Loading\nscene: Store\n", Play("click StoreBtn\nwait 0.02"));
		Assert.Equal("ad: unity ad shown\nscene: Loading\nscene: Menu\n", Play("click HomeBtn\nwait 0.02"));
		Assert.Equal("ad: interstitial requested\nad: interstitial shown\nscene: Loading\nscene: LevelSelection\n", Play("wait 0.3\nclick PlayBtn\nwait 0.02"));
	}

	[Fact]
	public void LoadingLoadsItsLevelNameOrElseTheMenu()
	{
		Play("wait 2");
		Loading.LevelName = "";
		SceneManager.LoadScene("Loading");
		Assert.Equal("scene: Loading\nscene: Menu\n", Play("wait 0.04"));
		Loading.LevelName = "LevelFail";
		SceneManager.LoadScene("Loading");
		Assert.Equal("scene: Loading\nscene: LevelFail\n", Play("wait 0.04"));
	}

	[Fact]
	public void LevelSelectionHidesTheUnlockedLocksAndShowsTheNewestPage()
	{
		string first = Play(ToLevelSelection + "\nshow");
		Assert.Contains("pref TotalLevelsUnlocked: 1\n", first);
		Assert.Contains("Lock2 active", first);
		Assert.Contains("Levels active position (0, 0, 0)", first);
		// The prefs are read again on the next visit, so the scene is left and entered once more
		// for the new count to take effect.
		PlayerPrefs.SetInt("TotalLevelsUnlocked", 7);
		string seventh = Play("click HomeBtn\nwait 0.02\nclick PlayBtn\nwait 0.2\nshow");
		Assert.Contains("Lock2 inactive", seventh);
		Assert.Contains("Lock7 inactive", seventh);
		Assert.Contains("Lock8 active", seventh);
		Assert.Contains("Lock25 active", seventh);
		Assert.Contains("Levels active position (-3000, 0, 0)", seventh);
	}

	[Fact]
	public void FinishingTheLastLevelKeepsTheLastPageInView()
	{
		// 25 unlocked levels with the last one finished should count as 26 and still leave the
		// strip on its far page at -12000.
		PlayerPrefs.SetInt("TotalLevelsUnlocked", 25);
		string after = Play(ToLevelSelection + "\nclick Level25\nwait 0.04\nenter StopFinal\nwait 0.02\nclick LcNextBtn\nwait 0.2\nshow");
		Assert.Contains("pref TotalLevelsUnlocked: 26\n", after);
		Assert.Contains("Lock25 inactive", after);
		Assert.Contains("Levels active position (-12000, 0, 0)", after);
	}

	[Fact]
	public void PagingMovesTheStripOnePageWithinItsEnds()
	{
		Play(ToLevelSelection);
		Assert.Contains("Levels active position (0, 0, 0)", Play("click LvlSelPrev\nwait 0.4\nshow"));
		// Each LvlSelNext is given 20 frames before the position is read, and each should shift
		// the strip by exactly 1000 until -12000.
		for (int page = 1; page <= 12; page++)
		{
			Assert.Contains("Levels active position (" + (-1000 * page) + ", 0, 0)", Play("click LvlSelNext\nwait 0.4\nshow"));
		}
		// One more press at the far end, like LvlSelPrev at 0 above, should not move the strip
		// past its end.
		Assert.Contains("Levels active position (-12000, 0, 0)", Play("click LvlSelNext\nwait 0.4\nshow"));
		Assert.Contains("Levels active position (-11000, 0, 0)", Play("click LvlSelPrev\nwait 0.4\nshow"));
	}

	[Fact]
	public void OnlyAnUnlockedLevelButtonStartsItsLevel()
	{
		PlayerPrefs.SetInt("TotalLevelsUnlocked", 3);
		Play(ToLevelSelection);
		// A locked level's button loads nothing, so the scene stays LevelSelection and no
		// CurrentLevel pref is written.
		string locked = Play("click Level4\nwait 0.04\nshow");
		Assert.Contains("scene: LevelSelection timeScale", locked);
		Assert.DoesNotContain("CurrentLevel", locked);
		Assert.Equal("ad: interstitial shown\nscene: Loading\nscene: MainLevel\n", Play("click Level3\nwait 0.02"));
		Assert.Contains("pref CurrentLevel: 3\n", Play("show"));
	}

	[Fact]
	public void PlaySceneSetsUpTheLevelAndSwitchesTheCamera()
	{
		Play(ToLevel1);
		string start = Play("wait 2.48\nshow");
		// Host puts each LevelnPos at (n * 100, 0, 0), so an x of 100 shows the car placed on
		// Level1Pos.
		Assert.Contains("PlayerAuto active position (100, 0, 0)", start);
		Assert.Contains("Level1 active", start);
		Assert.Contains("PlayerCanvas active", start);
		Assert.Contains("HelpPatch active", start);
		Assert.Contains("StartCam active", start);
		Assert.Contains("CarCam inactive", start);
		string switched = Play("wait 0.02\nshow");
		Assert.Contains("HelpPatch inactive", switched);
		Assert.Contains("StartCam inactive", switched);
		Assert.Contains("CarCam active", switched);
		// The retry should map this out-of-range level onto Level8, whose position is 800, with a
		// one-minute timer.
		PlayerPrefs.SetInt("CurrentLevel", 16);
		string replay = Play("click RetryBtn\nwait 0.04\nshow");
		Assert.Contains("PlayerAuto active position (800, 0, 0)", replay);
		Assert.Contains("Level8 active", replay);
		Assert.Contains("HelpPatch inactive", replay);
		Assert.Contains("TimerText active position (0, 0, 0) scale (1, 1, 1) text \"01:00\"", replay);
	}

	[Fact]
	public void CountdownFailsTheLevelWhenItReachesZero()
	{
		Play(ToLevel1);
		// After 1 s the count reads 01:59, so 118.98 s more leave it at 00:01, and the next single
		// frame reaches zero.
		Assert.Contains("text \"01:59\"", Play("wait 1\nshow"));
		string last = Play("wait 118.98\nshow");
		Assert.Contains("text \"00:01\"", last);
		Assert.DoesNotContain("LevelFail", last);
		Assert.Equal("Level Fail here\nscene: LevelFail\n", Play("wait 0.02"));
	}

	[Fact]
	public void PauseHoldsTheCountdownUntilResumedAndItsButtonsLeave()
	{
		Play(ToLevel1 + "\nwait 1");
		// With timeScale at 0 each frame adds round(20 * 0) = 0 ms, so no Invoke or tween falls
		// due and the count stays at 01:59 through the 5 s.
		string paused = Play("click PauseBtn\nwait 5\nshow");
		Assert.Contains("ad: interstitial shown\n", paused);
		Assert.Contains("timeScale: 0\n", paused);
		Assert.Contains("PausePanel active", paused);
		Assert.Contains("text \"01:59\"", paused);
		string resumed = Play("click ResumeBtn\nwait 1\nshow");
		Assert.Contains("timeScale: 1\n", resumed);
		Assert.Contains("PausePanel inactive", resumed);
		Assert.Contains("text \"01:58\"", resumed);
		// Leaving by RetryBtn or HomeBtn from the pause panel should put timeScale back to 1 in
		// the newly loaded scene.
		Assert.Contains("scene: Loading\nscene: MainLevel\nscene: MainLevel timeScale: 1\n", Play("click PauseBtn\nclick RetryBtn\nwait 0.02\nshow"));
		Assert.Contains("ad: unity ad shown\nscene: Loading\nscene: Menu\nscene: Menu timeScale: 1\n", Play("wait 0.02\nclick PauseBtn\nclick HomeBtn\nwait 0.02\nshow"));
	}

	[Fact]
	public void WaterFailsTheLevelAndStopFinalCompletesIt()
	{
		Play(ToLevel1);
		// Touching an object that is neither the water nor StopFinal should print nothing and load
		// no scene.
		Assert.Equal("", Play("enter Level1Pos"));
		Assert.Equal("level fail here\nscene: LevelFail\n", Play("enter water"));
		Play("click LcRetryBtn\nwait 0.04");
		Assert.Equal("Level Complete here\nscene: LevelComplete\n", Play("enter StopFinal"));
	}

	[Fact]
	public void LevelCompleteUnlocksTheNextLevelOnlyFromTheNewest()
	{
		Play(ToLevel1 + "\nenter StopFinal");
		string done = Play("wait 0.02\nshow");
		Assert.Contains("pref TotalLevelsUnlocked: 2\n", done);
		Assert.Contains("NextBtn active position (0, 0, 0) scale (0, 0, 1)", done);
		Assert.Contains("HomeBtn active position (0, 0, 0) scale (1, 1, 1)", Play("wait 1.3\nshow"));
		Assert.Contains("scene: Loading\nscene: MainLevel\n", Play("click LcRetryBtn\nwait 0.04"));
		// Level 1 was finished once already, so completing it again leaves the unlocked count at
		// 2.
		Assert.Contains("pref TotalLevelsUnlocked: 2\n", Play("enter StopFinal\nwait 0.02\nshow"));
		Assert.Contains("scene: Loading\nscene: LevelSelection\n", Play("click LcNextBtn\nwait 0.02"));
	}

	[Fact]
	public void LevelFailButtonsPopInAndLeadOn()
	{
		Play(ToLevel1 + "\nenter water");
		Assert.Contains("RetryBtn active position (0, 0, 0) scale (0, 0, 1)", Play("wait 0.02\nshow"));
		Assert.Contains("HomeBtn active position (0, 0, 0) scale (1, 1, 1)", Play("wait 1.3\nshow"));
		Assert.Contains("scene: Loading\nscene: MainLevel\n", Play("click LcRetryBtn\nwait 0.04"));
		Assert.Contains("scene: Loading\nscene: Store\n", Play("enter water\nwait 0.02\nclick StoreBtn\nwait 0.02"));
	}

	[Fact]
	public void PurchasesFailUnpaidUntilTheProductIsOwned()
	{
		Play("wait 2\nclick StoreBtn\nwait 0.02");
		// The inventory answers at once with no purchases and one sku entry for each product
		// asked, and the purchase then fails unpaid.
		Assert.Equal("queryInventorySucceededEvent. total purchases: 0, total skus: 2\n[]\n[" + NoAds + ", " + UnlockLevels + "]\nNo Ads\n", Play("click NoAds"));
		Assert.Contains("total purchases: 0", Play("click UnlockAllLevels"));
		Assert.DoesNotContain("pref", Play("show"));
		// Owning the product makes the next inventory answer list it, which should record NoAdsBuy
		// and stop the interstitials.
		GoogleIAB.owned.Add(NoAds);
		Assert.Contains("pref NoAdsBuy: 1\n", Play("click NoAds\nshow"));
		Assert.DoesNotContain("interstitial", Play("click HomeBtn\nwait 0.3\nclick PlayBtn\nwait 0.02"));
	}

	[Fact]
	public void OwnedProductsRemoveAdsAndUnlockEveryLevelFromTheStart()
	{
		// Owned before the first scene's inventory query, so both products should take effect from
		// the start.
		GoogleIAB.owned.Add(NoAds);
		GoogleIAB.owned.Add(UnlockLevels);
		string play = Play(ToLevelSelection + "\nshow");
		Assert.DoesNotContain("interstitial", play);
		Assert.Contains("pref NoAdsBuy: 1\npref TotalLevelsUnlocked: 25\n", play);
		Assert.Contains("Lock25 inactive", play);
		Assert.Contains("Levels active position (-12000, 0, 0)", play);
	}
}
