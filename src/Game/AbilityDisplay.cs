/*
 * Shows one action in a UI slot as an icon sprite, a hover-text id and a localized description.
 * UpdateDisplay fills all three from the action id, and DisplayAsEmpty resets them to the unknown
 * sprite, no hover text and a placeholder.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game {
	internal class AbilityDisplay : MonoBehaviour {
		#region private properties
		[SerializeField]
		private Image icon;

		[SerializeField]
		private HoverTextDispatcher hoverText;

		[SerializeField]
		private Text description;
		#endregion

		#region private methods
		private void Awake() {
			Assertion.AssertNotNull(icon);
			Assertion.AssertNotNull(hoverText);
			Assertion.AssertNotNull(description);
		}

		public void DisplayAsEmpty() {
			icon.sprite = SpritePool.ResolveUnknownSprite();
			hoverText.TextId = null;
			description.text = "...";
		}

		public void UpdateDisplay(string action) {
			icon.sprite = SpritePool.ResolveSprite(QueryKeys.GET_ACTION_SPRITE, action);
			hoverText.TextId = action;
			// The lookup key is built from the action id, so an action "Rally" reads the term
			// "ActionDescriptions/RallyDescription".
			description.text = LocalizationCenter.GetTranslation(string.Format("ActionDescriptions/{0}Description", action));
		}
		#endregion
	}
}
