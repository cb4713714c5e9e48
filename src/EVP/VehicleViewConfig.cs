/*
 * Holds two Transform references and five float view settings as Inspector-editable component
 * fields, with no logic of its own.
 */
using UnityEngine;

namespace EVP{
	public class VehicleViewConfig: MonoBehaviour{

		public Transform lookAtPoint;

		public Transform driverView;

		/// <summary>
		/// Unlike the other floats, this has no initializer, so it stays zero unless set.
		/// </summary>
		public float viewMinHeight;

		public float viewDistance = 20f;

		public float viewHeight = 3.5f;

		public float viewDamping = 3f;

		public float viewMinDistance = 3.8f;

	}

}
