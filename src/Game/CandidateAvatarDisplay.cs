/*
 * Shows one candidate as an avatar sprite on a themed background, with optional hover text, and
 * can also grey the display out or show it as an empty slot. The UpdateDisplay overloads share the
 * sprite and background steps, and inspector flags switch each step on or off. The isOn overload
 * adds the greyed state through ChangeMaterial.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	public class CandidateAvatarDisplay : MonoBehaviour
	{
		[SerializeField]
		private Image background;

		[SerializeField]
		private Image avatar;

		[SerializeField]
		private Material grayscale;

		[SerializeField]
		private HoverTextDispatcher hoverText;

		[SerializeField]
		private bool applyBackgroundThemeColor = true;

		[SerializeField]
		private bool changeAvatarSprite = true;

		/// <summary>
		/// This query name is passed to SpritePool together with the avatar key, so changing it
		/// changes where the sprite is resolved from.
		/// </summary>
		[SerializeField]
		private string spritePoolQueryId = "GetSmallCharacterAvatarSprite";

		[SerializeField]
		private Color emptyColor = new Color32 (185, 195, 230, 255);

		private static Color32 GREY = new Color32(105, 105, 105, 255);

		private void Awake ()
		{
			Assertion.AssertNotNull(background);
			Assertion.AssertNotNull(avatar);
			Assertion.AssertNotEmpty(spritePoolQueryId);
		}
	
		public void UpdateDisplay (CandidateViewModel candidate)
		{
			UpdateDisplay(candidate, candidate.CharacterAvatar);
		}

		public void UpdateDisplay (CandidateViewModel candidate, string characterAvatar)
		{
			if (changeAvatarSprite)
			{
				Sprite candidateSprite = SpritePool.ResolveSprite(spritePoolQueryId, characterAvatar);
				avatar.sprite = candidateSprite;
				// Reactivating the avatar undoes ShowAsEmpty; with changeAvatarSprite off, an
				// avatar hidden by ShowAsEmpty stays hidden.
				avatar.gameObject.Activate();
			}

			if (applyBackgroundThemeColor)
			{
				ChangeBackgroundThemeColor(candidate);
			}

			if (hoverText != null)
			{
				hoverText.ExplicitText = candidate.Name;
			}
		}

		public void UpdateDisplay(CandidateViewModel candidate, string characterAvatar, bool isOn)
		{
			if (changeAvatarSprite)
			{
				Sprite candidateSprite = SpritePool.ResolveSprite(spritePoolQueryId, characterAvatar);
				avatar.sprite = candidateSprite;
				avatar.gameObject.Activate();
			}

			if (applyBackgroundThemeColor)
			{
				ChangeBackgroundThemeColor(candidate);
			}

			ChangeMaterial(candidate, isOn);
		}

		public void ShowAsEmpty ()
		{
			background.color = emptyColor;
			avatar.gameObject.Deactivate();
		}

		private void ChangeBackgroundThemeColor (CandidateViewModel candidate)
		{
			background.color = GameTheme.ResolveThemeColor(candidate);
		}

		private void ChangeMaterial(CandidateViewModel candidate, bool isOn)
		{
			if (isOn)
			{
				if (applyBackgroundThemeColor)
				{
					ChangeBackgroundThemeColor(candidate);
				}
			}
			else
			{
				// When off, grey replaces the theme color whatever applyBackgroundThemeColor says;
				// when on with that flag false, the background keeps its previous color.
				background.color = GREY;
			}

			// A null material makes the Image fall back to its default UI material, which removes
			// the grayscale look.
			avatar.material = isOn ? null : grayscale;
		}
	}
}
