using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh scene for each test, with what the engine prints captured: the engine's scene, clock and
/// prefs are static, so tests run one at a time.
/// </summary>
public abstract class SceneTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();

	protected SceneTest()
	{
		Console.SetOut(output);
		Application.LoadLevel(0);
		Application.platform = RuntimePlatform.WindowsEditor;
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1f;
		Time.fixedDeltaTime = 0.02f;
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	protected string Printed { get { return output.ToString(); } }

	protected static GameObject Obj(string name, string tag = "Untagged", bool active = true, GameObject parent = null)
	{
		GameObject go = new GameObject(name) { tag = tag };
		go.SetActive(active);
		if (parent != null)
			go.transform.parent = parent.transform;
		return go;
	}

	protected static Collider Body(string name, string tag = "Untagged")
	{
		return Obj(name, tag).AddComponent<Collider>();
	}

	protected static void Enter(Component target, Collider other)
	{
		target.gameObject.SendMessage("OnTriggerEnter", other);
	}

	protected static void Collide(Component target, Collider other, params ContactPoint[] contacts)
	{
		target.gameObject.SendMessage("OnCollisionEnter", new Collision(other, contacts));
	}

	/// <summary>The main camera with the in-game UI and the dialogs, as the levels hold it.</summary>
	protected static GameDialogs Dialogs()
	{
		GameDialogs dialogs = Obj("Main Camera", "MainCamera").AddComponent<GameDialogs>();
		dialogs.gameUI = Obj("UI");
		dialogs.successDialog = Obj("Success", active: false);
		dialogs.failedDialog = Obj("Failed", active: false);
		return dialogs;
	}
}
