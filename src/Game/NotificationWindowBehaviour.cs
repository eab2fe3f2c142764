using UnityEngine;

namespace Game
{
	// A notification's details window, shown over the HUD until it is closed.
	public class NotificationWindowBehaviour : MonoBehaviour
	{
		[SerializeField]
		private GameObject window;

		public void Show()
		{
			window.SetActive(true);
		}

		public void Close()
		{
			window.SetActive(false);
		}
	}
}
