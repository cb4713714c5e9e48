// Stand-in for the Unity engine (not Unity's code): a transform with a parent, local position and
// rotation, and the world position and rotation that follow from them (no scale).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		/// <summary>Setting it keeps the world position and rotation, as Unity does.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}

		/// <summary>The direct child of that name, active or not; null when there is none.</summary>
		public Transform FindChild(string name)
		{
			return children.Find(c => c.name == name);
		}

		/// <summary>Moves along the transform's own axes.</summary>
		public void Translate(Vector3 translation)
		{
			position = position + TransformDirection(translation);
		}

		/// <summary>Turns about the transform's own axes, by degrees.</summary>
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			return rotation * direction;
		}

		/// <summary>Turns the forward axis toward the target, keeping the world up axis up.</summary>
		public void LookAt(Transform target)
		{
			Vector3 d = (target.position - position).normalized;
			float toDegrees = 180f / System.MathF.PI;
			rotation = Quaternion.Euler(-System.MathF.Asin(d.y) * toDegrees, System.MathF.Atan2(d.x, d.z) * toDegrees, 0f);
		}

		internal bool IsUnder(Transform root)
		{
			for (Transform t = this; t != null; t = t.parent)
				if (t == root)
					return true;
			return false;
		}
	}
}
