// Stand-in for the Unity engine: only the members the game's scripts and the engine's part in
// example/ call. No renderer, physics or audio output; example/ plays the engine's part.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public static Vector3 zero = new Vector3(0, 0, 0);
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public static Quaternion identity = new Quaternion(0, 0, 0, 1);
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1; }
		public static Color cyan = new Color(0, 1, 1), blue = new Color(0, 0, 1), magenta = new Color(1, 0, 1);
		public static Color red = new Color(1, 0, 0), white = new Color(1, 1, 1), yellow = new Color(1, 0.92f, 0.016f);
	}

	public class Material
	{
		public Color color;
		/// <summary>
		/// The property name is ignored and the single color field is set, unlike Unity, which sets
		/// only the named shader property.
		/// </summary>
		public void SetColor(string name, Color value) { color = value; }
	}

	public class GameObject
	{
		static List<GameObject> scene = new List<GameObject>();
		List<Component> components = new List<Component>();
		bool active = true;
		public string name;
		/// <summary>
		/// Any string is accepted as a tag here, unlike Unity, which throws when a tag not defined
		/// in the project is assigned.
		/// </summary>
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			scene.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components) if (c is T) return (T)c;
			return null;
		}

		/// <summary>Calls the named method, of any visibility, on every component that has it.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			// Unlike Unity, which sends no message to an inactive object and by default logs an
			// error when no component has the method, this calls it on inactive objects too and
			// stays silent when none has it.
			foreach (Component c in components.ToArray())
			{
				MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m != null) m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
			}
		}

		public static GameObject Find(string name)
		{
			return scene.Find(g => g.active && g.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return scene.FindAll(g => g.active && g.tag == tag).ToArray();
		}

		/// <summary>Engine's part: drops the loaded scene; its objects get OnDisable and are forgotten.</summary>
		public static void UnloadScene()
		{
			foreach (GameObject g in scene.ToArray()) g.SendMessage("OnDisable");
			scene.Clear();
			MonoBehaviour.pending.Clear();
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal static List<(MonoBehaviour owner, string name, float due)> pending = new List<(MonoBehaviour, string, float)>();
		static float now;

		public void Invoke(string methodName, float time)
		{
			pending.Add((this, methodName, now + time));
		}

		public bool IsInvoking(string methodName)
		{
			return pending.Exists(p => p.owner == this && p.name == methodName);
		}

		/// <summary>Engine's part: moves the clock on; the Invoke calls that fall due run in order.</summary>
		public static void AdvanceClock(float seconds)
		{
			float end = now + seconds;
			while (true)
			{
				int next = -1;
				for (int i = 0; i < pending.Count; i++)
					if (pending[i].due <= end && (next < 0 || pending[i].due < pending[next].due)) next = i;
				if (next < 0) break;
				var call = pending[next];
				pending.RemoveAt(next);
				now = call.due;
				call.owner.GetType().GetMethod(call.name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(call.owner, null);
			}
			now = end;
		}
	}

	public enum ForceMode { Acceleration }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		/// <summary>
		/// The force goes straight into velocity, with no mass or time step, unlike Unity's default
		/// force mode, which applies it over the physics step scaled by mass.
		/// </summary>
		public void AddForce(Vector3 force) { velocity = velocity + force; }
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
		/// <summary>
		/// The mode is ignored and the torque is added in world axes, unlike Unity, which applies
		/// it in the body's local axes according to the mode.
		/// </summary>
		public void AddRelativeTorque(Vector3 torque, ForceMode mode) { angularVelocity = angularVelocity + torque; }
	}

	public struct ContactPoint
	{
		public Vector3 point;
	}

	public class Collision
	{
		public GameObject gameObject;
		public ContactPoint[] contacts;
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (GameObject g in GameObject.FindGameObjectsWithTag("MainCamera")) if (g.GetComponent<Camera>() != null) return g.GetComponent<Camera>();
				return null;
			}
		}

		/// <summary>No renderer: the point comes back as it is.</summary>
		public Vector3 WorldToViewportPoint(Vector3 position) { return position; }
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}

	public class AudioClip
	{
		public string name;
	}

	public class AudioSource : Behaviour
	{
		float vol = 1;
		bool playing;
		public AudioClip clip;
		public bool loop;
		public bool playOnAwake;
		public float volume { get { return vol; } set { vol = Math.Clamp(value, 0f, 1f); } }
		public bool isPlaying { get { return playing; } }

		/// <summary>Prints the clip and volume; the placeholder clips are empty, so only a looping source keeps playing.</summary>
		public void Play()
		{
			if (clip == null) return;
			Console.WriteLine("sound: " + clip.name + " volume " + vol);
			playing = loop;
		}
	}

	public static class Resources
	{
		/// <summary>An AudioClip for a file of that name, with any extension, under Resources/ beside the program.</summary>
		public static object Load(string path)
		{
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			if (!Directory.Exists(dir) || Directory.GetFiles(dir, Path.GetFileName(path) + ".*").Length == 0) return null;
			return new AudioClip { name = Path.GetFileName(path) };
		}
	}

	/// <summary>Kept in a small file beside the program, so settings survive a restart.</summary>
	public static class PlayerPrefs
	{
		static string file = Path.Combine(AppContext.BaseDirectory, "playerprefs.txt");
		static Dictionary<string, int> values;

		static Dictionary<string, int> load()
		{
			if (values == null)
			{
				values = new Dictionary<string, int>();
				if (File.Exists(file))
					foreach (string line in File.ReadAllLines(file)) values[line.Split('=')[0]] = int.Parse(line.Split('=')[1]);
			}
			return values;
		}

		static void save()
		{
			List<string> lines = new List<string>();
			foreach (var kv in load()) lines.Add(kv.Key + "=" + kv.Value);
			File.WriteAllLines(file, lines);
		}

		public static bool HasKey(string key) { return load().ContainsKey(key); }
		public static int GetInt(string key) { int v; return load().TryGetValue(key, out v) ? v : 0; }
		public static void SetInt(string key, int value) { load()[key] = value; save(); }
		public static void DeleteAll() { load().Clear(); save(); }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int width = 1080;
		public static int sleepTimeout;
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		static HashSet<KeyCode> held = new HashSet<KeyCode>();
		public static bool GetKey(KeyCode key) { return held.Contains(key); }

		/// <summary>Engine's part: holds a key down or lets it go.</summary>
		public static void SetKey(KeyCode key, bool down) { if (down) held.Add(key); else held.Remove(key); }
	}

	public static class Application
	{
		/// <summary>Set by Quit; the engine's part stops when it sees it.</summary>
		public static bool quitRequested;
		public static void Quit() { quitRequested = true; }
		public static void OpenURL(string url) { Console.WriteLine("open url: " + url); }
	}

	public static class Random
	{
		static System.Random rng = new System.Random();
		public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
		public static int Range(int min, int max) { return rng.Next(min, max); }
	}

	public static class Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}
}
