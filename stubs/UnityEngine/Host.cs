// Stand-in for the Unity player's loop (the engine is not rebuilt): the host (the example, a test) steps
// frames, sends the engine's messages and sets the input and the screen; the engine records what it was asked.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<(GameObject go, double at)> destroys = new List<(GameObject, double)>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static Touch[] touches = new Touch[0];
		internal static Vector3 acceleration;
		internal static int frame;
		internal static double time;

		public static readonly HashSet<GameObject> Kept = new HashSet<GameObject>();
		public static string OpenedURL;
		public static bool QuitAsked;

		public static GameObject Prefab(string name) { return new GameObject(name, false); }
		public static void PressKey(KeyCode key) { keys.Add(key); }
		public static void SetTouches(params Touch[] current) { touches = current; }
		public static void SetAcceleration(Vector3 value) { acceleration = value; }

		public static void SetScreen(int width, int height)
		{
			Screen.width = width;
			Screen.height = height;
		}

		/// <summary>
		/// Each step calls only Start and Update, then resumes coroutines and handles due destroys.
		/// Unlike Unity's loop, no FixedUpdate, LateUpdate or OnGUI is ever called.
		/// </summary>
		public static void Step(float deltaTime)
		{
			frame++;
			Time.deltaTime = deltaTime * Time.timeScale;
			time += Time.deltaTime;
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject go in scene.ToArray())
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour b)
						live.Add(b);
			foreach (MonoBehaviour b in live)
				if (!b.started && Running(b))
				{
					b.started = true;
					Call(b, "Start");
				}
			foreach (MonoBehaviour b in live)
				if (b.started && Running(b))
					Call(b, "Update");
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (!scene.Contains(c.owner.gameObject) || !c.owner.gameObject.active)
					coroutines.Remove(c);
				else if (c.frame != frame && c.resumeAt <= time + 1e-6)
				{
					c.frame = frame;
					if (!c.Advance())
						coroutines.Remove(c);
				}
			}
			foreach (var d in destroys.ToArray())
				if (d.at <= time + 1e-6)
				{
					scene.Remove(d.go);
					destroys.Remove(d);
				}
			keys.Clear();
		}

		public static void Reset()
		{
			scene.Clear();
			destroys.Clear();
			coroutines.Clear();
			keys.Clear();
			Kept.Clear();
			PlayerPrefs.values.Clear();
			touches = new Touch[0];
			acceleration = Vector3.zero;
			frame = 0;
			time = 0;
			Time.deltaTime = 0f;
			Time.timeScale = 1f;
			SetScreen(0, 0);
			Application.loadedLevelName = null;
			OpenedURL = null;
			QuitAsked = false;
			GUI.matrix = Matrix4x4.identity;
		}

		static bool Running(MonoBehaviour b)
		{
			return b.enabled && b.awake && b.gameObject.active && scene.Contains(b.gameObject);
		}

		// A message reaches the behaviour's method of that name, public or not; one that returns IEnumerator runs as a coroutine.
		internal static void Call(MonoBehaviour b, string message, object value = null)
		{
			for (Type type = b.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
				foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (method.Name == message && method.GetParameters().Length <= 1)
					{
						object result;
						try
						{
							result = method.Invoke(b, method.GetParameters().Length == 0 ? null : new[] { value });
						}
						catch (TargetInvocationException e)
						{
							ExceptionDispatchInfo.Capture(e.InnerException).Throw();
							throw;
						}
						if (result is IEnumerator routine)
							b.StartCoroutine(routine);
						return;
					}
		}
	}
}
