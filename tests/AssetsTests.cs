/*
 * Drives the game's manager, menu, style and level scripts through the stub host. Each test builds
 * objects with Scene or Race, steps frames, and asserts on fields, saved values, level requests,
 * printed lines and material colours. Bike, Styled, Look and Style make the style checks
 * comparable: a bike's parts start black, and the colours read back by slot are compared with ones
 * computed from the style number. Reflection fills numbered fields (metal1–7, helmmetal1–7,
 * s1–s10, Checkpoint1–20), so those field names are part of what the tests rely on.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// 001_Assets: the game manager, the menus, the bike styles and the helpers of a level.
public class AssetsTests : GameTest
{
	/// <summary>
	/// Each colour gets a new Material, so no two slots share an object and a change shows only in
	/// its own slot.
	/// </summary>
	static Material[] Slots(params Color[] colors)
	{
		return System.Array.ConvertAll(colors, c => new Material { color = c });
	}

	// A bike's three styled parts: helmet slot 0, steer slot 1, body slot 2.
	static (GameObject helmet, GameObject steer, GameObject body) Bike()
	{
		GameObject helmet = Scene.Make("helmet"), steer = Scene.Make("steer"), body = Scene.Make("body");
		helmet.AddComponent<SkinnedMeshRenderer>().materials = Slots(Color.black);
		steer.AddComponent<MeshRenderer>().materials = Slots(Color.black, Color.black);
		body.AddComponent<MeshRenderer>().materials = Slots(Color.black, Color.black, Color.black);
		return (helmet, steer, body);
	}

	// Style n's metal is red n/10, its helmet metal green n/10.
	static void Styled(MonoBehaviour script, (GameObject helmet, GameObject steer, GameObject body) bike)
	{
		// Fields are found by name through reflection. The script must have public fields helmet,
		// steer, body, metal1–7 and helmmetal1–7, or GetField gives null and SetValue throws.
		foreach (string part in new[] { "helmet", "steer", "body" })
			script.GetType().GetField(part).SetValue(script, part == "helmet" ? bike.helmet : part == "steer" ? bike.steer : bike.body);
		for (int n = 1; n <= 7; n++)
		{
			script.GetType().GetField("metal" + n).SetValue(script, new Material { color = new Color(n / 10f, 0f, 0f, 1f) });
			script.GetType().GetField("helmmetal" + n).SetValue(script, new Material { color = new Color(0f, n / 10f, 0f, 1f) });
		}
	}

	static Color[] Look((GameObject helmet, GameObject steer, GameObject body) bike)
	{
		return new[] { bike.helmet.GetComponent<SkinnedMeshRenderer>().materials[0].color, bike.steer.GetComponent<MeshRenderer>().materials[1].color, bike.body.GetComponent<MeshRenderer>().materials[2].color };
	}

	static Color[] Style(int n)
	{
		// The expected look of style n: the helmet takes helmmetal n's green, and the steer and
		// body take metal n's red. For example, Style(2) is green 0.2, red 0.2, red 0.2.
		return new[] { new Color(0f, n / 10f, 0f, 1f), new Color(n / 10f, 0f, 0f, 1f), new Color(n / 10f, 0f, 0f, 1f) };
	}

	[Fact]
	public void GameStartKeepsTheManagerReadsDefaultsAndAsksForTheMenu()
	{
		tik game = Scene.GameManager();
		Assert.Same(game, tik.Instance);
		// Both are checked before any step, so they must already be in place after the component's
		// Awake.
		Assert.Contains(game.gameObject, Host.Kept);
		Host.Step(0.5f);
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal((1, 1, 0f), (tik.los, tik.comlevel, tik.bucks));
		Assert.Contains("Admob account ID has not been set!", Printed);
	}

	[Fact]
	public void LoadingALevelRunsTimeRemovesTheLoadingObjectAndTimesItForAnalytics()
	{
		tik game = Scene.GameManager();
		Steps(8);
		// Nothing is timed before a level has been loaded.
		Assert.DoesNotContain("Loading Time", Printed);
		Scene.Make("loading screen").tag = "Loading";
		// Time scale is zeroed before the load to check that loadLevel puts it back to 1.
		Time.timeScale = 0f;
		game.loadLevel("3");
		Assert.Equal(("3", "3", 1f), (game.curLevel, Application.loadedLevelName, Time.timeScale));
		// FindWithTag sees only active objects in the scene list, so the loading object must be
		// gone or switched off.
		Assert.Null(GameObject.FindWithTag("Loading"));
		Steps(7);
		Assert.Contains("Loading Time / Lv: 3 in 3 seconds - [AD: YES]", Printed);
		// With no interstitial pending, the next load must log AD: NO, and a load timed after a
		// single step reports 0 seconds.
		game.interstitialPending = false;
		game.loadLevel("4");
		Steps(1);
		Assert.Contains("Loading Time / Lv: 4 in 0 seconds - [AD: NO]", Printed);
	}

	[Fact]
	public void ProgressAndMoneyAreKeptAndShown()
	{
		tik game = Scene.GameManager();
		Host.Step(0.5f);
		// incLos takes los from 1 to 2. Zeroing los and comlevel before loadSaveData shows that
		// both come back from the saved values.
		game.incLos();
		tik.comlevel = 5;
		game.updateSaveData();
		tik.los = tik.comlevel = 0;
		game.loadSaveData();
		Assert.Equal((2, 5), (game.getLos(), tik.comlevel));
		tik.bucks = 10f;
		// The moneybox stands at height 25. With 10 bucks the money text must read 35, and with
		// comlevel 5 the level text must read 6.
		Add<bacsadd>("bonus").moneybox = Scene.Make("moneybox", 25f);
		Add<adm>("level done");
		GUIText money = Add<GUIText>("money"), level = Add<GUIText>("level");
		money.gameObject.AddComponent<setmoney>();
		level.gameObject.AddComponent<zzz>();
		Host.Step(0.5f);
		Assert.Equal(("35", "6"), (money.text, level.text));
		tik.bucks = 0f;
		// Clearing bucks and reloading must give 35, so the new total was saved and not only
		// shown.
		tik.moneyload();
		Assert.Equal(35f, tik.bucks);
	}

	[Fact]
	public void FailAdShowsOnEveryThirdFailNeverBeforeTheFirst()
	{
		tik game = Scene.GameManager();
		List<bool> shown = new List<bool>();
		// Each check is made before the fail it counts, so the list covers fails 0 to 6: the ad
		// shows at 3 and 6 but not at 0.
		for (int fails = 0; fails <= 6; fails++, game.incTotalFails())
			shown.Add(game.shouldDisplayFailAd());
		Assert.Equal(new[] { false, false, false, true, false, false, true }, shown);
	}

	[Fact]
	public void BackButtonOpensThePauseScreenOnceOnTheMenuAndClosesIt()
	{
		Scene.GameManager();
		// With rubik at height 1 the first Escape must not pause; once rubik is moved to 0, it
		// does.
		GameObject rubik = Scene.Make("rubik", 1f);
		Host.Step(0.5f);
		Host.PressKey(KeyCode.Escape);
		Host.Step(0.5f);
		// Find sees only active objects in the scene list, and Host.Prefab keeps the pause prefab
		// out of it, so a found "Pause screen" is one placed in the scene.
		Assert.Null(GameObject.Find("Pause screen"));
		rubik.transform.position = Vector3.zero;
		Host.PressKey(KeyCode.Escape);
		Host.Step(0.5f);
		Assert.NotNull(GameObject.Find("Pause screen"));
		Assert.Equal(0f, Time.timeScale);
		Host.PressKey(KeyCode.Escape);
		Host.Step(0.5f);
		Assert.Null(GameObject.Find("Pause screen"));
		Assert.Equal(1f, Time.timeScale);
		// Whatever this fourth Escape does, close_preclose must leave the pause screen shut with
		// time at 1. The quit button is checked only through Host.QuitAsked.
		Host.PressKey(KeyCode.Escape);
		Host.Step(0.5f);
		MenuControl button = Add<MenuControl>("close");
		button.screenName = "close_preclose";
		Click(button);
		Host.Step(0.5f);
		Assert.Null(GameObject.Find("Pause screen"));
		Assert.Equal(1f, Time.timeScale);
		button.screenName = "quit";
		Click(button);
		Assert.True(Host.QuitAsked);
	}

	[Fact]
	public void MenuButtonsSwapScreensLoadLevelsAndOpenPages()
	{
		tik game = Scene.GameManager();
		MenuControl button = Scene.Menu();
		Host.Step(0.5f);
		Click(button);
		Assert.Equal(3, button.levstart.GetComponent<Startlevel>().levnumb);
		Assert.Equal((true, false, true, false), (button.screen_enable.active, button.screen_disable.active, button.camera_enable.enabled, button.camera_disable.enabled));
		// The GoogleAnalytics stub prints each event, so the log line shows the event was sent.
		Assert.Contains("Analytics event: Loading level  / 3", Printed);
		button.screenName = "level 12";
		Click(button);
		Assert.Equal("12", Application.loadedLevelName);
		button.screenName = "lvl_next";
		Click(button);
		// After level 12 was loaded, lvl_next must give curLevel 13.
		Assert.Equal("13", game.curLevel);
		button.screenName = "randomlevel";
		Click(button);
		Assert.InRange(int.Parse(Application.loadedLevelName), 1, 9);
		button.screenName = "menu";
		Click(button);
		Assert.Equal("menu", Application.loadedLevelName);
		button.screen_menu = Scene.Make("pause menu");
		Time.timeScale = 0f;
		button.screenName = "nomenu";
		Click(button);
		Assert.Equal((false, 1f), (button.screen_menu.active, Time.timeScale));
		button.screenName = "rate";
		Click(button);
		// The rate page is built from the BundleID that Scene.GameManager gave IAS_Manager.
		Assert.Equal("https://play.google.com/store/apps/details?id=com.example.motorace", Host.OpenedURL);
		button.screenName = "moregames";
		Click(button);
		Assert.Equal("https://play.google.com/store/apps/developer?id=Example+Studio", Host.OpenedURL);
		button.screenName = "no such button";
		Click(button);
		Assert.Contains("Unknown menu control option!", Printed);
	}

	[Fact]
	public void RestartReloadsTwiceThenOnlyAfterANewStart()
	{
		Scene.GameManager();
		MenuControl button = Scene.Menu();
		button.screenName = "restart";
		Host.Step(0.5f);
		tik.restartvalue = 0;
		List<(int, bool, float)> presses = new List<(int, bool, float)>();
		// Time scale is zeroed before each press, so a press that leaves it at 0, like the third,
		// did no restart.
		for (int press = 0; press < 3; press++)
		{
			Time.timeScale = 0f;
			Click(button);
			presses.Add((tik.restartvalue, tik.yes, Time.timeScale));
		}
		Assert.Equal(new[] { (1, true, 1f), (0, false, 1f), (0, false, 0f) }, presses);
	}

	[Fact]
	public void LevelCarouselShowsOneLevelWrappingWithinOneToTen()
	{
		MenuControl selector = Add<MenuControl>("selector");
		selector.isow = true;
		selector.levels = 1;
		GameObject[] shown = new GameObject[10];
		// shown[i] holds s(i+1), so index 9 is s10 and index 0 is s1.
		for (int n = 1; n <= 10; n++)
			typeof(MenuControl).GetField("s" + n).SetValue(selector, shown[n - 1] = Scene.Make("s" + n));
		MenuControl add = Add<MenuControl>("add"), rem = Add<MenuControl>("rem");
		add.screenName = "add";
		rem.screenName = "rem";
		add.selectval = rem.selectval = selector.gameObject;
		// From level 1, add must give 10 and rem then 1, so the value wraps within 1 to 10 with
		// only the matching s left active. Two steps after each click let the selector update.
		Click(add);
		Steps(2);
		Assert.Equal(10, selector.levels);
		Assert.Equal(new[] { 9 }, System.Array.FindAll(new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 }, i => shown[i].active));
		Click(rem);
		Steps(2);
		Assert.Equal(1, selector.levels);
		Assert.Equal(new[] { 0 }, System.Array.FindAll(new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 }, i => shown[i].active));
	}

	[Fact]
	public void StartButtonLoadsTheChosenLevel()
	{
		tik game = Scene.GameManager();
		Add<Startlevel>("start").levnumb = 7;
		Click(GameObject.Find("start").GetComponent<Startlevel>());
		Assert.Equal(("7", "7"), (Application.loadedLevelName, game.curLevel));
	}

	[Fact]
	public void StyleScreenStepsStylesTintsAndCounts()
	{
		var bike = Bike();
		styles stylecolor = Add<styles>("stylecolor");
		Styled(stylecolor, bike);
		Host.Step(0.5f);
		styles next = Add<styles>("next"), white = Add<styles>("white"), cam = Add<styles>("cam");
		foreach (styles button in new[] { next, white, cam })
		{
			button.gameObject.AddComponent<AudioSource>();
			button.own = stylecolor.gameObject;
			// Every button points its own at the stylecolor object. The next button's screenName
			// is nextstyle, and the others use their object's name.
			button.screenName = button.gameObject.name == "next" ? "nextstyle" : button.gameObject.name;
		}
		Click(next);
		Assert.Equal(2, stylecolor.snumb);
		Assert.Equal(Style(2), Look(bike));
		Click(white);
		Click(cam);
		// white and cam take effect only on the step after tru is set: colour white, cama 1 and
		// all three slots magenta.
		stylecolor.tru = true;
		Host.Step(0.5f);
		Assert.Equal(("white", 1), (stylecolor.colorvalue, stylecolor.cama));
		Assert.Equal(new[] { Color.magenta, Color.magenta, Color.magenta }, Look(bike));
	}

	[Fact]
	public void StylesWrapWithinOneToSevenAndTheLevelBikeBelowZero()
	{
		var bike = Bike();
		styles stylecolor = Add<styles>("stylecolor");
		Styled(stylecolor, bike);
		// Both scripts wrap. styles goes from 0 to 7 and from 8 to 1, and motostyle does the same
		// from −1 and 8.
		stylecolor.snumb = 0;
		stylecolor.change();
		Assert.Equal(7, stylecolor.snumb);
		Assert.Equal(Style(7), Look(bike));
		stylecolor.snumb = 8;
		stylecolor.change();
		Assert.Equal(1, stylecolor.snumb);
		Assert.Equal(Style(1), Look(bike));
		motostyle moto = Add<motostyle>("Game Manager");
		Styled(moto, bike);
		moto.snumb = -1;
		moto.change();
		Assert.Equal(7, moto.snumb);
		Assert.Equal(Style(7), Look(bike));
		moto.snumb = 8;
		moto.change();
		Assert.Equal(1, moto.snumb);
		Assert.Equal(Style(1), Look(bike));
	}

	[Fact]
	public void StyleIsCarriedIntoALevel()
	{
		var menuBike = Bike();
		motostyle moto = Add<motostyle>("Game Manager");
		Styled(moto, menuBike);
		styles stylecolor = Add<styles>("stylecolor");
		Styled(stylecolor, menuBike);
		// With sty in the scene at height 1, motostyle must copy stylecolor's style 5 and colour
		// gray within one step.
		Scene.Make("sty", 1f);
		Host.Step(0.5f);
		stylecolor.snumb = 5;
		stylecolor.colorvalue = "gray";
		Host.Step(0.5f);
		Assert.Equal((5, "gray"), (moto.snumb, moto.colorvalue));
		var bike = Bike();
		GameObject levelBike = Scene.Make("level bike", 0f, false);
		setstyle set = levelBike.AddComponent<setstyle>();
		(set.helmet, set.steer, set.body) = bike;
		// setstyle is added while its object is off, so its Awake runs on SetActive(true), after
		// helmet, steer and body are set. Gray must paint cyan, as in the tint table below.
		levelBike.SetActive(true);
		Assert.Equal(new[] { Color.cyan, Color.cyan, Color.cyan }, Look(bike));
		// moto.body must now be the level bike's body, not the menu bike's.
		Assert.Same(bike.body, moto.body);
	}

	[Fact]
	public void RivalGetsARandomStyleAndColour()
	{
		var bike = Bike();
		startrandomstyle rival = Add<startrandomstyle>("rival");
		Styled(rival, bike);
		Host.Step(0.5f);
		Assert.InRange(rival.snumb, 1, 7);
		// Maps each colour name to the tint expected on all three slots; gray is painted cyan.
		Dictionary<string, Color> tint = new Dictionary<string, Color> { ["green"] = Color.green, ["yellow"] = Color.yellow, ["blue"] = Color.blue, ["gray"] = Color.cyan, ["red"] = Color.red };
		Assert.Equal(new[] { tint[rival.colorvalue], tint[rival.colorvalue], tint[rival.colorvalue] }, Look(bike));
	}

	[Fact]
	public void LevelStartIsLoggedForAnalytics()
	{
		tik game = Scene.GameManager();
		Host.Step(0.5f);
		game.curLevel = "5";
		Add<levelmen>("level");
		// The step lets levelmen log the level held in curLevel.
		Host.Step(0.5f);
		Assert.Contains("Analytics screen: Play level 5", Printed);
	}

	[Fact]
	public void PauseHidesTheBikeGui()
	{
		BikeGUI gui = Add<BikeGUI>("bike");
		fixpreclose fix = Add<fixpreclose>("fix");
		fix.own = gui.gameObject;
		fix.ui = Scene.Make("ui");
		// With time scale 0, the step's deltaTime is 0 too, since Host.Step scales it.
		Time.timeScale = 0f;
		Host.Step(0.5f);
		Assert.Equal((false, false), (gui.enabled, fix.ui.active));
		Time.timeScale = 1f;
		Host.Step(0.5f);
		Assert.Equal((true, true), (gui.enabled, fix.ui.active));
	}

	[Fact]
	public void SoundsFollowTheirSwitches()
	{
		// grou and cubik start at height 1. Moving both to 0 must switch all three sounds off
		// within one step.
		GameObject grou = Scene.Make("grou", 1f), cubik = Scene.Make("cubik", 1f);
		fix sound = Add<fix>("sound");
		sound.aud = Scene.Make("music", 0f, false);
		GameObject engine = Scene.Make("engine", 0f, false);
		proverkaaudio check = engine.AddComponent<proverkaaudio>();
		check.audios = engine.AddComponent<AudioSource>();
		engine.SetActive(true);
		// The engine's AudioSource must be off right after its object wakes.
		Assert.False(check.audios.enabled);
		proverkaaudio1 later = Add<proverkaaudio1>("later");
		later.audios = later.gameObject.AddComponent<AudioSource>();
		later.audios.enabled = false;
		// After 8 steps the music and engine sound are on but later's is still off; 2 more steps
		// turn it on.
		Steps(8);
		Assert.Equal((true, true, false), (sound.aud.active, check.audios.enabled, later.audios.enabled));
		Steps(2);
		Assert.True(later.audios.enabled);
		grou.transform.position = cubik.transform.position = Vector3.zero;
		Steps(1);
		Assert.Equal((false, false, false), (sound.aud.active, check.audios.enabled, later.audios.enabled));
	}

	[Fact]
	public void FallenRiderIsPutOnTheLastCheckpointAfterTheWait()
	{
		// Race.Pass stands for entering a checkpoint. Only checkpoint 1 starts on, and checkpoint
		// n sits at x = 10n in the player's lane 0, so checkpoint 3 is at (30, 0, 0).
		Race race = new Race();
		respawn spawn = race.player.gameObject.AddComponent<respawn>();
		spawn.pstalks = race.player.gameObject;
		GameObject rider = Scene.Make("rider", 0f, false);
		rider.AddComponent<recolision>().ow = race.player.gameObject;
		rider.SetActive(true);
		Host.Step(0.5f);
		Trigger(rider.transform, "pol");
		// A fall with no checkpoint passed must leave the bike at the origin.
		Steps(4);
		Assert.Equal(Vector3.zero, spawn.transform.position);
		// A step follows each pass, so the race scripts can react before the next checkpoint is
		// entered.
		for (int n = 1; n <= 3; n++, Host.Step(0.5f))
			Race.Pass(race.player, n);
		// (0, 1, 0, 0) is a half turn about y, unlike identity, so a copied rotation shows.
		race.player.Checkpoint3.transform.rotation = new Quaternion(0f, 1f, 0f, 0f);
		Trigger(rider.transform, "pol");
		// The wait lasts into the fourth step: after three steps the bike has not moved, and after
		// four it stands on checkpoint 3 with its rotation.
		Steps(3);
		Assert.Equal(Vector3.zero, spawn.transform.position);
		Steps(1);
		Assert.Equal((new Vector3(30f, 0f, 0f), new Quaternion(0f, 1f, 0f, 0f)), (spawn.transform.position, spawn.transform.rotation));
	}

	[Fact]
	public void ScreenFittingScalesCameraAndGui()
	{
		// The expected offsets fit a 1024 by 768 frame centred in the screen: (2048 − 1024) / 2 =
		// 512 across, and later (1536 − 768) / 2 = 384 up.
		Host.SetScreen(2048, 768);
		Prubl prubl = Add<Prubl>("camera");
		prubl.gameObject.AddComponent<Camera>();
		Host.Step(0.5f);
		Assert.Equal(7.68f / 2f, prubl.camera.orthographicSize, 4);
		SKales.BeginGUI();
		Assert.Equal(Matrix4x4.TRS(new Vector3(512f, 0f, 0f), Quaternion.identity, Vector3.one), GUI.matrix);
		SKales.EndGUI();
		Host.SetScreen(1024, 1536);
		SKales.BeginGUI();
		Assert.Equal(Matrix4x4.TRS(new Vector3(0f, 384f, 0f), Quaternion.identity, Vector3.one), GUI.matrix);
		SKales.EndGUI();
		// EndGUI must put the matrix back to identity.
		Assert.Equal(Matrix4x4.TRS(Vector3.zero, Quaternion.identity, Vector3.one), GUI.matrix);
		Host.SetScreen(960, 540);
		GameObject gui = Scene.Make("gui", 0f, false);
		// sdada wakes on SetActive with sizegui 4 already set. OnGUI is sent by hand, since
		// Host.Step never calls it; for 960 by 540 the expected matrix moves by 2, 2 and scales x
		// and y by 2.
		gui.AddComponent<sdada>().sizegui = 4;
		gui.SetActive(true);
		gui.SendMessage("OnGUI");
		Assert.Equal(Matrix4x4.TRS(new Vector3(2f, 2f, 0f), Quaternion.identity, new Vector3(2f, 2f, 1f)), GUI.matrix);
	}

	[Fact]
	public void TiltMovesTheObjectAtMostOneUnitASecondTimesSpeed()
	{
		TouchKodes tilt = Add<TouchKodes>("tilt");
		// The expected moves fit 10 units a second over the half-second step: x = 0.4 × 10 × 0.5 =
		// 2 from −y, and z = 0.3 × 10 × 0.5 = 1.5 from x. The second tilt has length 5 and is cut
		// to (0.8, −0.6), giving 3 and 4.
		Host.SetAcceleration(new Vector3(0.3f, -0.4f, 0f));
		Host.Step(0.5f);
		Assert.Equal(2f, tilt.transform.position.x, 4);
		Assert.Equal(1.5f, tilt.transform.position.z, 4);
		tilt.transform.position = Vector3.zero;
		Host.SetAcceleration(new Vector3(4f, -3f, 0f));
		Host.Step(0.5f);
		Assert.Equal(3f, tilt.transform.position.x, 4);
		Assert.Equal(4f, tilt.transform.position.z, 4);
	}

	[Fact]
	public void TimedObjectIsRemovedAfterFiveSeconds()
	{
		Add<des>("flash");
		Steps(10);
		Assert.NotNull(GameObject.Find("flash"));
		Steps(1);
		Assert.Null(GameObject.Find("flash"));
	}
}
