// Stand-in for Unity's UI components (UnityEngine.UI): they hold the values the scripts set and nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public enum Type
		{
			Simple,
			Sliced,
			Tiled,
			Filled
		}

		float fill = 1;
		public Sprite sprite;
		public Type type;

		public float fillAmount {
			get { return fill; }
			set { fill = Math.Clamp (value, 0f, 1f); }
		}
	}

	public class Text : Behaviour
	{
		public string text;
	}

	/// <summary>
	/// Fixed to the range 0 to 1, unlike Unity's Slider, which clamps to its minValue and maxValue.
	/// </summary>
	public class Slider : Behaviour
	{
		float current;

		public float value {
			get { return current; }
			set { current = Math.Clamp (value, 0f, 1f); }
		}
	}

	public class Button : Behaviour
	{
		public class ButtonClickedEvent
		{
			readonly List<Action> listeners = new List<Action> ();

			public void AddListener (Action call)
			{
				listeners.Add (call);
			}

			public void Invoke ()
			{
				listeners.ForEach (l => l ());
			}
		}

		public bool interactable = true;
		public ButtonClickedEvent onClick = new ButtonClickedEvent ();
	}
}
