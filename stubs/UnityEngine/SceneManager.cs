// Stand-in for the Unity engine's scene manager (not Unity's code).
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>Records the name loaded and empties the scene, as Application.LoadLevel does.</summary>
		public static void LoadScene(string sceneName)
		{
			Application.LoadLevel(sceneName);
		}
	}
}
