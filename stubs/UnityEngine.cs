// A plain stand-in for the Unity engine, not the engine: only the members that the scripts call (Unity 4 API) and the few a scene's host needs; no physics, rendering, audio output or navigation.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class GameObject : Object
	{
		public static List<GameObject> scene = new List<GameObject>();

		public string tag = "Untagged";

		public List<Component> components = new List<Component>();

		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SendMessage(string methodName)
		{
			if (components.OfType<MonoBehaviour>().Count(b => b.Call(methodName)) == 0)
			{
				Debug.Log("SendMessage " + methodName + " has no receiver!");
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } }

		public Collider collider { get { return GetComponent<Collider>(); } }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public Animation animation { get { return GetComponent<Animation>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool loaded;

		internal bool Call(string methodName)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.EmptyTypes);
			method?.Invoke(this, null);
			return method != null;
		}

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(Tuple.Create(this, methodName, Time.time + time));
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Vector3 eulerAngles;

		public void Translate(Vector3 translation)
		{
			position += Turn(Turn(Turn(translation, 0, 1, eulerAngles.z), 1, 2, eulerAngles.x), 2, 0, eulerAngles.y);
		}

		// Turns v by degrees in the plane of axes a and b, from a towards b.
		static Vector3 Turn(Vector3 v, int a, int b, float degrees)
		{
			double r = degrees * Math.PI / 180, c = Math.Cos(r), s = Math.Sin(r);
			float[] p = { v.x, v.y, v.z };
			float pa = p[a];
			p[a] = (float)(pa * c - p[b] * s);
			p[b] = (float)(pa * s + p[b] * c);
			return new Vector3(p[0], p[1], p[2]);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

		public override string ToString()
		{
			return FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		/// <summary>
		/// playOnAwake does nothing in this stub, whereas Unity starts the clip when the source
		/// awakes.
		/// </summary>
		public bool loop, playOnAwake, mute, isPlaying;

		public float volume = 1f;

		public void Play()
		{
			// isPlaying stays true until code clears it, unlike Unity, where it turns false when
			// the clip ends.
			isPlaying = true;
			Debug.Log(gameObject.name + " plays " + clip?.name);
		}
	}

	public class Animation : Behaviour
	{
		public string clip;

		public void Play(string animation)
		{
			clip = animation;
			Debug.Log(gameObject.name + " plays animation " + animation);
		}
	}

	public class NavMeshAgent : Behaviour
	{
		public Vector3 destination;

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			// Unity's agent then moves along the navmesh; this stub only stores the target and
			// always returns true.
			return true;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Input
	{
		internal static string[] keys = { }, lastKeys = { };

		public static bool GetKey(string name)
		{
			return keys.Contains(name);
		}

		public static bool GetKeyDown(string name)
		{
			return GetKey(name) && !lastKeys.Contains(name);
		}
	}

	public static class Time
	{
		public static float deltaTime = 0.02f, timeScale = 1f, time;
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static float Range(float min, float max)
		{
			return min + (float)random.NextDouble() * (max - min);
		}
	}

	public static class Application
	{
		public static string loadedLevelName;

		// Loading a level ends the scene that was there, with its pending Invokes.
		public static void LoadLevel(string name)
		{
			// Unity would then load the named level's objects; this stub loads none.
			GameObject.scene.Clear();
			Engine.invokes.Clear();
			loadedLevelName = name;
		}

		public static void Quit()
		{
			Engine.quit = true;
		}
	}

	// The engine's own part: loads what is new in the scene, then plays it in fixed steps.
	public static class Engine
	{
		internal static List<Tuple<MonoBehaviour, string, float>> invokes = new List<Tuple<MonoBehaviour, string, float>>();

		public static bool quit;

		public static void Run(float seconds, params string[] keys)
		{
			List<MonoBehaviour> fresh = Behaviours().Where(b => !b.loaded).ToList();
			foreach (MonoBehaviour b in fresh)
			{
				b.loaded = true;
				b.Call("Awake");
			}
			// Start runs on every new behaviour, disabled ones too, whereas Unity calls Start only
			// once a script is enabled.
			fresh.ForEach(b => b.Call("Start"));
			for (int step = (int)Math.Round(seconds / Time.deltaTime); step > 0 && !quit && Time.timeScale != 0; step--)
			{
				Time.time += Time.deltaTime;
				Input.lastKeys = Input.keys;
				Input.keys = keys;
				// Only FixedUpdate is called; Unity also calls Update and LateUpdate every frame.
				Behaviours().Where(b => b.enabled).ToList().ForEach(b => b.Call("FixedUpdate"));
				// An Invoke falls due on the step nearest its time.
				foreach (var due in invokes.Where(i => i.Item3 < Time.time + Time.deltaTime / 2).ToList())
				{
					invokes.Remove(due);
					due.Item1.Call(due.Item2);
				}
			}
		}

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			return GameObject.scene.SelectMany(o => o.components.OfType<MonoBehaviour>());
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}
}
