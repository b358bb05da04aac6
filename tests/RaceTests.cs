/*
 * Tests for the race scene and the level's separate scripts, driven through the shared host. Each
 * test builds the objects it needs, advances simulated time in half-second frames, feeds
 * checkpoints, triggers, clicks or touches, and asserts on the state that results. Started and
 * Pass set up most race tests: a race is built, its countdown is run out, and checkpoint hits are
 * then sent one frame at a time. Many assertions compare tuples, so several values are checked
 * together in one call.
 */
using UnityEngine;
using Xunit;

// 002_AssemblyUnityScript: the race, its finish and the level's controls, texts and helpers.
public class RaceTests : GameTest
{
	// A race whose countdown has run: cubik is at y 1.
	static Race Started()
	{
		// Eight half-second steps make four seconds. The countdown test shows "GO" after seven
		// steps and the countdown object gone after the eighth, so a race returned here has its
		// racers already released.
		Race race = new Race();
		Steps(8);
		return race;
	}

	// Each racer runs into its checkpoints from..to, one a frame.
	static void Pass(int from, int to, params MonoBehaviour[] racers)
	{
		// The range is inclusive, and every listed racer hits checkpoint n in the same frame.
		// Pass(1, 20) therefore takes 20 frames, or ten simulated seconds.
		for (int n = from; n <= to; n++)
		{
			foreach (MonoBehaviour racer in racers)
				Race.Pass(racer, n);
			Host.Step(0.5f);
		}
	}

	static GameObject Inset(Component button)
	{
		// A 100 by 100 inset at the origin means a Finger below 100 lands on the button and one at
		// 300 or 500 misses it.
		button.gameObject.AddComponent<GUITexture>().pixelInset = new Rect(0f, 0f, 100f, 100f);
		// The GameObject is returned so the caller can fetch whichever component it needs from it.
		return button.gameObject;
	}

	static Touch Finger(float x, TouchPhase phase)
	{
		// Using x for both coordinates places a touch on the diagonal, so one number decides
		// whether it falls inside the inset.
		return new Touch { position = new Vector2(x, x), phase = phase };
	}

	[Fact]
	public void CountdownHoldsTheRacersThenReleasesThemAndStartsTheRace()
	{
		Race race = new Race();
		Host.Step(0.5f);
		// After one step (0.5 s) the countdown shows 3, the rivals are held kinematic and the
		// player has no gravity.
		Assert.Equal(("3", true, false), (race.countdown.CountdownText.text, race.rival4.rigidbody.isKinematic, race.player.rigidbody.useGravity));
		Steps(2);
		Assert.Equal("2", race.countdown.CountdownText.text);
		Steps(2);
		Assert.Equal("1", race.countdown.CountdownText.text);
		Steps(2);
		// At 3.5 s the text reads GO, the countdown has moved to x 0.4 and cubik has been raised
		// to y 1.
		Assert.Equal(("GO", 0.4f, 1f), (race.countdown.CountdownText.text, race.countdown.transform.position.x, race.cubik.transform.position.y));
		Assert.Equal((false, true), (race.rival4.rigidbody.isKinematic, race.player.rigidbody.useGravity));
		Steps(1);
		Assert.Null(GameObject.Find("countdown"));
	}

	[Fact]
	public void PlayerRacesTwoLapsFinishesFirstAndSeesTheEndScreen()
	{
		Race race = Started();
		Pass(1, 1, race.player);
		Assert.Equal((false, true), (race.player.Checkpoint1.active, race.player.Checkpoint2.active));
		Assert.Same(race.player.Checkpoint2.transform, race.player.CurrentCheckpoint);
		// rival1 runs with the player here, and the player's lap text must still change after
		// checkpoint 10.
		Pass(2, 10, race.player, race.rival1);
		Assert.Equal("Lap 2/2", race.player.LapText.text);
		Pass(11, 20, race.player);
		// Crossing the last of the 20 checkpoints moves the interface to y 5000 and sets cubik
		// back to y 0.
		Assert.Equal((5000f, 0f), (race.player.interfac.transform.position.y, race.cubik.transform.position.y));
		Assert.Equal((true, "1st", Color.yellow), (race.player.endpos.active, race.player.endpos.guiText.text, race.player.endpos.guiText.material.color));
		Steps(3);
		// CheckpointsPassed is 35 against 20 checkpoints, so first place adds 15. The end screen
		// is not shown yet.
		Assert.Equal((35f, false), (race.player.CheckpointsPassed, race.player.gameend.active));
		Steps(1);
		Assert.Equal((true, false), (race.player.gameend.active, race.player.UiObject.active));
		// The race lasted 20 frames of 0.5 s, which gives the time 0:10.
		Assert.Equal(("0:10", "0:05"), (race.player.guiTime.text, race.player.besttime));
	}

