// Stand-in for Unity's UI package, which is not rebuilt: the members that src/, the example and the tests call.
using System;

namespace UnityEngine.UI {
	public class Image : Component {
		float fill;
		public float fillAmount { get { return fill; } set { fill = Math.Clamp (value, 0f, 1f); } }
	}

	public class Text : Component { public string text; }
	public class Button : Component { public bool interactable = true; }

	public class Slider : Component {
		public float minValue, maxValue = 1;
		float current;
		public float value { get { return current; } set { current = Math.Clamp (value, minValue, maxValue); } }
	}
}
