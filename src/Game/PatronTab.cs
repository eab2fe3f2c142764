/*
 * Shows one patron in a tab: avatar, relationship value, effect text, and a hover text chosen by
 * patron type and by long or short mode. The overloads narrow from a patron model and a candidate
 * down to raw values, so a caller holding only a type and a number can use the last overload
 * directly. A tab in the off state greys the avatar and the effect icons with a grayscale material
 * and tints the background grey instead of green. AnimateDisplay counts the value label from one
 * number to another over a set time.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	class PatronTab : MonoBehaviour
	{
		[SerializeField]
		private Image patronAvatar;
		[SerializeField]
		private Image relationshipBackground;
		[SerializeField]
		private Text relationshipValueLabel;
		[SerializeField]
		private Text effectLabel;
		[SerializeField]
		private Toggle toggle;
		[SerializeField]
		private HoverTextDispatcher hoverText;
		[SerializeField]
		private Material grayscale;
		[SerializeField]
		private bool useLongMode;
		
		/// <summary>
		/// Background tints for the on and off states, applied in ChangeMaterial.
		/// </summary>
		private static Color32 GREEN = new Color32(0, 173, 0, 255);
		private static Color32 GREY = new Color32(105, 105, 105, 255);

		/// <summary>
		/// Text ids for the hover text: long mode uses the Hover variants, short mode the bare
		/// names.
		/// </summary>
		private static readonly string INFLUENTIAL_PATRON_HOVER_TEXT = "InfluentialPatronHover";
		private static readonly string WEALTHY_PATRON_HOVER_TEXT = "WealthyPatronHover";
		private static readonly string POPULAR_PATRON_HOVER_TEXT = "PopularPatronHover";
		private static readonly string INFLUENTIAL_PATRON_SHORT_HOVER_TEXT = "InfluentialPatron";
		private static readonly string WEALTHY_PATRON_SHORT_HOVER_TEXT = "WealthyPatron";
		private static readonly string POPULAR_PATRON_SHORT_HOVER_TEXT = "PopularPatron";

		private void Awake()
		{
			Assertion.AssertNotNull(hoverText);
		}

		public void UpdateDisplay(PatronViewModel patron, string candidateId)
		{
			// This overload always shows the tab in the on state.
			UpdateDisplay(patron, candidateId, true);
		}

		public void UpdateDisplay(PatronViewModel patron, string candidateId, bool isOn)
		{
			// The relationship is looked up for the given candidate, so each candidate sees their
			// own value.
			RelationshipViewModel relationship = patron.FindRelationship(candidateId);
			UpdateDisplay(patron.Type, patron.AvatarId, relationship.Value, isOn);
		}

		public void UpdateDisplay(PatronType patronType, string patronAvatar, int relationshipValue, bool isOn)
		{
			// The avatar, value and effect views are optional here; only hoverText is asserted in
			// Awake.
			if (this.patronAvatar != null)
			{
				this.patronAvatar.sprite = SpritePool.ResolveSprite("GetSmallCharacterAvatarSprite", patronAvatar);
			}

			if (relationshipValueLabel != null)
			{
				relationshipValueLabel.text = relationshipValue.ToString();
			}

			if (effectLabel != null)
			{
				effectLabel.text = PatronUtils.ResolveEffectText(patronType, relationshipValue);
			}

			hoverText.TextId = GetTextIdOfPatronType(patronType);

			if (useLongMode)
			{
				hoverText.ToggleLongMode();
			}
			else
			{
				hoverText.ToggleShortMode();
			}

			// Unknown patron types map to an empty id, so the type's localized name is shown as
			// explicit text instead.
			if (string.IsNullOrEmpty(hoverText.TextId))
			{
				hoverText.ExplicitText = PatronViewModel.ResolveLocalizedName(patronType);
			}

			ChangeMaterial(isOn);
		}

		private string GetTextIdOfPatronType(PatronType patronType)
		{
			switch (patronType)
			{
				case PatronType.Influence: return useLongMode ? INFLUENTIAL_PATRON_HOVER_TEXT : INFLUENTIAL_PATRON_SHORT_HOVER_TEXT;
				case PatronType.Funds: return useLongMode ? WEALTHY_PATRON_HOVER_TEXT : WEALTHY_PATRON_SHORT_HOVER_TEXT;
				case PatronType.Popularity: return useLongMode ? POPULAR_PATRON_HOVER_TEXT : POPULAR_PATRON_SHORT_HOVER_TEXT;
				default: return string.Empty;
			}
		}

		public void ChangeMaterial(bool isOn)
		{
			// Unlike UpdateDisplay, this requires patronAvatar and effectLabel to be assigned, and
			// the label must carry a HyperText component. A null material makes Unity fall back to
			// the default UI material.
			patronAvatar.material = isOn ? null : grayscale;
			
			var effectLabelHyperText = effectLabel.GetComponent<Candlelight.UI.HyperText>();
			effectLabelHyperText.QuadMaterial = isOn ? null : grayscale;

			if (relationshipBackground != null)
			{
				relationshipBackground.color = isOn ? GREEN : GREY;
			}
		}

		public void AnimateDisplay(PatronType type, int from, int to, float duration)
		{
			LeanTween.value(gameObject, delegate(float tweenValue)
			{
				// Tween values are truncated toward zero, so 9.7 is shown as 9. The type argument
				// only drives the effect text.
				int value = (int)tweenValue;
				relationshipValueLabel.text = value.ToString();

				if (effectLabel != null)
				{
					effectLabel.text = PatronUtils.ResolveEffectText(type, value);
				}
			}, from, to, duration).setEase(LeanTweenType.easeOutQuad);
		}
		
		public bool IsOn
		{
			// A tab without a toggle always reports off.
			get { return toggle == null ? false : toggle.isOn; }
		}
	}
}