	[Theory]
	[InlineData(2, "2nd", 30f)]
	[InlineData(3, "3rd", 25f)]
	[InlineData(4, "", 23f)]
	[InlineData(5, "", 20f)]
	public void FinishBonusFollowsThePlaceAndIsGivenOnce(int place, string shown, float passed)
	{
		Race race = Started();
		MonoBehaviour[] rivals = { race.rival1, race.rival2, race.rival3, race.rival4 };
		// The range keeps the first place - 1 rivals, who all finish before the player. For place
		// 2 that is only rival1, and for place 5 it is all four.
		Pass(1, 20, rivals[..(place - 1)]);
		Pass(1, 20, race.player);
		// Four further steps must not raise the count again, which shows the bonus is added once.
		// Over the 20 checkpoints the bonus is 10, 5, 3 or 0 for places 2 to 5.
		Steps(4);
		Assert.Equal((passed, shown, Color.white), (race.player.CheckpointsPassed, race.player.endpos.guiText.text, race.player.endpos.guiText.material.color));
		Assert.True(race.player.gameend.active);
	}

	[Fact]
	public void RivalsFollowThePlayersCheckpointsRespawnAndGetTheirFinishBonus()
	{
		Race race = Started();
		// rival2 and rival3 must share the player's checkpoint positions, since their respawn
		// points are checked further down.
		Assert.Equal(race.player.Checkpoint5.transform.position, race.rival2.Checkpoint5.transform.position);
		Assert.Equal(race.player.Checkpoint5.transform.position, race.rival3.Checkpoint5.transform.position);
		Pass(1, 1, race.rival2, race.rival3);
		Trigger(race.rival2, "Untagged");
		Trigger(race.rival3, "Untagged");
		// The untagged trigger does not respawn them at once: after three steps rival2 is still at
		// the origin.
		Steps(3);
		Assert.Equal(Vector3.zero, race.rival2.transform.position);
		Steps(1);
		Assert.Equal((new Vector3(10f, 0f, 0f), new Vector3(10f, 0f, 0f)), (race.rival2.transform.position, race.rival3.transform.position));
		Pass(2, 12, race.rival2, race.rival3);
		Trigger(race.rival2, "Untagged");
		Trigger(race.rival3, "Untagged");
		Steps(4);
		// After checkpoint 12 the same trigger puts both rivals at x 120 instead of x 10.
		Assert.Equal((new Vector3(120f, 0f, 0f), new Vector3(120f, 0f, 0f)), (race.rival2.transform.position, race.rival3.transform.position));
		Assert.NotNull(GameObject.Find("reff"));
		Pass(1, 20, race.rival1);
		Pass(13, 20, race.rival2);
		Pass(13, 20, race.rival3);
		Pass(1, 20, race.rival4);
		// rival1 through rival4 finish in that order and get 35, 30, 25 and 23, the same totals as
		// a player in those places. The first two report WaypointsReached and the last two
		// CheckpointsPassed.
		Assert.Equal((35f, 30f, 25f, 23f), (race.rival1.WaypointsReached, race.rival2.WaypointsReached, race.rival3.CheckpointsPassed, race.rival4.CheckpointsPassed));
	}

