/*
 * Runs one session in a fixed order. The game manager starts, the menu picks level 3, and Escape
 * is pressed twice. A race then steps until the countdown lifts cubik to y = 1, the checkpoints
 * are passed, and the run waits for the end screen.
 */
using System;
using UnityEngine;

// Plays the host's part: builds what the scenes would hold, sends the engine's messages, steps frames
// and prints what the game shows, a line a step.
public static class Program
{
	/// <summary>
	/// Each Host.Step advances half a second, so the four closing steps add up to the two seconds
	/// yieldends waits.
	/// </summary>
	const float Frame = 0.5f;

	public static void Main()
	{
		Host.SetScreen(1024, 768);
		Scene.GameManager();
		Host.Step(Frame);
		Console.WriteLine("Level asked for: " + Application.loadedLevelName);

		MenuControl level3 = Scene.Menu();
		level3.gameObject.SendMessage("OnMouseUp");
		Console.WriteLine("\"level 3\" pressed: start screen shown " + level3.screen_enable.active);
		level3.levstart.SendMessage("OnMouseUp");
		Console.WriteLine("Start pressed: level asked for: " + Application.loadedLevelName);

		for (int press = 0; press < 2; press++)
		{
			Host.PressKey(KeyCode.Escape);
			Host.Step(Frame);
			Console.WriteLine("Escape: pause screen open " + (GameObject.Find("Pause screen") != null) + ", time scale " + Time.timeScale);
		}

		Race race = new Race();
		string shown = null;
		while (race.cubik.transform.position.y != 1f)
		{
			Host.Step(Frame);
			if (race.countdown.CountdownText.text != shown)
				Console.WriteLine("Countdown: " + (shown = race.countdown.CountdownText.text));
		}
		MonoBehaviour[] racers = { race.player, race.rival1, race.rival2, race.rival3, race.rival4 };
		for (int n = 1; n <= 20; n++)
		{
			// The racer at index behind passes checkpoint n only while n <= 20 - behind, so the
			// player reaches 20, rival1 stops at 19 and rival4 at 16, which leaves the player
			// ahead.
			for (int behind = 0; behind < racers.Length && n <= 20 - behind; behind++)
				Race.Pass(racers[behind], n);
			Host.Step(Frame);
			if (n == 10)
				Console.WriteLine("Checkpoint 10: " + race.player.LapText.text + ", time " + race.player.guiTime.text);
		}
		Console.WriteLine("Place: " + race.display.guiText.text);
		Console.WriteLine("Finish: " + race.player.endpos.guiText.text);
		for (int step = 0; step < 4; step++)
			Host.Step(Frame);
		Console.WriteLine("End screen on: " + race.player.gameend.active);
	}
}
