// Stand-in for the Unity engine's UI (not Unity's code): images and buttons as plain state.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		float fill = 1f;

		/// <summary>Kept between 0 and 1, as Unity does.</summary>
		public float fillAmount
		{
			get { return fill; }
			set { fill = System.Math.Clamp(value, 0f, 1f); }
		}
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}