	[Fact]
	public void PlacesRankThePlayerAmongTheRivals()
	{
		Race race = Started();
		// After these calls rival1 has 7 checkpoints, rival2 has 6 and the player has 5, so the
		// player is third and the display reads 3/3.
		Pass(1, 5, race.player, race.rival1, race.rival2);
		Pass(6, 6, race.rival1, race.rival2);
		Pass(7, 7, race.rival1);
		Steps(2);
		PositionPlayers places = race.positions.GetComponent<PositionPlayers>();
		Assert.Equal((3, "3/3"), (places.playerpos, race.display.guiText.text));
		Assert.Equal((places.all1, places.Pall), (places.position[4], places.position[2]));
	}

	[Fact]
	public void PlayerTiedWithARivalSharesTheBetterPlace()
	{
		Race race = Started();
		// The player and rival2 are level on 3 and rival1 leads on 4. The tied player is given
		// place 2, not 3.
		Pass(1, 3, race.player, race.rival1, race.rival2);
		Pass(4, 4, race.rival1);
		Steps(2);
		PositionPlayers places = race.positions.GetComponent<PositionPlayers>();
		Assert.Equal(places.Pall, places.all2);
		Assert.Equal(2, places.playerpos);
	}

	[Fact]
	public void FinishLineEndsTheLevelForTheTruck()
	{
		// moshe starts at 5 so the test can see the finish reset it to 0.
		MycarControl.moshe = 5;
		GameObject cams = Add<ChangCamers>("mCams").gameObject, controls = Scene.Make("Controles");
		AudioSource truck = Add<AudioSource>("firetruck");
		konec end = Add<konec>("finish");
		end.ActiveCamera = Add<Camera>("end camera");
		end.WinObject = Scene.Make("win", 0f, false);
		konec1 end1 = Add<konec1>("finish 1");
		end1.konec = Add<Camera>("end camera 1");
		end1.WinObject = Scene.Make("win 1", 0f, false);
		end1.learn = Scene.Make("learn");
		end1.loma = Scene.Make("loma");
		Scene.Make("arrow_pointer");
		Add<konec2>("pointer");
		Host.Step(0.5f);
		Assert.Equal((false, false, false), (end.ActiveCamera.enabled, end1.konec.enabled, end1.learn.active));
		Assert.Null(GameObject.Find("arrow_pointer"));
		// A trigger tagged pw is ignored. Only the tag fir ends the level.
		Trigger(end, "pw");
		Assert.False(end.WinObject.active);
		Trigger(end, "fir");
		Assert.Equal((true, false, 0, true), (end.WinObject.active, truck.enabled, MycarControl.moshe, end.ActiveCamera.enabled));
		Assert.Equal((false, false, false), (cams.active, controls.active, truck.gameObject.active));
		// The objects that the first finish switched off are turned back on, so the test can see
		// the second finish script switch them off again.
		foreach (GameObject go in new[] { cams, controls, truck.gameObject })
			go.SetActive(true);
		truck.enabled = true;
		Trigger(end1, "fir");
		Assert.Equal((false, true, true, false, true), (end1.loma.active, end1.learn.active, end1.WinObject.active, truck.enabled, end1.konec.enabled));
		Assert.Equal((false, false, false), (cams.active, controls.active, truck.gameObject.active));
	}

	[Fact]
	public void GameEnderStopsTheLevelAfterTwoSeconds()
	{
		Scene.Make("Player Relative Controls");
		ChangCamers cams = Add<ChangCamers>("mCams");
		GameObject bullet = Host.Prefab("bullet");
		bullet.AddComponent<Rigidbody>();
		GameEnder ender = Add<GameEnder>("ender");
		ender.bullet = bullet.rigidbody;
		ender.startPoint = Scene.Make("start point", 3f).transform;
		ender.levelSuccess = Host.Prefab("level success").transform;
		// Four steps are two seconds and the level is still running. The fifth step stops it.
		Steps(4);
		Assert.Equal((1f, true), (Time.timeScale, cams.enabled));
		Steps(1);
		Assert.Equal((0f, false), (Time.timeScale, cams.enabled));
		Assert.Null(GameObject.Find("Player Relative Controls"));
		// The bullet named here is placed at the start point's height of 3.
		Assert.Equal(3f, GameObject.Find("bullet").transform.position.y);
		Assert.NotNull(GameObject.Find("level success"));
	}

