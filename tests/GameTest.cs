using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is one per process, as in Unity: the tests run one at a time, each on a new scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	/// <summary>
	/// Catches everything written to Console.Out during one test; Printed reads it back.
	/// </summary>
	readonly StringWriter printed = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected GameTest()
	{
		Host.Reset();
		Console.SetOut(printed);
	}

	public void Dispose()
	{
		// Puts back the writer saved at construction, so later tests print to the real console
		// again.
		Console.SetOut(console);
	}

	// What the game wrote to the log and the analytics stand-in.
	protected string Printed { get { return printed.ToString(); } }

	protected static void Steps(int count)
	{
		// Every step is half a second of game time, so Steps(4) runs two seconds.
		for (int i = 0; i < count; i++)
			Host.Step(0.5f);
	}

	protected static T Add<T>(string name, float y = 0f) where T : Component, new()
	{
		return Scene.Make(name, y).AddComponent<T>();
	}

	protected static void Click(Component button)
	{
		button.gameObject.SendMessage("OnMouseUp");
	}

	protected static void Trigger(Component what, string tag)
	{
		GameObject other = Scene.Make("trigger " + tag);
		other.tag = tag;
		what.gameObject.SendMessage("OnTriggerEnter", other.AddComponent<Collider>());
	}
}
