/*
 * Drives a UI district map. Each DistrictMapImage pairs a district id with its Image and can
 * enlarge and brighten or shrink and dim itself. The manager can highlight districts, clear all
 * highlights, and grey out the whole map while locking its district buttons.
 */
using Common;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	public class DistrictMapSelectorManager : MonoBehaviour
	{
		[SerializeField]
		private DistrictMapImage[] districtImages;
		
		[Header("If you allow disabling, populate items below.")]
		[SerializeField]
		private bool allowDisabling;
		[Header("Disabling Requirement")]
		[SerializeField]
		private Image mapImage;
		[SerializeField]
		[Header("Disabling Requirement")]
		private Button[] districtButtons;
        private readonly Color DARK_GREY = new Color(0.25f, 0.25f, 0.25f);

		private void Awake()
		{
			Assertion.Assert(districtImages.Length > 0);
			
			if (allowDisabling)
			{
				Assertion.AssertNotNull(mapImage);
				// The counts must match, although each loop below walks its own array and never
				// pairs a button with an image by index.
				Assertion.Assert(districtButtons.Length == districtImages.Length);
			}
		}

		/// <summary>
		/// Every image whose id matches is highlighted and all others are unhighlighted; with no
		/// match, everything ends unhighlighted.
		/// </summary>
		public void HighlightSingleDistrict(string districtId)
		{
            foreach (var districtImage in districtImages)
            {
                if (districtId.Equals(districtImage.DistrictId))
                {
                    districtImage.Highlight();
                }
                else
                {
                    districtImage.Unhighlight();
                }
            }
        }
		
		/// <summary>
		/// Adds a highlight to the first matching image without touching the others; an id with no
		/// match is logged as an error.
		/// </summary>
		public void HighlightDistrict(string districtId)
		{
            foreach (var districtImage in districtImages)
            {
                if (districtId.Equals(districtImage.DistrictId))
                {
                    districtImage.Highlight();
                    return;
                }
            }
			Debug.LogError("Item not found: " + districtId);
		}

		public void UnhighlightAll()
		{
            foreach (var districtImage in districtImages)
            {
                districtImage.Unhighlight();
            }
        }

		public void GreyOut(Material material)
		{
			// Greying depends on mapImage rather than allowDisabling, so it is skipped when no map
			// image is assigned.
			if (mapImage != null)
			{
				// Unhighlighting first resets every image's scale to 1; its dim color is then
				// overwritten with DARK_GREY.
				UnhighlightAll ();
				mapImage.material = material;
				mapImage.color = DARK_GREY;
				
                foreach (var districtImage in districtImages)
                {
                    districtImage.MapImage.material = material;
                    districtImage.MapImage.color = DARK_GREY;
                }
				
                foreach (Button button in districtButtons)
                {
                    button.interactable = false;
                }
            }
		}
		
		public void UnGreyOut()
		{
			if (mapImage != null)
			{
				// With the material cleared, Image falls back to its default material; all images
				// return to white and none keeps a highlight scale.
				mapImage.material = null;
				mapImage.color = Color.white;
				
                foreach (var districtImage in districtImages)
                {
                    districtImage.MapImage.material = null;
                    districtImage.MapImage.color = Color.white;
                }
                foreach (Button button in districtButtons)
                {
                    button.interactable = true;
                }
            }
		}
	}

	[System.Serializable]
	public class DistrictMapImage
	{
		/// <summary>
		/// Highlighted images are scaled to 1.4 and tinted white; unhighlighted ones go back to
		/// scale 1 with a darker tint.
		/// </summary>
		private readonly Vector3 HIGHLIGHT_SCALE = new Vector3(1.4f, 1.4f, 1.4f);
		private readonly Color HIGHLIGHT_COLOR = Common.ColorUtils.WHITE;
		private readonly Vector3 UNHIGHLIGHT_SCALE = new Vector3(1.0f, 1.0f, 1.0f);
		private readonly Color UNHIGHLIGHT_COLOR = Common.ColorUtils.NewColor(80, 80, 80, 255);
		
		[SerializeField]
		private string districtId;
		[SerializeField]
		private Image mapImage;
		
		public string DistrictId
		{
			get
			{
				return districtId;
			}
		}

		public Image MapImage
		{
			get
			{
				return mapImage;
			}
		}

		public void Highlight()
		{
			mapImage.rectTransform.localScale = HIGHLIGHT_SCALE;
			mapImage.color = HIGHLIGHT_COLOR;
		}
		
		public void Unhighlight()
		{
			mapImage.rectTransform.localScale = UNHIGHLIGHT_SCALE;
			mapImage.color = UNHIGHLIGHT_COLOR;
		}
	}
	
}
