using System;
using UnityEngine;

namespace EVP {
	/// <summary>
	/// A set of parameters that are controlling the Camera orbit controller.
	/// </summary>
	[Serializable]
	public class CameraOrbitSettings {
		/// <summary>
		/// Distance from target.
		/// </summary>
		public float distance = 10f;

		/// <summary>
		/// Horizontal speed when orbiting.
		/// </summary>
		[Space(5)]
		public float horizontalSpeed = 5f;

		/// <summary>
		/// Vertical speed when orbiting around.
		/// </summary>
		public float verticalSpeed = 2.5f;

		/// <summary>
		/// Distance speed, ie when we zoom in and out.
		/// </summary>
		public float distanceSpeed = 10f;

		/// <summary>
		/// Vertical limiter angle in min (bottom).
		/// </summary>
		[Space(5)]
		public float minVerticalAngle = -20f;

		/// <summary>
		/// Vertical limiter angle in max (up).
		/// </summary>
		public float maxVerticalAngle = 80f;

		/// <summary>
		/// Minimum distance that we can zoom in to.
		/// </summary>
		public float minDistance = 5f;

		/// <summary>
		/// Maximum distance that we can zoom out to.
		/// </summary>
		public float maxDistance = 50f;

		/// <summary>
		/// Orbit damping factor.
		/// </summary>
		[Space(5)]
		public float orbitDamping = 4f;

		/// <summary>
		/// Distance smoothing damping factor.
		/// </summary>
		public float distanceDamping = 4f;
	}
}
