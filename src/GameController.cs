using UnityEngine;

public class GameController : MonoBehaviour {
	/// <summary>
	/// Dolars picked up.
	/// </summary>
	public static int Dolar;
}
