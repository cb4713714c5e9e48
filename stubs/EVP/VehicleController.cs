// Stand-in for the vehicle controller of the EVP vehicle physics package (not its code): its speed
// only. It drives nothing here.
using UnityEngine;

namespace EVP
{
	public class VehicleController : MonoBehaviour
	{
		public float speed;
	}
}
