// Stand-in for Unity's UI components (UnityEngine.UI) and events (UnityEngine.Events): they hold their values and run their listeners.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		private readonly List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call)
		{
			listeners.Add(call);
		}

		public void Invoke()
		{
			foreach (UnityAction call in listeners.ToArray()) {
				call();
			}
		}
	}

	public class UnityEvent<T>
	{
		private readonly List<System.Action<T>> listeners = new List<System.Action<T>>();

		public void AddListener(System.Action<T> call)
		{
			listeners.Add(call);
		}

		public void Invoke(T value)
		{
			foreach (System.Action<T> call in listeners.ToArray()) {
				call(value);
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Material material { get; set; }

		public Color color { get; set; } = new Color(1, 1, 1, 1);

		public bool raycastTarget { get; set; } = true;

		public RectTransform rectTransform
		{
			get { return (RectTransform)transform; }
		}
	}

	public class Image : Graphic
	{
		public Sprite sprite { get; set; }
	}

	public class Text : Graphic
	{
		public string text { get; set; }
	}

	public class Selectable : Behaviour
	{
		public bool interactable { get; set; } = true;

		public ColorBlock colors { get; set; }
	}

	public struct ColorBlock
	{
		public Color normalColor { get; set; }
	}

	public class Button : Selectable
	{
		public Events.UnityEvent onClick { get; } = new Events.UnityEvent();
	}

	// Setting isOn tells the listeners when the value changes, and turns the group's other toggles off.
	public class Toggle : Selectable
	{
		private bool on;

		public ToggleGroup group { get; set; }

		public Events.UnityEvent<bool> onValueChanged { get; } = new Events.UnityEvent<bool>();

		public bool isOn
		{
			get { return on; }
			set
			{
				if (on == value) {
					return;
				}
				on = value;
				if (on && group != null) {
					group.TurnOffOthers(this);
				}
				onValueChanged.Invoke(on);
			}
		}
	}

	public class ToggleGroup : Behaviour
	{
		private readonly List<Toggle> toggles = new List<Toggle>();

		public void RegisterToggle(Toggle toggle)
		{
			toggles.Add(toggle);
			toggle.group = this;
		}

		public void SetAllTogglesOff()
		{
			foreach (Toggle toggle in toggles) {
				toggle.isOn = false;
			}
		}

		internal void TurnOffOthers(Toggle on)
		{
			foreach (Toggle toggle in toggles) {
				if (toggle != on) {
					toggle.isOn = false;
				}
			}
		}
	}

	// Setting the text, by typing or from code, tells the listeners when it changes.
	public class InputField : Selectable
	{
		private string value = "";

		public Events.UnityEvent<string> onValueChanged { get; } = new Events.UnityEvent<string>();

		public string text
		{
			get { return value; }
			set
			{
				if (this.value == value) {
					return;
				}
				this.value = value;
				onValueChanged.Invoke(value);
			}
		}
	}

	// Its value stays between 0 and its maximum and is told to the listeners when it changes.
	public class Slider : Selectable
	{
		private float current;
		private float max = 1;

		public Events.UnityEvent<float> onValueChanged { get; } = new Events.UnityEvent<float>();

		public float maxValue
		{
			get { return max; }
			set
			{
				max = value;
				this.value = current;
			}
		}

		public float value
		{
			get { return current; }
			set
			{
				float clamped = Mathf.Clamp(value, 0, max);
				if (clamped != current) {
					current = clamped;
					onValueChanged.Invoke(current);
				}
			}
		}
	}

	// Only its presence: the game menu picks languages with its own buttons.
	public class Dropdown : Selectable
	{
	}

	public class LayoutElement : Behaviour
	{
		public float minWidth { get; set; }
	}
}
