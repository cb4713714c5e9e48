// Stand-in for the Unity engine (not Unity's code): the scene, the frame loop, the clock, input,
// prefs, scene loading and the device's side effects, which are printed.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The host's calls: what the engine itself does between frames.</summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		internal static double now;
		const float frame = 0.02f;

		/// <summary>
		/// One frame of 0.02 s of game time, scaled by Time.timeScale: moving rigidbodies, Start,
		/// Update, LateUpdate, due coroutines, then due destroys.
		/// </summary>
		public static void Step()
		{
			Time.deltaTime = frame * Time.timeScale;
			now += Time.deltaTime;
			Input.NextFrame();
			foreach (GameObject o in objects.ToArray())
			{
				Rigidbody body = o.GetComponent<Rigidbody>();
				if (body != null && !body.isKinematic && o.activeInHierarchy)
					o.transform.position = o.transform.position + body.velocity * Time.deltaTime;
			}
			foreach (MonoBehaviour b in Running())
				if (!b.started)
				{
					b.started = true;
					Call(b, "Start");
				}
			foreach (MonoBehaviour b in Running())
				if (b.started)
					Call(b, "Update");
			foreach (MonoBehaviour b in Running())
				if (b.started)
					Call(b, "LateUpdate");
			foreach (Coroutine c in coroutines.ToArray())
				if (c.resumeAt <= now + 1e-4 && coroutines.Remove(c) && c.owner.gameObject.activeInHierarchy && Resume(c))
					coroutines.Add(c);
			foreach (KeyValuePair<Object, double> d in destroys.ToArray())
				if (d.Value <= now + 1e-4 && destroys.Remove(d))
					Remove(d.Key);
			Input.NextFrame();
		}

		/// <summary>As many frames as make that many seconds.</summary>
		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / frame); i > 0; i--)
				Step();
		}

		static List<MonoBehaviour> Running()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray())
				foreach (Component c in o.components.ToArray())
					if (c is MonoBehaviour b && b.enabled && o.activeInHierarchy)
						list.Add(b);
			return list;
		}

		static bool Resume(Coroutine c)
		{
			try
			{
				return c.Advance();
			}
			catch (Exception e)
			{
				Console.WriteLine(e);
				return false;
			}
		}

		/// <summary>
		/// Calls a message method, public or private, if the behaviour has one. As in Unity, an
		/// exception is logged and the frame goes on.
		/// </summary>
		internal static void Call(MonoBehaviour b, string methodName, object value = null)
		{
			if (b.destroyed)
				return;
			foreach (MethodInfo m in b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (m.Name != methodName || m.GetParameters().Length > 1)
					continue;
				try
				{
					object result = m.Invoke(b, m.GetParameters().Length == 0 ? null : new object[] { value });
					if (result is System.Collections.IEnumerator routine)
						b.StartCoroutine(routine);
				}
				catch (TargetInvocationException e)
				{
					Console.WriteLine(e.InnerException);
				}
				return;
			}
		}

		static void Remove(Object obj)
		{
			if (obj is Component c)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			GameObject go = (GameObject)obj;
			foreach (Transform child in go.transform.children.ToArray())
				Remove(child.gameObject);
			if (go.transform.parent != null)
				go.transform.parent.children.Remove(go.transform);
			MarkDestroyed(go);
			objects.Remove(go);
			coroutines.RemoveAll(co => co.owner.gameObject == go);
		}

		static void MarkDestroyed(GameObject go)
		{
			go.destroyed = true;
			foreach (Component c in go.components)
				c.destroyed = true;
		}

		/// <summary>A scene load: every object goes, with its coroutines and pending destroys.</summary>
		internal static void Clear()
		{
			foreach (GameObject o in objects)
				MarkDestroyed(o);
			objects.Clear();
			coroutines.Clear();
			destroys.Clear();
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; } = 0.02f;
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;
	}

	public enum RuntimePlatform
	{
		WindowsEditor = 7,
		Android = 11
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.WindowsEditor;
		public static int loadedLevel { get; private set; }
		public static string loadedLevelName { get; private set; }

		public static void LoadLevel(int index)
		{
			Debug.Log("Load scene " + index);
			loadedLevel = index;
			loadedLevelName = null;
			Engine.Clear();
		}

		public static void LoadLevel(string name)
		{
			Debug.Log("Load scene " + name);
			loadedLevelName = name;
			Engine.Clear();
		}

		public static void OpenURL(string url)
		{
			Debug.Log("Open URL " + url);
		}

		public static void Quit()
		{
			Debug.Log("Quit");
		}
	}

	public enum KeyCode
	{
		Escape = 27,
		Alpha1 = 49,
		Alpha2 = 50
	}

	/// <summary>Press and Release are the host's: the key goes down or up for the next frame.</summary>
	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		static HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		static HashSet<KeyCode> nextDown = new HashSet<KeyCode>(), nextUp = new HashSet<KeyCode>();

		public static void Press(KeyCode key)
		{
			held.Add(key);
			nextDown.Add(key);
		}

		public static void Release(KeyCode key)
		{
			held.Remove(key);
			nextUp.Add(key);
		}

		/// <summary>The keys pressed or released since the last frame go down or up for this one.</summary>
		internal static void NextFrame()
		{
			down = nextDown;
			up = nextUp;
			nextDown = new HashSet<KeyCode>();
			nextUp = new HashSet<KeyCode>();
		}

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}
	}

	public static class Screen
	{
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}
