/*
 * Shows a district's small icon sprite, resolved through the GetSmallDistrictIconSprite query,
 * with an optional hover text and a background tint. HideDisplay makes the icon transparent, and
 * any UpdateDisplay sets it back to white.
 */
using Common;
using Common.Query;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	public class DistrictSmallIconDisplay : MonoBehaviour
	{
		[SerializeField]
		private Image icon;
		[SerializeField]
		private Image background;
		[SerializeField]
		private HoverTextDispatcher hover;
		private static Color TRANSPARENT = new Color(1f, 1f, 1f, 0f);

		private void Awake()
		{
			Assertion.AssertNotNull(icon);
		}


		public void UpdateDisplay(string districtId)
		{
			// Resolves the view model from the id, then takes the same path as the view-model
			// overload.
			DistrictViewModel district = CoreUtils.GetDistrictViewModel(districtId);
			UpdateDisplay(district);
		}


		public void UpdateDisplay(DistrictViewModel district)
		{
			IQueryRequest request = QuerySystem.Start("GetSmallDistrictIconSprite");
			request.AddParameter("Name", district.Identifier);
			Sprite sprite = QuerySystem.Complete<Sprite>(request);
			
			icon.color = Color.white;
			icon.sprite = sprite;
			if (hover != null) {
				hover.ExplicitText = district.LocalizedName;
			}
		}

		public void HideDisplay() 
		{ 
			// Only the icon is hidden; the background keeps its color.
			icon.color = TRANSPARENT;
		}

		public void HideDisplay(bool fadeBackground) {
			icon.color = TRANSPARENT;
			
			// The background is faded only when fadeBackground is true, and then it must be assigned.
			if (fadeBackground == true) {
				Color color = background.color;
				background.color = new Color(color.r, color.g, color.b, 0f);
			}
		}


		public void UpdateDisplay(DistrictViewModel district, Color color) {
			UpdateDisplay (district);
			// Awake does not check background, so it must be assigned before this overload is
			// used.
			background.color = color;
		}
	}
}
