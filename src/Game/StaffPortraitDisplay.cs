/*
 * Looks up the type's static data through the query system and resolves one of its avatar names to
 * a sprite.
 */
using Common.Query;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	// A staff type's portrait, one of its type's avatars, and its name.
	public class StaffPortraitDisplay : MonoBehaviour
	{
		[SerializeField]
		private Image portrait;

		[SerializeField]
		private Text typeLabel;

		public void UpdateDisplay(StaffType type, int avatarIndex)
		{
			IQueryRequest request = QuerySystem.Start("GetStaffStaticData");
			request.AddParameter("Type", type);
			string[] avatars = QuerySystem.Complete<StaffStaticData>(request).Avatars;
			// The index wraps around the avatar list: with 3 avatars, index 4 picks the second (4
			// % 3 = 1).
			portrait.sprite = SpritePool.ResolveSprite("GetCharacterAvatarSprite", avatars[avatarIndex % avatars.Length]);
			typeLabel.text = type.ToString();
		}
	}
}
