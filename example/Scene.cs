using UnityEngine;

// What the game's scenes would hold, built as the host: public fields are set as the inspector would,
// before the objects wake where their Awake reads them.
public static class Scene
{
	public static GameObject Make(string name, float y = 0f, bool active = true)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(0f, y, 0f);
		go.SetActive(active);
		return go;
	}

	public static tik GameManager()
	{
		GameObject manager = Make("Game Manager");
		manager.AddComponent<IAS_Manager>().BundleID = "com.example.motorace";
		GameObject pause = Host.Prefab("Pause screen");
		pause.AddComponent<preCloseWindow>().selfWindow = pause;
		tik game = manager.AddComponent<tik>();
		game.preCloseScreen = pause.transform;
		return game;
	}

	// The level screen's "level 3" button, with the start screen that it swaps in.
	public static MenuControl Menu()
	{
		Make("rubik");
		MenuControl button = Make("level 3").AddComponent<MenuControl>();
		button.screenName = "level 3";
		button.screen_disable = Make("level screen");
		button.screen_enable = Make("start screen", 0f, false);
		button.camera_disable = Make("level camera").AddComponent<Camera>();
		button.camera_enable = Make("start camera").AddComponent<Camera>();
		button.camera_enable.enabled = false;
		button.levstart = Make("start");
		button.levstart.AddComponent<Startlevel>();
		return button;
	}
}

// A level: the player and the four rivals, each with its own 20 checkpoints, the places, the HUD and the countdown.
public class Race
{
	public GameObject cubik = Scene.Make("cubik");
	public GameObject positions = Scene.Make("positions");
	public pstalk player = Racer<pstalk>("Player", "pw", 0f);
	public stalk1 rival1 = Racer<stalk1>("Ai0Bike1", "1w", 2f);
	public stalk2 rival2 = Racer<stalk2>("Ai0Bike2", "2w", 4f);
	public stalk3 rival3 = Racer<stalk3>("Ai0Bike3", "3w", 6f);
	public stalk4 rival4 = Racer<stalk4>("Ai0Bike4", "4w", 8f);
	public PlayerPositionDisplay display = Text("place", "").gameObject.AddComponent<PlayerPositionDisplay>();
	public RaceStartCountdown countdown = Text("countdown", "").gameObject.AddComponent<RaceStartCountdown>();

	public Race()
	{
		PositionPlayers places = positions.AddComponent<PositionPlayers>();
		player.interfac = Scene.Make("interface");
		player.LapText = Text("lap", "Lap 1/2");
		player.guiTime = Text("time", "");
		player.endpos = Text("endpos", "").gameObject;
		player.endpos.SetActive(false);
		player.gameapos = player.OwnPlayer = display.PositionTracker = positions;
		player.UiObject = Scene.Make("ui");
		player.gameend = Scene.Make("end screen", 0f, false);
		player.FirstLapDone = true;
		rival1.PositionHolder = rival2.PositionHolder = rival3.PositionTracker = rival4.PositionTracker = positions;
		rival2.pstalks = rival3.pstalks = player.gameObject;
		rival2.reff = rival3.reff = Host.Prefab("reff");
		(places.player, places.ai1, places.ai2, places.ai3, places.ai4) = (player.gameObject, rival1.gameObject, rival2.gameObject, rival3.gameObject, rival4.gameObject);
		foreach (MonoBehaviour racer in new MonoBehaviour[] { player, rival1, rival2, rival3, rival4 })
			racer.gameObject.SetActive(true);
		countdown.gameObject.AddComponent<AudioSource>();
		countdown.CountdownText = countdown.guiText;
		countdown.cubik = cubik.transform;
		(countdown.LeadRacer, countdown.Racer1, countdown.Racer2, countdown.Racer3, countdown.Racer4) = (places.player, places.ai1, places.ai2, places.ai3, places.ai4);
	}

	public static GUIText Text(string name, string text)
	{
		GUIText gui = Scene.Make(name).AddComponent<GUIText>();
		gui.text = text;
		return gui;
	}

	// A racer's bike, asleep until its fields are set; its checkpoint n stands 10 m along x in its lane, only the first is on.
	static T Racer<T>(string name, string tag, float lane) where T : MonoBehaviour, new()
	{
		GameObject bike = Scene.Make(name, 0f, false);
		bike.AddComponent<Rigidbody>();
		T racer = bike.AddComponent<T>();
		for (int n = 1; n <= 20; n++)
		{
			GameObject checkpoint = Scene.Make(name + " checkpoint " + n, 0f, n == 1);
			checkpoint.transform.position = new Vector3(10f * n, 0f, lane);
			checkpoint.tag = tag;
			checkpoint.AddComponent<Collider>();
			typeof(T).GetField("Checkpoint" + n).SetValue(racer, checkpoint);
		}
		return racer;
	}

	// The racer's bike runs into its checkpoint n.
	public static void Pass(MonoBehaviour racer, int n)
	{
		GameObject checkpoint = (GameObject)racer.GetType().GetField("Checkpoint" + n).GetValue(racer);
		racer.gameObject.SendMessage("OnTriggerEnter", checkpoint.GetComponent<Collider>());
	}
}
