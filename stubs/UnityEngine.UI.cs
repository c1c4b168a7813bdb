// Stand-in for the Unity engine's UI package (UnityEngine.UI): the two widgets that the scripts
// use, holding their values with nothing drawn.
using System;

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text = "";
	}

	public class Slider : Behaviour {
		float current;
		public bool interactable = true;

		// Kept within the slider's range, 0 to 1.
		public float value {
			get { return current; }
			set { current = Math.Clamp (value, 0f, 1f); }
		}
	}
}
