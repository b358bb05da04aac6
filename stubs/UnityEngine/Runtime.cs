// Stand-in for Unity's UnityEngine.dll (the engine is not rebuilt): time, input, screen, saved values,
// level loading, logging and the immediate-mode GUI, as the game's scripts call them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1f;
	}

	public enum KeyCode
	{
		Escape = 27,
	}

	public enum TouchPhase
	{
		Began,
		Ended,
		Canceled,
	}

	public struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		public static Vector3 acceleration { get { return Host.acceleration; } }
		public static Touch[] touches { get { return (Touch[])Host.touches.Clone(); } }
		public static int touchCount { get { return Host.touches.Length; } }
		public static Touch GetTouch(int index) { return Host.touches[index]; }
		public static bool GetKeyDown(KeyCode key) { return Host.keys.Contains(key); }
	}

	public static class Screen
	{
		public static int width { get; internal set; }
		public static int height { get; internal set; }
		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static float GetFloat(string key) { return values.TryGetValue(key, out object v) && v is float f ? f : 0f; }
		public static void SetFloat(string key, float value) { values[key] = value; }
	}

	// No scene files exist: loading a level records the level asked for and is done at once.
	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		public static AsyncOperation LoadLevelAsync(string name)
		{
			// Objects already in the scene stay, unlike Unity, where a non-additive load removes
			// those not kept with DontDestroyOnLoad. loadedLevelName also changes at once, where
			// Unity changes it only when the load is done.
			loadedLevelName = name;
			return new AsyncOperation();
		}

		public static AsyncOperation LoadLevelAdditiveAsync(string name)
		{
			return LoadLevelAsync(name);
		}

		public static void OpenURL(string url) { Host.OpenedURL = url; }
		public static void Quit() { Host.QuitAsked = true; }
	}

	public class AsyncOperation
	{
		public bool isDone { get { return true; } }
		public float progress { get { return 1f; } }
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine(message); }
	}

	// The immediate-mode GUI draws nothing here: a button is never pressed.
	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static GUISkin skin;

		public static bool Button(Rect position, string text) { return false; }
	}
}
