// One test a job of shared/jobs.md, each through the example's scenes and frame loop.
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class JobTests
{
	/// <summary>
	/// Plays one ski jump from a fresh game scene and returns the saved score so callers can
	/// compare jumps. It waits 2.05 s for the player's ski_mot clip, taps once per gauge level
	/// given, then allows 6 s of flight. It then checks that the player mesh is gone, that the
	/// camera sits exactly on the ragdoll, and that the score is the ragdoll's landing depth.
	/// </summary>
	static int Jump(params float[] taps)
	{
		Start("game");
		Assert.Contains("Player: ski_mot", Run("wait 2.05"));
		// TapAt gives up after 60 frames of 0.03 s, so a level the gauge never reaches still taps
		// after about 1.8 s.
		foreach (float level in taps) TapAt(level);
		Run("wait 6");
		Assert.False(Active("PlayerMesh"));
		Vector3 landed = GameObject.Find("Ragdoll").transform.position;
		Assert.Equal(landed.ToString(), GameObject.Find("Main Camera").transform.position.ToString());
		// The score keeps the whole metres of z, so a landing at z 37.8 must save 37.
		Assert.Equal(Mathf.FloorToInt(landed.z), Pref("score"));
		return Pref("score");
	}

	[Fact]
	public void Jump_TapsAddPowerAndTheLandingScoresTheDistance()
	{
		// No taps, so this jump sets the baseline distance.
		int still = Jump();
		Start("game");
		Run("wait 2.05");
		// A tap at 0.96 grades as Ulti (see RuleTests), and that label must vanish within 0.5 s.
		TapAt(0.96f);
		Assert.True(Active("Ulti"));
		Run("wait 0.5");
		Assert.False(Active("Ulti"));
		// An Ulti tap must carry the jumper past the untapped baseline, which shows that taps add
		// power.
		Assert.True(Jump(0.96f) > still);
	}

	[Fact]
	public void GameOver_SavesTheScoreAndLoadsTheResult()
	{
		Start("game");
		string said = Run("wait 0.1", "send GameManager GameOver 42");
		// Pref returns -1 for a missing key. RuleTests shows points growing by the score (10 + 42
		// = 52), so 142 means points stood at 100 here. With no earlier best, 42 becomes the best
		// and kousin is set to 1.
		Assert.Equal(new[] { 142, 42, 42, 1 }, new[] { Pref("point"), Pref("score"), Pref("best"), Pref("kousin") });
		Assert.Contains("[ScoreBoard] com.calnenia.skijump.001 <- 42", said);
		// GameOver was sent 0.1 s in, so the scene is still game 2.9 s later and has changed to
		// result by 3.1 s.
		Run("wait 2.9");
		Assert.Equal("game", Application.loadedLevelName);
		Run("wait 0.2");
		Assert.Equal("result", Application.loadedLevelName);
	}

	[Fact]
	public void Result_PlaysByTheNewBestFlagAndShowsTheLabels()
	{
		Start("result");
		// The prefs are set after Start but before any frame runs, so the result scene reads them
		// on its first frame.
		PlayerPrefs.SetInt("kousin", 1);
		PlayerPrefs.SetInt("score", 42);
		PlayerPrefs.SetInt("best", 50);
		PlayerPrefs.SetInt("point", 142);
		Assert.Contains("ResultPlayer: result_good", Run("wait 0.1"));
		// The result scene clears the new-best flag, so the restart below finds it at 0 and plays
		// result_bad. This also shows that prefs survive Start.
		Assert.Equal(0, Pref("kousin"));
		Assert.Equal(new[] { "42", "50", "142" }, new[] { Label("ScoreLabel"), Label("BestLabel"), Label("PointLabel") });
		Start("result");
		Assert.Contains("ResultPlayer: result_bad", Run("wait 0.1"));
	}

	[Fact]
	public void Tweet_OpensTheUrlByLanguageWithTheScore()
	{
		Start("result");
		PlayerPrefs.SetInt("score", 42);
		// The English text carries the saved score, 42, URL-encoded.
		Assert.Contains("[OpenURL] http://twitter.com/intent/tweet?text=I%20got%2042points%20in%20Android", Run("wait 0.1", "send Tweet Tweet"));
		Start("title", SystemLanguage.Japanese);
		// A Japanese system language selects different tweet text. This call comes from the title
		// scene.
		Assert.Contains("[OpenURL] http://twitter.com/intent/tweet?text=Android%e3%82%a2%e3%83%97%e3%83%aa%20%22", Run("wait 0.1", "send Tweet Tweet"));
	}

	[Fact]
	public void Ranking_ShowsTheBoardThatGameOverSendsTo()
	{
		Start("game");
		// Two game overs submit 17 and then 42. The final 3.1 s wait lets the scene move on before
		// Ranking is asked.
		Run("wait 0.1", "send GameManager GameOver 17", "send GameManager GameOver 42", "wait 3.1");
		// The board lists the higher score first.
		Assert.Contains("[ScoreBoard] com.calnenia.skijump.001: 42, 17", Run("send Ranking Show"));
	}

	[Fact]
	public void Gacha_PaysAndGrantsOneItem()
	{
		Start("gacha");
		// Item 0 is owned from the start: ski00 is 1, Collection0 unlocks, and 100 points are
		// available.
		Assert.Contains("Collection0: unlock", Run("wait 0.1"));
		Assert.Equal(new[] { 1, 100 }, new[] { Pref("ski00"), Pref("point") });
		// One draw costs exactly 100 points, which leaves 0.
		string said = Run("send GachaButton GetGacha", "wait 0.1");
		Assert.Equal("0", Label("PointLabel"));
		// Single throws unless exactly one of Item0 to Item3 is shown after the draw.
		int item = Enumerable.Range(0, 4).Single(i => Active("Item" + i));
		Assert.Equal(1, Pref("ski0" + item));
		Assert.Contains("Collection" + item + ": unlock", said);
		Assert.True(Active("Gacha(Clone)"));
		Run("wait 2");
		// The gacha effect removes itself within 2 s.
		Assert.False(Active("Gacha(Clone)"));
	}

	[Fact]
	public void Equip_ShowsTheBoughtItemHereAndInTheGame()
	{
		Start("gacha");
		PlayerPrefs.SetInt("ski02", 1);
		// Setting ski02 before the first frame marks item 2 as bought, so PartsSet equips it. The
		// Reset that follows must not undo the equip.
		Run("wait 0.1", "send Collection2 PartsSet", "send Collection2 Reset");
		Assert.Equal(2, Pref("soubi"));
		Assert.True(Active("Soubi2") && !Active("Soubi0"));
		// Across the whole run, Collection2 must report its unlock only once.
		Assert.Single(Output.Split('\n'), line => line.Contains("Collection2: unlock"));
		// The equip is kept in the soubi pref, so it survives a trip back to the title and on into
		// the game.
		Run("send BackButton NextScene", "wait 0.6", "send StartButton NextScene", "wait 0.6");
		Assert.Equal("game", Application.loadedLevelName);
		Assert.True(Active("Soubi2") && !Active("Soubi0"));
	}

	[Fact]
	public void SceneFlow_CamerasTapsAndButtonsLoadTheNextScene()
	{
		Start("opening");
		// At 2.1 s Camera2 has taken over from Main Camera, and by 4.1 s the title has loaded.
		Run("wait 2.1");
		Assert.True(Active("Camera2") && !Active("Main Camera"));
		Run("wait 2");
		Assert.Equal("title", Application.loadedLevelName);
		Start("opening");
		// A tap skips the opening at once.
		Run("wait 0.1", "tap");
		Assert.Equal("title", Application.loadedLevelName);
		// StartButton loads the next scene after a delay between 0.4 and 0.6 s.
		Run("wait 0.1", "send StartButton NextScene", "wait 0.4");
		Assert.Equal("title", Application.loadedLevelName);
		Run("wait 0.2");
		Assert.Equal("game", Application.loadedLevelName);
	}

	[Fact]
	public void Localisation_FollowsTheSystemLanguage()
	{
		Start("title", SystemLanguage.Japanese);
		Run("wait 0.1");
		Assert.Equal("Japanese", Localization.instance.currentLanguage);
		Assert.True(Active("LogoJa") && !Active("LogoEn"));
		// Any language other than Japanese, such as French, falls back to English.
		Start("title", SystemLanguage.French);
		Run("wait 0.1");
		Assert.Equal("English", Localization.instance.currentLanguage);
		Assert.True(Active("LogoEn") && !Active("LogoJa"));
	}

	[Fact]
	public void AnimationHelpers_QueueClipsInOrderAndPlayOnCall()
	{
		Start("opening");
		string said = Run("wait 3.6");
		string[] clips = { "Logo: logo_in", "Chara: chara_idle", "Logo: logo_stay", "Chara: chara_run", "Logo: logo_out", "Chara: chara_jump" };
		// The first 12 characters of each printed line are dropped. The Logo and Chara clips must
		// then appear interleaved in exactly this order.
		Assert.Equal(clips, said.Split('\n').Where(line => line.Contains("Logo:") || line.Contains("Chara:")).Select(line => line.Substring(12).Trim()));
		Assert.False(Active("Logo"));
		Start("gacha");
		Assert.Contains("Mascot: mascot_jump", Run("wait 0.1", "send AnimButton UIPlayAnim"));
	}

	[Fact]
	public void Viewport_SpansTheAnchorsAsTheMainCameraSeesThem()
	{
		Start("game");
		Run("wait 0.1");
		Camera camera = GameObject.Find("UICamera").GetComponent<Camera>();
		// The UI camera's viewport covers the middle half of the screen on each axis, from 0.25 to
		// 0.75.
		Assert.Equal(new Rect(0.25f, 0.25f, 0.5f, 0.5f), camera.rect);
		Assert.Equal(0.5f, camera.orthographicSize);
	}

	[Fact]
	public void FrameRate_IsSetAndShown()
	{
		Start("title");
		Run("wait 1.1");
		Assert.Equal(1f / 60, Time.deltaTime);
		// The FPS label may be off from 60 by up to 1.
		Assert.Equal(60, float.Parse(GameObject.Find("FPS").GetComponent<GUIText>().text), 1);
	}

	[Fact]
	public void SaveDataTools_ResetAtStartAndOpenOrCloseEveryKey()
	{
		Start("title");
		// The title scene clears the new-best flag when it starts.
		PlayerPrefs.SetInt("kousin", 1);
		Run("wait 0.1");
		Assert.Equal(0, Pref("kousin"));
		// These debug buttons set every ski0N key for items 1 to 3, to 1 for open and to 0 for
		// close.
		Run("button FULL OPEN");
		Assert.Equal(new[] { 1, 1, 1 }, new[] { Pref("ski01"), Pref("ski02"), Pref("ski03") });
		Run("button FULL CLOSE");
		Assert.Equal(new[] { 0, 0, 0 }, new[] { Pref("ski01"), Pref("ski02"), Pref("ski03") });
	}

	[Fact]
	public void Ads_BannerIconsBackKeyAndButtons()
	{
		Start("title");
		string said = Run("wait 0.2");
		Assert.Contains("[Adfurikun] banner 0 shown", said);
		Assert.Contains("[DirectTap] Icon.Show", said);
		Assert.False(Active("iOSOnly"));
		Assert.Contains("[AppC] PopupAd", Run("button GAMEFEAT"));
		Assert.Contains("[OpenURL] http://apps.example/review.html", Run("send Review Review"));
		Assert.Contains("[OpenURL] https://play.google.com/store/apps/developer?id=calnenia", Run("send WebView ShowAppList"));
		// The back key shows an interstitial rather than quitting. Quitting happens only when that
		// ad's custom close is sent.
		Assert.Contains("[Adfurikun] interstitial 1 shown for Ad", Run("key Escape"));
		Assert.Contains("[Quit]", Run("send AdfurikunUtility CustomCloseIntersAd"));
		Start("game");
		// The title's banner is hidden once the game scene runs.
		Assert.Contains("[Adfurikun] banner 0 hidden", Run("wait 0.2"));
	}

	[Fact]
	public void SignIn_IsAskedAndItsFailureLogged()
	{
		Start("title");
		string said = Run("wait 0.1");
		Assert.Contains("[Social] authentication asked", said);
		Assert.Contains("Failed to authenticate", said);
	}

	[Fact]
	public void Bottle_ScoresAndEndsOnTheFifthMiss()
	{
		Start("bottle");
		Run("wait 1.1", "send GameDirector SetScore 10", "send GameDirector SetScore 5", "wait 0.1");
		Assert.Equal("15", Label("ScoreLabel"));
		// A hit on bottle 0 swaps it for its broken model with a hit effect. A miss on bottle 1
		// shakes it and spawns a miss effect.
		string said = Run("send BottleManager Attacked 0 true", "send BottleManager Attacked 1 false", "wait 0.25");
		Assert.True(!Active("Bottle0") && Active("Broken0") && Active("HitEffect(Clone)") && Active("MissEffect(Clone)"));
		Assert.Contains("Bottle1: bottle_shake", said);
		// Four misses leave the game running, even after 1.5 s.
		Run("send GameDirector Miss", "send GameDirector Miss", "send GameDirector Miss", "send GameDirector Miss", "wait 1.5");
		Assert.False(Active("Finish"));
		Run("send GameDirector Miss");
		// The fifth miss saves the score to step at once.
		Assert.Equal(15, Pref("step"));
		Run("wait 0.95");
		// Finish appears between 0.95 and 1.05 s after the fifth miss. The wipe starts within the
		// next second, and the result scene loads between 2.4 and 2.5 s after Finish.
		Assert.False(Active("Finish"));
		Run("wait 0.1");
		Assert.True(Active("Finish"));
		Assert.Contains("Wipe: wipe_in", Run("wait 1"));
		Run("wait 1.4");
		Assert.Equal("bottle", Application.loadedLevelName);
		said = Run("wait 0.1");
		Assert.Equal("result", Application.loadedLevelName);
		// The bottle score, 15, becomes the high score and the saved points.
		Assert.Equal(new[] { 15, 15 }, new[] { Pref("highScore"), Pref("point") });
		Assert.Contains("[ScoreBoard] com.calnenia.chaba.001 <- 15", said);
	}
}
