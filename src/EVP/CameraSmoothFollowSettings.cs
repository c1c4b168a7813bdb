using System;
using UnityEngine;

namespace EVP {
	/// <summary>
	/// A set of parameters that are controlling the Camera smooth follow controller.
	/// </summary>
	[Serializable]
	public class CameraSmoothFollowSettings {
		/// <summary>
		/// Distance from target.
		/// </summary>
		public float distance = 10f;

		/// <summary>
		/// Height of camera from target.
		/// </summary>
		public float height = 5f;

		/// <summary>
		/// Camera view position ratio.
		/// </summary>
		public float viewHeightRatio = 0.5f;

		/// <summary>
		/// Changes damping factor.
		/// </summary>
		[Space(5)]
		public float heightDamping = 2f;

		/// <summary>
		/// Rotation smooth damping factor.
		/// </summary>
		public float rotationDamping = 3f;

		/// <summary>
		/// Camera follows target velocity.
		/// </summary>
		[Space(5)]
		public bool followVelocity = true;

		/// <summary>
		/// Speed that the camera goes to the target velocity orientation.
		/// </summary>
		public float velocityDamping = 5f;
	}
}
