using Common;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	/// <summary>
	/// District Icon Button Display
	/// - <c>DistrictIconButtonDisplay</c> is used for displaying a <c>Sprite</c> 
	/// depending on the selected district.
	/// </summary>
	public class DistrictIconButtonDisplay : MonoBehaviour
	{
		[SerializeField]
		private Image districtIcon;
		
		private void Awake()
		{
			Assertion.AssertNotNull(districtIcon);
		}
		
		public void UpdateDisplay(DistrictViewModel district)
		{
			// Looks up the sprite by district identifier. district must not be null.
			districtIcon.sprite = SpritePool.ResolveSprite("GetSmallDistrictIconSprite", district.Identifier);
		}
	}
}
