/*
 * Shows a patron's avatar, found by its avatar id through the character avatar sprite query.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	public class PatronIconDisplay : MonoBehaviour
	{
		[SerializeField]
		private Image icon;

		public void UpdateDisplay(PatronViewModel patron)
		{
			icon.sprite = SpritePool.ResolveSprite("GetCharacterAvatarSprite", patron.AvatarId);
		}
	}
}
