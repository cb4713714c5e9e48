// Stand-in for the Unity engine (not Unity's code): sound, animation, cameras and text as plain
// state. What a device would play is printed.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		/// <summary>Plays only while enabled on an active object, as in Unity.</summary>
		public void PlayOneShot(AudioClip clip)
		{
			if (enabled && gameObject.activeInHierarchy)
				Debug.Log("Sound: " + (clip == null ? "none" : clip.name));
		}

		public void Play()
		{
			if (!enabled || !gameObject.activeInHierarchy)
				return;
			isPlaying = true;
			Debug.Log("Sound playing on " + name);
		}
	}

	public class AnimationClip : Object
	{
	}

	public class Animator : Behaviour
	{
		readonly System.Collections.Generic.Dictionary<string, bool> bools = new System.Collections.Generic.Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool(string name)
		{
			bool value;
			return bools.TryGetValue(name, out value) && value;
		}
	}

	public class Camera : Behaviour
	{
	}

	public class TextMesh : Component
	{
	}

	/// <summary>Declared by the menu only; there is no Java side here.</summary>
	public class AndroidJavaClass
	{
	}

	public class AndroidJavaObject
	{
	}
}
