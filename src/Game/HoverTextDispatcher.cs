using UnityEngine;

namespace Game
{
	// Holds the text shown when the pointer rests on its object: the translation of TextId, or else the explicit text; long or short.
	public class HoverTextDispatcher : MonoBehaviour
	{
		public string TextId { get; set; }

		public string ExplicitText { get; set; }

		public bool LongMode { get; private set; }

		public void ToggleLongMode()
		{
			LongMode = true;
		}

		public void ToggleShortMode()
		{
			LongMode = false;
		}
	}
}
