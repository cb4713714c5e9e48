// Stand-in for the Unity engine (not Unity's code): objects, components, behaviours and coroutines,
// with only the members that the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static implicit operator bool(Object o)
		{
			return o != null && !o.destroyed;
		}

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}

		/// <summary>A copy of the GameObject with copies of its components, named "name(Clone)".</summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = new GameObject(original.name + "(Clone)");
			clone.tag = original.tag;
			clone.layer = original.layer;
			clone.activeSelf = original.activeSelf;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			// Only this object's own components are copied, each shallowly; child objects are left
			// out, unlike Unity, which clones the whole hierarchy.
			foreach (Component c in original.components)
			{
				if (c is Transform)
					continue;
				Component copy = (Component)c.MemberwiseClone();
				copy.gameObject = clone;
				if (copy is MonoBehaviour b)
					b.awoken = b.started = false;
				clone.components.Add(copy);
			}
			if (clone.activeInHierarchy)
				clone.Wake();
			return clone;
		}

		/// <summary>Removes the object at the end of the frame, or t seconds of game time later.</summary>
		public static void Destroy(Object obj, float t = 0f)
		{
			Engine.destroys.Add(new KeyValuePair<Object, double>(obj, Engine.now + t));
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get; internal set; } = true;

		public bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		/// <summary>
		/// Only Awake is sent here; Unity also sends OnEnable when the object activates and
		/// OnDisable when it deactivates.
		/// </summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value)
			{
				if (activeInHierarchy)
					Wake();
			}
			else
				Engine.coroutines.RemoveAll(c => c.owner.transform.IsUnder(transform));
		}

		internal void Wake()
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour b && !b.awoken)
				{
					b.awoken = true;
					Engine.Call(b, "Awake");
				}
			foreach (Transform child in transform.children.ToArray())
				if (child.gameObject.activeSelf)
					child.gameObject.Wake();
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T found)
					return found;
			return default(T);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (activeInHierarchy)
				Wake();
			return c;
		}

		/// <summary>Calls the method of that name, public or private, on every MonoBehaviour here.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			if (!activeInHierarchy)
				return;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour b)
					Engine.Call(b, methodName, value);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindWithTag(string tag)
		{
			// An undefined tag simply gives null in this stub, unlike Unity, which throws.
			return Engine.objects.Find(o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		/// <summary>The component on this object, or else on the nearest parent that has one.</summary>
		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				T found = t.gameObject.GetComponent<T>();
				if (found != null)
					return found;
			}
			return default(T);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message)
		{
			Debug.Log(message);
		}

		public Coroutine StartCoroutine(string methodName, object value = null)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			object[] args = m.GetParameters().Length == 0 ? null : new object[] { value };
			return StartCoroutine((IEnumerator)m.Invoke(this, args));
		}

		/// <summary>Runs the routine at once to its first yield; Engine.Step resumes it when its wait is over.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = this, routine = routine };
			if (c.Advance())
				Engine.coroutines.Add(c);
			return c;
		}

		public void StopAllCoroutines()
		{
			Engine.coroutines.RemoveAll(c => c.owner == this);
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double resumeAt;

		/// <summary>Runs to the next yield; false when the routine has ended.</summary>
		internal bool Advance()
		{
			if (!routine.MoveNext())
				return false;
			// Any yield other than WaitForSeconds counts as no wait, so a routine started in
			// Update resumes in the same frame's coroutine pass, where Unity resumes it the next
			// frame.
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			resumeAt = Engine.now + (wait != null ? wait.seconds : 0f);
			return true;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
