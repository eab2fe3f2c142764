using UnityEngine;

namespace Game
{
	// Holds the text shown when the pointer rests on its object.
	public class HoverTextDispatcher : MonoBehaviour
	{
		public string ExplicitText { get; set; }
	}
}
