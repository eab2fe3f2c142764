/*
 * Drives the game's UI from typed lines: Run splits a line into a command and argument, dispatches
 * it and returns text to print, often empty. Look lists the visible text of Engine.Objects; the
 * other commands find a named object, act on its Button, touch handler, InputField, Slider or
 * Toggle, then step the engine one FRAME. TopCover and Shown decide visibility from COVERS, so
 * objects behind a raised cover are neither listed nor found.
 */
using System.Globalization;
using System.Text;
using Game;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
	public class TypedInput
	{
		/// <summary>
		/// One frame at 30 per second: the step passed to Engine.Step after each action and to
		/// Engine.RunFor by wait.
		/// </summary>
		private const float FRAME = 1.0f / 30.0f;

		private bool quitTyped;

		public bool Quit
		{
			get { return quitTyped || Application.QuitRequested; }
		}

		public string Run(string line)
		{
			// Trimming first keeps a leading space from making an empty command; the split at two
			// keeps the argument whole, so "type Name Ann Lee" gives the command type and the
			// argument "Name Ann Lee".
			string[] words = line.Trim().Split(new[] { ' ' }, 2);
			string argument = words.Length > 1 ? words[1].Trim() : "";
			switch (words[0]) {
			case "look":
				return Look();
			case "click":
				return Click(argument);
			case "toggle":
				return Toggle(argument);
			case "type":
				return TypeText(argument);
			case "slide":
				return Slide(argument);
			case "wait":
				float seconds;
				// Invariant culture so "0.5" reads as half a second in every locale.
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
				return "commands: look, click <object>, toggle <object> on|off, type <field> <text>, slide <slider> <value>, wait <seconds>, quit\n";
			}
		}

		private static string Look()
		{
			StringBuilder output = new StringBuilder();
			int top = TopCover();
			foreach (GameObject gameObject in Engine.Objects) {
				Text text = gameObject.GetComponent<Text>();
				InputField field = gameObject.GetComponent<InputField>();
				// An enabled Text's string wins; otherwise an input field's text; objects with
				// neither, or an empty one, are skipped.
				string shown = text != null && text.enabled ? text.text : field != null ? field.text : null;
				if (Shown(gameObject, top) && !string.IsNullOrEmpty(shown)) {
					output.AppendFormat("[{0}] {1}\n", gameObject.name, shown);
				}
			}
			return output.ToString();
		}

		// The covers in the order the engine draws them, the lowest first, each with the screens' roots drawn over it; a cover
		// that is up (shown and, if an image, catching clicks and not clear) hides every root below it; the roots named nowhere
		// here (the world's, the HUD's) are below them all. Each tutorial set's scene has its own cover.
		private static readonly (string, string[])[] COVERS = {
			("FinalSetupCover", new[] { "Setup", "CandidatesSplash" }),
			("TutorialCover", new[] { "TutorialPanel" }),
			("TitlePanel", new[] { "TitleScreen", "GameMenu" }),
			("QuickPlayCover", new string[0]),
			("FadeCover", new string[0]) };

		// The index of the highest cover that is up, or -1.
		private static int TopCover()
		{
			int top = -1;
			foreach (GameObject cover in Engine.Objects) {
				int index = System.Array.FindIndex(COVERS, named => named.Item1 == cover.name);
				Image image = cover.GetComponent<Image>();
				// An object named in no cover has index -1 and never passes; e.g. with
				// TutorialCover (1) up and FadeCover (4) active but with a clear Image, top stays
				// 1.
				if (index > top && cover.activeInHierarchy && (image == null || image.raycastTarget && image.color.a > 0)) {
					top = index;
				}
			}
			return top;
		}

		private static bool Shown(GameObject gameObject, int top)
		{
			Transform root = gameObject.transform;
			while (root.parent != null) {
				root = root.parent;
			}
			// With top 1, TutorialPanel's objects show but Setup's and unnamed roots' (-1) do not;
			// with top -1 every active object shows.
			int drawn = System.Array.FindIndex(COVERS, cover => System.Array.IndexOf(cover.Item2, root.gameObject.name) >= 0);
			return drawn >= top && gameObject.activeInHierarchy;
		}

		private static GameObject Find(string name)
		{
			GameObject gameObject = GameObject.Find(name);
			// Objects below the top cover count as missing, so no command reaches them.
			return gameObject != null && Shown(gameObject, TopCover()) ? gameObject : null;
		}

		// A button, or an object of the world that answers touches.
		private static string Click(string name)
		{
			GameObject gameObject = Find(name);
			Button button = gameObject == null ? null : gameObject.GetComponent<Button>();
			BoundedTouchRoutines touch = gameObject == null ? null : gameObject.GetComponent<BoundedTouchRoutines>();
			// A usable button is preferred; a disabled or non-interactable one falls through to
			// the touch handler, if any.
			if (button != null && button.enabled && button.interactable) {
				button.onClick.Invoke();
			} else if (touch != null) {
				touch.ReleaseTouchInside();
			} else {
				return "nothing to click named " + name + "\n";
			}
			Engine.Step(FRAME);
			return "";
		}

		// The whole text after the field's name; none types an empty text.
		private static string TypeText(string argument)
		{
			string[] words = argument.Split(new[] { ' ' }, 2);
			GameObject gameObject = Find(words[0]);
			InputField field = gameObject == null ? null : gameObject.GetComponent<InputField>();
			if (field == null || !field.interactable) {
				return "type takes a text field's name and the text\n";
			}
			field.text = words.Length > 1 ? words[1] : "";
			Engine.Step(FRAME);
			return "";
		}

		private static string Slide(string argument)
		{
			// Split on every space, so words after the number are ignored.
			string[] words = argument.Split(' ');
			GameObject gameObject = Find(words[0]);
			Slider slider = gameObject == null ? null : gameObject.GetComponent<Slider>();
			float value;
			if (slider == null || !slider.interactable || words.Length < 2 || !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out value)) {
				return "slide takes a slider's name and a number\n";
			}
			slider.value = value;
			Engine.Step(FRAME);
			return "";
		}

		private static string Toggle(string argument)
		{
			string[] words = argument.Split(' ');
			GameObject gameObject = Find(words[0]);
			Toggle toggle = gameObject == null ? null : gameObject.GetComponent<Toggle>();
			// Only exactly on or off is accepted.
			if (toggle == null || !toggle.interactable || words.Length < 2 || (words[1] != "on" && words[1] != "off")) {
				return "toggle takes a toggle's name and on or off\n";
			}
			toggle.isOn = words[1] == "on";
			Engine.Step(FRAME);
			return "";
		}
	}
}
