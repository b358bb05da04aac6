// Stand-in for Unity's UnityEngine.dll (the engine is not rebuilt): the scene's objects and components
// that the game's scripts call, with the engine behaviour that Host.cs drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		/// <summary>
		/// A component passed here is left in place, unlike Unity, which removes it. A GameObject
		/// is dropped from the scene at a later Host.Step, with no OnDestroy sent, unlike Unity.
		/// </summary>
		public static void Destroy(Object obj, float t)
		{
			if (obj is GameObject go)
				Host.destroys.Add((go, Host.time + t));
		}

		public static void DestroyImmediate(Object obj)
		{
			if (obj is GameObject go)
				Host.scene.Remove(go);
		}

		public static Object Instantiate(Object original)
		{
			GameObject source = Owner(original);
			// The copy keeps the plain name, unlike Unity, which appends "(Clone)".
			// MemberwiseClone also leaves arrays and other reference fields shared with the
			// source, where Unity gives the copy its own.
			GameObject copy = new GameObject(source.name);
			copy.components.Clear();
			foreach (Component c in source.components)
			{
				Component clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour b)
					b.awake = b.started = false;
				copy.components.Add(clone);
			}
			foreach (Component clone in copy.components)
				for (Type type = clone.GetType(); type != typeof(Component); type = type.BaseType)
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object value = field.GetValue(clone);
						if (value == source)
							field.SetValue(clone, copy);
						else if (value is Component part && part.gameObject == source)
							field.SetValue(clone, copy.components[source.components.IndexOf(part)]);
					}
			copy.SetActive(source.active);
			return original is GameObject ? copy : copy.components[source.components.IndexOf((Component)original)];
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Instantiate(original);
			Transform transform = Owner(copy).transform;
			transform.position = position;
			transform.rotation = rotation;
			return copy;
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			Host.Kept.Add(Owner(obj));
		}

		// The object itself, or the object that a component sits on.
		static GameObject Owner(Object obj)
		{
			return obj as GameObject ?? ((Component)obj).gameObject;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool activeSelf = true;
		public string tag = "Untagged";

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			components.Add(new Transform { gameObject = this });
			if (inScene)
				Host.scene.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public bool active
		{
			get { return activeSelf; }
			set { SetActive(value); }
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value)
				Awaken();
		}

		void Awaken()
		{
			if (Host.scene.Contains(this))
				foreach (Component c in components.ToArray())
					if (c is MonoBehaviour b && !b.awake)
					{
						b.awake = true;
						Host.Call(b, "Awake");
					}
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public Component GetComponent(string type)
		{
			return components.Find(c => c.GetType().Name == type);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			if (activeSelf)
				Awaken();
			return component;
		}

		public static GameObject Find(string name)
		{
			return Host.scene.Find(go => go.activeSelf && go.name == name);
		}

		public static GameObject FindWithTag(string tag)
		{
			// A tag that is not defined just matches nothing here, unlike Unity, which throws.
			return Host.scene.Find(go => go.activeSelf && go.tag == tag);
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null);
		}

		public void SendMessage(string methodName, object value)
		{
			// A message that no behaviour takes is dropped silently, unlike Unity's default, which
			// logs an error.
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour b)
					Host.Call(b, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public bool active
		{
			get { return gameObject.active; }
			set { gameObject.active = value; }
		}

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awake;
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { owner = this, routine = routine, frame = Host.frame };
			if (coroutine.Advance())
				Host.coroutines.Add(coroutine);
			return coroutine;
		}

		public Coroutine StartCoroutine_Auto(IEnumerator routine)
		{
			return StartCoroutine(routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int frame;
		internal double resumeAt;

		internal bool Advance()
		{
			if (!routine.MoveNext())
				return false;
			// Any yield but WaitForSeconds resumes on the next step, a nested Coroutine included,
			// unlike Unity, which waits for that coroutine to end.
			resumeAt = routine.Current is WaitForSeconds wait ? Host.time + wait.seconds : 0;
			return true;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		// In degrees, in Unity's order: about z first, then x, then y.
		public Vector3 eulerAngles
		{
			get
			{
				float x = rotation.x, y = rotation.y, z = rotation.z, w = rotation.w;
				return new Vector3(
					Degrees(Math.Asin(Math.Clamp(2f * (w * x - y * z), -1f, 1f))),
					Degrees(Math.Atan2(2f * (x * z + w * y), 1f - 2f * (x * x + y * y))),
					Degrees(Math.Atan2(2f * (x * y + w * z), 1f - 2f * (x * x + z * z))));
			}
			set
			{
				System.Numerics.Quaternion turn = System.Numerics.Quaternion.CreateFromYawPitchRoll(
					Radians(value.y), Radians(value.x), Radians(value.z));
				rotation = new Quaternion(turn.X, turn.Y, turn.Z, turn.W);
			}
		}

		static float Degrees(double radians) { return (float)(radians * 180.0 / Math.PI); }
		static float Radians(float degrees) { return (float)(degrees * Math.PI / 180.0); }

		public void Translate(Vector3 translation)
		{
			System.Numerics.Vector3 moved = System.Numerics.Vector3.Transform(
				new System.Numerics.Vector3(translation.x, translation.y, translation.z),
				new System.Numerics.Quaternion(rotation.x, rotation.y, rotation.z, rotation.w));
			position = new Vector3(position.x + moved.X, position.y + moved.Y, position.z + moved.Z);
		}
	}
}
