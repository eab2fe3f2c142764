using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
	public class TypedInput
	{
		private const float FRAME = 1.0f / 30.0f;

		private bool quitTyped;

		public bool Quit
		{
			get { return quitTyped || Application.QuitRequested; }
		}

		public string Run(string line)
		{
			string[] words = line.Trim().Split(new[] { ' ' }, 2);
			string argument = words.Length > 1 ? words[1].Trim() : "";
			switch (words[0]) {
			case "look":
				return Look();
			case "click":
				return Click(argument);
			case "wait":
				float seconds;
				if (!float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
					return "wait takes a number of seconds\n";
				}
				Engine.RunFor(seconds, FRAME);
				return "";
			case "quit":
				quitTyped = true;
				return "";
			case "":
				return "";
			default:
				return "commands: look, click <object>, wait <seconds>, quit\n";
			}
		}

		private static string Look()
		{
			StringBuilder output = new StringBuilder();
			foreach (GameObject gameObject in Engine.Objects) {
				Text text = gameObject.GetComponent<Text>();
				if (gameObject.activeInHierarchy && text != null && text.enabled && !string.IsNullOrEmpty(text.text)) {
					output.AppendFormat("[{0}] {1}\n", gameObject.name, text.text);
				}
			}
			return output.ToString();
		}

		private static string Click(string name)
		{
			GameObject gameObject = GameObject.Find(name);
			Button button = gameObject == null ? null : gameObject.GetComponent<Button>();
			if (button == null || !button.enabled || !button.interactable) {
				return "no button " + name + " to click\n";
			}
			button.onClick.Invoke();
			Engine.Step(FRAME);
			return "";
		}
	}
}
