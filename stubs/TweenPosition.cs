// Stand-in for a tween package's TweenPosition (not its code): while enabled it moves its
// transform's localPosition from `from` to `to` over `duration` seconds.
using UnityEngine;

public class TweenPosition : MonoBehaviour
{
	public Vector3 from;
	public Vector3 to;
	public float duration = 1f;
	float elapsed;

	void Update()
	{
		elapsed = System.Math.Min(elapsed + Time.deltaTime, duration);
		transform.localPosition = from + (to - from) * (elapsed / duration);
	}

	/// <summary>Back to the start, to play again.</summary>
	public void ResetToBeginning()
	{
		elapsed = 0f;
		transform.localPosition = from;
	}
}
