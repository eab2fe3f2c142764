using System;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	// A notification's opener on the HUD: its button shows the notification's details, its dismiss button removes it.
	public class NotificationOpenerBehaviour : MonoBehaviour
	{
		[SerializeField]
		private Button openButton;
		[SerializeField]
		private Button dismissButton;

		public void Init(Action show, Action remove)
		{
			openButton.onClick.AddListener(() => show());
			dismissButton.onClick.AddListener(() => remove());
		}

		public void Begin()
		{
			gameObject.SetActive(true);
		}
	}
}
