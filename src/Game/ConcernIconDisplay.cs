/*
 * Sets a concern's icon from the sprite pool and its label from the translation under "Concerns/"
 * plus the name; DisplayAsEmpty blanks both.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	public class ConcernIconDisplay : MonoBehaviour
	{
		[SerializeField]
		private Image icon;

		[SerializeField]
		private Text label;

		public void UpdateDisplay(string concernName)
		{
			icon.sprite = SpritePool.ResolveSprite("GetIssueIconSprite", concernName);
			label.text = LocalizationCenter.GetTranslation("Concerns/" + concernName);
		}

		public void DisplayAsEmpty()
		{
			icon.sprite = null;
			label.text = null;
		}
	}
}
