// The rules that the jobs rest on, where a slip would break a job.
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class RuleTests
{
	[Fact]
	public void TapGrade_FollowsTheThresholdsAndTheGaugeDropsPast1point1()
	{
		Start("game");
		Run("wait 2.05");
		(float level, string grade)[] taps = { (0.83f, "Good"), (0.86f, "Great"), (0.96f, "Ulti") };
		foreach (var tap in taps)
		{
			TapAt(tap.level);
			Assert.Equal(new[] { tap.grade }, new[] { "Good", "Great", "Ulti" }.Where(Active));
		}
		// Left alone for 1 s after the run-up, the gauge climbs past 1. Within the next 0.1 s it
		// falls back below 0.1.
		Start("game");
		Run("wait 2.05", "wait 1");
		Assert.True(Gauge() > 1);
		Run("wait 0.1");
		Assert.True(Gauge() < 0.1f);
	}

	[Fact]
	public void GameOver_KeepsABetterBestAndAddsToTheSavedPoints()
	{
		Start("game");
		PlayerPrefs.SetInt("best", 50);
		PlayerPrefs.SetInt("point", 10);
		Run("wait 0.1", "send GameManager GameOver 42");
		// 42 does not beat 50, so best stays at 50 and kousin stays unset at -1. Points still add
		// up, 10 + 42 = 52.
		Assert.Equal(new[] { 50, -1, 52 }, new[] { Pref("best"), Pref("kousin"), Pref("point") });
	}

	[Fact]
	public void Gacha_DoesNothingWhenPointsAreShortAndNeverDrawsIndex0()
	{
		Start("gacha");
		Run("wait 0.1");
		// 99 is one short of the 100-point price. The draw must leave points unchanged and show
		// neither the effect nor any item.
		PlayerPrefs.SetInt("point", 99);
		Run("send GachaButton GetGacha", "wait 0.1");
		Assert.Equal(99, Pref("point"));
		Assert.False(Active("Gacha(Clone)") || Enumerable.Range(0, 4).Any(i => Active("Item" + i)));
		PlayerPrefs.SetInt("point", 3000);
		// 30 draws at 100 points spend exactly 3000. Afterwards items 1 to 3 are all shown while
		// Item0 never is.
		for (int draw = 0; draw < 30; draw++) Run("send GachaButton GetGacha", "wait 0.05");
		Assert.False(Active("Item0"));
		Assert.True(Active("Item1") && Active("Item2") && Active("Item3"));
	}

	[Fact]
	public void Equip_IsRefusedForAnItemNotBought()
	{
		Start("gacha");
		Run("wait 0.1", "send Collection3 PartsSet");
		// Item 3 is not bought, so soubi stays unset at -1 and item 0 remains the one shown.
		Assert.Equal(-1, Pref("soubi"));
		Assert.True(Active("Soubi0") && !Active("Soubi3"));
	}

	[Fact]
	public void Interstitial_ShowsOnEveryThirdLoadAndItsCloseBringsTheUIBack()
	{
		Start("result");
		Run("wait 0.1");
		// Each pass counts one load of the result scene. Only the third load shows the
		// interstitial and hides the UI. Between loads, a retry plays a game that ends with a
		// score of 1.
		for (int load = 1; load <= 3; load++)
		{
			Assert.Equal(load == 3, Output.Contains("[Adfurikun] interstitial 0 shown for Ad"));
			Assert.Equal(load != 3, Active("UI"));
			if (load < 3) Run("send RetryButton NextScene", "wait 0.6", "send GameManager GameOver 1", "wait 3.1");
		}
		// Closing the interstitial brings the hidden UI back.
		Run("send AdfurikunUtility CloseIntersAd");
		Assert.True(Active("UI"));
	}

	[Fact]
	public void MoreGamesAdListAndIconAds_FollowTheLanguage()
	{
		Start("title");
		// In English, the ad list falls back to the store's developer page, and the other-games
		// SDK never starts.
		string said = Run("wait 0.1", "send MoreGames MoreGames", "send WebView ShowAdList");
		Assert.DoesNotContain("[GameFeat]", said);
		Assert.Contains("[OpenURL] https://play.google.com/store/apps/developer?id=calnenia", said);
		Assert.True(Active("IconAdEn") && !Active("IconAdJa"));
		Start("title", SystemLanguage.Japanese);
		// In Japanese, the SDKs start, the icon ad is set, and no URL is opened.
		said = Run("wait 0.1", "send MoreGames MoreGames", "send WebView ShowAdList");
		Assert.Contains("[GameFeat] start skijump", said);
		Assert.Contains("[AppC] Initialize", said);
		Assert.DoesNotContain("[OpenURL]", said);
		Assert.Contains("GameFeatUnityPlugin.setIconAd", said);
		Assert.True(Active("IconAdJa") && !Active("IconAdEn"));
	}
}