	[Fact]
	public void IntroCameraGivesWayToTheRaceCameras()
	{
		ChangCamers cams = Add<ChangCamers>("mCams");
		nachalo intro = Add<nachalo>("intro");
		intro.nachcam = Add<Camera>("intro camera");
		intro.TimerObject = Scene.Make("timer", 0f, false);
		nachalo1 intro1 = Add<nachalo1>("intro 1");
		intro1.nachcam = Add<Camera>("intro camera 1");
		intro1.TimerObject = Scene.Make("timer 1", 0f, false);
		intro1.KatObject = Scene.Make("kat");
		intro1.LomObject = Scene.Make("lom", 0f, false);
		// Both intro cameras start disabled, so the first step is what enables them.
		intro.nachcam.enabled = intro1.nachcam.enabled = false;
		Host.Step(0.5f);
		Assert.Equal((false, true, true), (cams.enabled, intro.nachcam.enabled, intro1.nachcam.enabled));
		Trigger(intro, "cam");
		Assert.Equal((true, true, false), (intro.TimerObject.active, cams.enabled, intro.nachcam.enabled));
		// The race cameras are switched off again so the test can see the second intro script
		// enable them itself.
		cams.enabled = false;
		Trigger(intro1, "cam");
		Assert.Equal((true, false, true, true, false), (intro1.TimerObject.active, intro1.KatObject.active, intro1.LomObject.active, cams.enabled, intro1.nachcam.enabled));
	}

	[Fact]
	public void ControlSwitchTogglesOnTouchesAndRemovesTheTimerAfterAHundred()
	{
		// Inset returns the GameObject, so controlchange is fetched from it again.
		controlchange change = Inset(Add<controlchange>("change")).GetComponent<controlchange>();
		change.control1 = Scene.Make("control1");
		change.control2 = Scene.Make("control2");
		Scene.Make("timer");
		Host.Step(0.5f);
		Assert.Equal((true, false), (change.control1.active, change.control2.active));
		Host.SetTouches(Finger(300f, TouchPhase.Began));
		Host.Step(0.5f);
		// The touch at 300 lies outside the inset, so camt stays 0.
		Assert.Equal(0f, change.camt);
		Host.SetTouches(Finger(50f, TouchPhase.Began));
		Host.Step(0.5f);
		Assert.Equal((Color.yellow, 1), (change.guiTexture.color, controlchange.PressCount));
		Host.SetTouches(Finger(50f, TouchPhase.Ended));
		Host.Step(0.5f);
		Assert.Equal((Color.gray, false, true), (change.guiTexture.color, change.control1.active, change.control2.active));
		// Setting the count to 99 makes the next press the hundredth. The timer is still there in
		// that frame and gone one frame later.
		controlchange.PressCount = 99;
		Host.SetTouches(Finger(50f, TouchPhase.Began));
		Host.Step(0.5f);
		Assert.NotNull(GameObject.Find("timer"));
		Host.Step(0.5f);
		Assert.Null(GameObject.Find("timer"));
	}

