// The scenes, built in code as the scene files would lay them out: flat objects with the scripts of
// src/ and their fields wired. Clip lengths, positions, prices and URLs are plain example values.
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Each builder runs inside a scene load, after the old objects are gone. The new scripts get
/// Awake, OnEnable and Start only on the next frame, so every field set here is in place when they
/// run.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Save keys of the collectable items. Gacha uses an item's index as its soubi number, and
	/// Title's debug list takes all entries but the first.
	/// </summary>
	static readonly string[] Items = { "ski00", "ski01", "ski02", "ski03" };

	/// <summary>
	/// Must run before Engine.Boot, which looks the first scene up in Engine.scenes. A name that is
	/// not registered only logs that the level couldn't be loaded.
	/// </summary>
	public static void Register()
	{
		Engine.scenes["opening"] = Opening;
		Engine.scenes["title"] = Title;
		Engine.scenes["game"] = Game;
		Engine.scenes["result"] = Result;
		Engine.scenes["gacha"] = Gacha;
		Engine.scenes["bottle"] = Bottle;
	}

	static void Opening()
	{
		GameObject first = MainCamera();
		Clips(first, true, "camera_opening:2");
		// The second camera starts inactive with its own clip. The first camera's NextCamera holds
		// it, and the second camera's NextCamera is set to change to title.
		GameObject second = Obj("Camera2", false);
		second.AddComponent<Camera>();
		Clips(second, true, "camera_logo:2");
		first.AddComponent<NextCamera>().nextCamera = second;
		NextCamera last = second.AddComponent<NextCamera>();
		last.sceneChange = true;
		last.sceneName = "title";
		Obj("TapToSkip").AddComponent<CalneniaTapToSkip>().nextScene = "title";
		GameObject logo = Obj("Logo");
		Clips(logo, true, "logo_in:1", "logo_stay:1", "logo_out:1");
		// Only logo_in starts by itself, because automatic play starts the first clip alone. The
		// three clips add up to 3 s.
		logo.AddComponent<AutoAnimChange>().time = 3.5f;
		GameObject chara = Obj("Chara");
		Clips(chara, true, "chara_idle:1", "chara_run:1", "chara_jump:1");
		// These names must match clips added above, since the Animation looks clips up by name and
		// only logs one it cannot find.
		chara.AddComponent<NextAnimPlay>().nextAnim = new[] { "chara_run", "chara_jump" };
	}

	static void Title()
	{
		MainCamera();
		SpriteLocalize logo = Obj("Logo").AddComponent<SpriteLocalize>();
		logo.objJPN = Obj("LogoJa");
		logo.objENG = Obj("LogoEn");
		Obj("Localize").AddComponent<UIAutoLocalize>();
		GameObject fps = Obj("FPS");
		fps.AddComponent<SetFPS>().fps = 60;
		fps.AddComponent<GUIText>();
		fps.AddComponent<ShowFPS>();
		ResetSaveData reset = Obj("ResetSaveData").AddComponent<ResetSaveData>();
		reset.saveName = "kousin";
		CalneniaFlagDebug flags = Obj("FlagDebug").AddComponent<CalneniaFlagDebug>();
		flags.debugMode = true;
		flags.saveData = Items.Skip(1).ToArray();
		Obj("GameCenter").AddComponent<GameCenterStart>();
		Next("StartButton", "game");
		Next("GachaButton", "gacha");
		Next("BottleButton", "bottle");
		Obj("Tweet").AddComponent<UIButtonTweet>();
		Obj("Ranking").AddComponent<UIGameCenter>();
		Obj("Review").AddComponent<UIButtonReview>().urlAndroid = "http://apps.example/review.html";
		Obj("MoreGames").AddComponent<CalneniaMoreGamesAd>().gameFeatTag = "skijump";
		Obj("WebView").AddComponent<CalneniaWebView>().debugMode = true;
		Obj("AndroidManager").AddComponent<CalneniaAndroidManager>().androidActiveFalseList = new[] { Obj("iOSOnly") };
		Ads(false, false, null, Icon<GameFeatIconAd>("IconAdJa"), Icon<calneniaDirectTapIconAd>("IconAdEn"));
	}

	static void Game()
	{
		GameObject camera = MainCamera();
		Clips(camera, false, "fov:1", "fov2:1");
		GameObject ragdoll = Obj("Ragdoll", false, 0, 10, 0);
		// While inactive, the ragdoll does not fall, because only active objects' Rigidbodies are
		// ticked. Its mass of 50 divides each impulse, so a force of 500 adds 10 to its velocity.
		ragdoll.tag = "Player";
		ragdoll.AddComponent<Rigidbody>().mass = 50;
		camera.AddComponent<SkiCamera>().target = ragdoll.transform;
		GameObject player = Obj("Player", true, 0, 10, 0);
		Clips(player, false, "ski_mot:3");
		// The skis start at the floor's height, y 0. Their first tick takes them to about -0.011
		// (9.81/30/30), which is below the floor, so they snap back to 0 and rest, and the Floor's
		// scripts are sent OnCollisionEnter.
		GameObject[] skis = { Obj("SkiLeft", true, -0.2f), Obj("SkiRight", true, 0.2f) };
		foreach (GameObject ski in skis) ski.AddComponent<Rigidbody>();

		GameManager manager = Obj("GameManager").AddComponent<GameManager>();
		manager.player = player;
		manager.playerMesh = Obj("PlayerMesh");
		manager.ragPlayer = manager.playerRagForceObj = ragdoll;
		manager.targetObj = Obj("Target", true, 0, 11, 2);
		manager.skis = skis;
		manager.seStart = Prefab("SeStart");
		manager.seJump = Prefab("SeJump");
		manager.camera = camera;
		manager.playerEffects = new[] { Obj("Wind", false) };
		manager.gauge = Obj("Gauge").AddComponent<UISprite>();
		manager.gauge.fillAmount = 0;
		manager.gaugeAllObj = Obj("GaugeAll", false);
		manager.gradeAllObj = Obj("Grade");
		Clips(manager.gradeAllObj, false, "grade_pop:0.3");
		manager.badObj = Obj("Bad", false);
		manager.goodObj = Obj("Good", false);
		manager.greatObj = Obj("Great", false);
		manager.ultiObj = Obj("Ulti", false);
		manager.soubi = Soubi();

		FloorControl floor = Obj("Floor").AddComponent<FloorControl>();
		// Any active object with a Collider counts as a floor at its own height. A ragdoll let
		// fall from y 10 therefore rests at 0 after about 43 frames, or 1.43 s at 30 fps.
		floor.gameObject.AddComponent<Collider>();
		floor.manager = manager;
		floor.effect = Prefab("LandEffect");
		floor.se = Prefab("SeLand");
		floor.startObj = Obj("StartPoint", true, 0, 10, 0);

		GameObject ui = Obj("UICamera");
		ui.AddComponent<Camera>();
		UIViewport viewport = ui.AddComponent<UIViewport>();
		// The corners span 3 by 5 units around y 10, which is the same 0.6 aspect as the 480 by
		// 800 screen.
		viewport.topLeft = Obj("ViewTopLeft", true, -1.5f, 12.5f).transform;
		viewport.bottomRight = Obj("ViewBottomRight", true, 1.5f, 7.5f).transform;
		Ads(true, false, null, null, null);
	}

	static void Result()
	{
		MainCamera();
		GameObject ui = Obj("UI");
		GameObject player = Obj("ResultPlayer");
		Clips(player, false, "result_good:2", "result_bad:2");
		player.AddComponent<ResultPlayer>().saveData = "kousin";
		// The point key is also the pointSaveData that Gacha gives its UIButtonGacha.
		Prefs("ScoreLabel", "score");
		Prefs("BestLabel", "best");
		Prefs("PointLabel", "point");
		UIButtonTweet tweet = Obj("Tweet").AddComponent<UIButtonTweet>();
		tweet.plusScore = true;
		tweet.scoreSave = "score";
		Obj("Ranking").AddComponent<UIGameCenter>();
		Next("RetryButton", "game");
		Next("TitleButton", "title");
		Obj("ResultDirector").AddComponent<ResultDirector>();
		Ads(false, true, ui, Icon<calneniaAstIconAd>("IconAdJa"), Icon<GameFeatIconAd>("IconAdEn"));
	}

	static void Gacha()
	{
		MainCamera();
		Obj("Background").AddComponent<UITiledSprite>();
		SoubiDisplay preview = Soubi();
		string[] buttons = new string[Items.Length];
		for (int i = 0; i < Items.Length; i++)
		{
			GameObject button = Obj("Collection" + i);
			Clips(button, false, "unlock:1");
			UIButtonCollection collection = button.AddComponent<UIButtonCollection>();
			collection.saveDataBuy = Items[i];
			collection.saveDataParts = "soubi";
			// The index ties the pieces together: Collection2 holds ski02 and number 2, which is
			// also Soubi2's place in the preview's list.
			collection.saveDataNum = i;
			collection.setObj = preview;
			buttons[i] = button.name;
		}
		// The director lives on a prefab outside the scene, registered below under the name
		// gachaName gives, so Resources.Load("Gacha") returns it. A copy made by Instantiate
		// shares these arrays with the prefab.
		UIGachaDirector director = Prefab("Gacha").AddComponent<UIGachaDirector>();
		director.itemPictures = Row("Item", Items.Length, false);
		director.saveData = Items;
		director.buttonName = buttons;
		Resources.prefabs["Gacha"] = director.gameObject;
		UIButtonGacha gacha = Obj("GachaButton").AddComponent<UIButtonGacha>();
		gacha.gachaName = "Gacha";
		gacha.pointSaveData = "point";
		gacha.price = 100;
		gacha.pointLabel = Prefs("PointLabel", "point");
		GameObject mascot = Obj("Mascot");
		Clips(mascot, true, "mascot_idle:1", "mascot_jump:1");
		PlayAnim play = Obj("AnimButton").AddComponent<PlayAnim>();
		play.obj = mascot;
		play.animationName = "mascot_jump";
		Next("BackButton", "title");
		Ads(false, false, null, null, null);
	}

	static void Bottle()
	{
		MainCamera();
		GameDirector director = Obj("GameDirector").AddComponent<GameDirector>();
		director.player = Obj("Chara");
		director.player.tag = "waterChara";
		// Five lives, Life0 to Life4, each with a half-second life_lost clip that waits to be
		// played.
		director.nokori = Row("Life", 5, true, "life_lost:0.5");
		director.wipe = Obj("Wipe");
		Clips(director.wipe, false, "wipe_in:1");
		director.timeRed = Obj("TimeRed").AddComponent<UIFilledSprite>();
		director.finish = Obj("Finish", false);
		director.debugText = Obj("DebugText").AddComponent<GUIText>();
		director.scoreUI = Obj("ScoreLabel").AddComponent<UILabel>();
		director.scoreUI.gameObject.AddComponent<UIGameScore>().label = director.scoreUI;
		BottleManager bottles = Obj("BottleManager").AddComponent<BottleManager>();
		bottles.bottles = Row("Bottle", 3, true, "bottle_shake:0.5");
		bottles.destruction = Row("Broken", 3, false);
		bottles.successEffect = Prefab("HitEffect");
		bottles.missEffect = Prefab("MissEffect");
		bottles.bottleDestroyTime = 0.2f;
	}

	static GameObject Obj(string name, bool active = true, float x = 0, float y = 0, float z = 0)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		// A new object is already active, so for active this call does nothing. For inactive it
		// only flips the flag, since none of the object's scripts is awake yet to get OnDisable.
		o.SetActive(active);
		return o;
	}

	static GameObject[] Row(string prefix, int count, bool active, string clip = null)
	{
		// Names count up from prefix0, so Row("Bottle", 3, ...) gives Bottle0, Bottle1 and
		// Bottle2. The clip is added to each one without autoplay.
		GameObject[] row = Enumerable.Range(0, count).Select(i => Obj(prefix + i, active)).ToArray();
		if (clip != null)
		{
			foreach (GameObject o in row) Clips(o, false, clip);
		}
		return row;
	}

	static GameObject Prefab(string name)
	{
		// Once taken out of Engine.objects, the object gets no frames and Find does not see it.
		return new GameObject(name).Prefab();
	}

	static GameObject MainCamera()
	{
		GameObject camera = Obj("Main Camera");
		// The tag lets Camera.main find this camera. Every scene builds its own, because Load
		// removes all objects that are not kept.
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		return camera;
	}

	/// <summary>
	/// Adds an Animation with clips given as "name:seconds"; automatic plays the first on enable.
	/// </summary>
	static void Clips(GameObject o, bool automatic, params string[] clips)
	{
		Animation animation = o.AddComponent<Animation>();
		animation.playAutomatically = automatic;
		foreach (string clip in clips)
		{
			// Each entry needs the form name:seconds, and an entry without a colon throws. The
			// length is read in the invariant culture, so "0.3" means three tenths on any machine.
			string[] part = clip.Split(':');
			animation.AddClip(part[0], float.Parse(part[1], CultureInfo.InvariantCulture));
		}
	}

	static void Next(string name, string scene)
	{
		UIButtonNextScene button = Obj(name).AddComponent<UIButtonNextScene>();
		button.sceneName = scene;
		button.delayTime = 0.5f;
	}

	static UILabelPrefs Prefs(string name, string key)
	{
		GameObject o = Obj(name);
		// The UILabel is added first, so it exists before UILabelPrefs does. Returning the script
		// lets Gacha pass it on as pointLabel.
		o.AddComponent<UILabel>();
		UILabelPrefs prefs = o.AddComponent<UILabelPrefs>();
		prefs.saveData = key;
		return prefs;
	}

	static SoubiDisplay Soubi()
	{
		SoubiDisplay soubi = Obj("SoubiDisplay").AddComponent<SoubiDisplay>();
		soubi.soubiID = "soubi";
		soubi.soubi = Row("Soubi", Items.Length, true);
		return soubi;
	}

	static GameObject Icon<T>(string name) where T : Component
	{
		GameObject o = Obj(name, false);
		o.AddComponent<T>();
		return o;
	}

	/// <summary>
	/// The ad plug-in's object and the "Ad" manager; iconJa and iconEn are the icon ads by language.
	/// </summary>
	static void Ads(bool hide, bool fullScreen, GameObject hideUI, GameObject iconJa, GameObject iconEn)
	{
		Obj("AdfurikunUtility").AddComponent<AdfurikunUtility>();
		CalneniaAdManager ad = Obj("Ad").AddComponent<CalneniaAdManager>();
		ad.hideFlag = hide;
		ad.fullScreenOn = fullScreen;
		ad.hideUI = hideUI;
		// Icons count as on only when a Japanese icon is given: on in Title and Result, off in
		// Game and Gacha.
		ad.iconOn = iconJa != null;
		ad.AndroidIconAd = iconJa;
		ad.AndroidEnIconAd = iconEn;
	}
}