	[Fact]
	public void BrakeButtonsColourOnTouchAndFingersAreCounted()
	{
		GameObject io = Scene.Make("io", 1f);
		GUITexture brake1 = Inset(Add<TouchButtonTormoz1>("brake 1")).GetComponent<GUITexture>();
		GUITexture brake2 = Inset(Add<TouchButtonTormoz2>("brake 2")).GetComponent<GUITexture>();
		Add<povorot>("fingers");
		// Both buttons have the same inset, so the Began touch at 50 colours each of them, but in
		// different colours.
		Host.SetTouches(Finger(50f, TouchPhase.Began), Finger(500f, TouchPhase.Ended));
		Host.Step(0.5f);
		Assert.Equal((Color.green, new Color(0.6f, 1f, 0.1f, 0.5f)), (brake1.color, brake2.color));
		// Two touches are set, but the log reports 1 finger.
		Assert.Contains("User has 1 finger(s) touching the screen", Printed);
		Host.SetTouches(Finger(50f, TouchPhase.Ended));
		Host.Step(0.5f);
		Assert.Equal((Color.gray, Color.grey), (brake1.color, brake2.color));
		// With io lowered from y 1 to 0, the same touch leaves brake1 gray, so the brake depends
		// on io's height.
		io.transform.position = Vector3.zero;
		Host.SetTouches(Finger(50f, TouchPhase.Began));
		Host.Step(0.5f);
		Assert.Equal(Color.gray, brake1.color);
	}

	[Fact]
	public void TextColoursAreSetOnTheirTexts()
	{
		GUIText black = Add<GUIText>("black"), cyan = Add<GUIText>("cyan"), green = Add<GUIText>("green"), awake = Add<GUIText>("awake"), tint = Add<GUIText>("tint");
		black.gameObject.AddComponent<BlackTextColor>();
		cyan.gameObject.AddComponent<CyanTextColor>();
		green.gameObject.AddComponent<GreenTextColor>();
		awake.gameObject.AddComponent<GreenTextColorOnAwake>();
		tint.gameObject.AddComponent<ColorTinter>();
		// Cyan and the awake green are already set before any step. Black and green need a frame
		// first.
		Assert.Equal((Color.cyan, Color.green), (cyan.material.color, awake.material.color));
		Host.Step(0.5f);
		Assert.Equal((Color.black, Color.green), (black.material.color, green.material.color));
		// ColorTinter's colour is given in 255ths: 128, 255, 26, with alpha 128.
		Assert.Equal(new Color(128 / 255f, 1f, 26 / 255f, 128 / 255f), tint.material.color);
	}

	[Fact]
	public void ObjectHelpersKeepPlaceRotationMeshAndTime()
	{
		PersistentObject kept = Add<PersistentObject>("kept");
		Assert.Contains(kept.gameObject, Host.Kept);
		Transform sky = Add<SkyHeightSetter>("sky", 5f).transform, start = Add<StartHeightSetter>("start", 7f).transform;
		Transform target = Scene.Make("target").transform;
		// Tilted and turned: howrot1 takes the turn alone.
		target.eulerAngles = new Vector3(30f, 90f, 0f);
		howrot rot = Add<howrot>("rot");
		howrot1 rot1 = Add<howrot1>("rot1");
		rot.Target = rot1.Target = target;
		GameObject model = Scene.Make("model");
		model.AddComponent<MeshFilter>().mesh = new Mesh();
		model.AddComponent<MeshCollider>();
		model.AddComponent<meshsa>();
		// meshsa has handed the filter's mesh to the collider as soon as it was added, before any
		// step.
		Assert.Same(model.GetComponent<MeshFilter>().mesh, model.GetComponent<MeshCollider>().mesh);
		menga timer = Add<menga>("timer");
		Steps(3);
		// Sky is set to -1400 from 5 and start to 2 from 7. Three half-second steps bring the
		// timer to 1.5.
		Assert.Equal((-1400f, 2f, 1.5f), (sky.position.y, start.position.y, timer.Timer));
		Assert.Equal(target.rotation, rot.transform.rotation);
		Quaternion turned = rot1.transform.rotation;
		// Turning 90 degrees about y alone gives (0, sin 45°, 0, cos 45°), which rounds to 0.7071
		// in y and w.
		Assert.Equal((0f, 0.7071f, 0f, 0.7071f), (turned.x, System.MathF.Round(turned.y, 4), turned.z, System.MathF.Round(turned.w, 4)));
		start.position = new Vector3(0f, 9f, 0f);
		Steps(1);
		// Start is pulled back to 2 from 9. The fourth step would bring the timer to 2, but it
		// reads 0.
		Assert.Equal((2f, 0f), (start.position.y, timer.Timer));
	}
}
