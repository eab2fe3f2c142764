/*
 * Switches a district's three tk2d sprites (fill, border and clear border) between visibility
 * states by setting each one's color to white, the fill color, or hiddenColor. It starts hidden
 * from Awake, and BorderColor reads and writes the fill sprite's color directly.
 */
using Common;
using UnityEngine;

namespace Game
{
	public class DistrictBorderRenderer : MonoBehaviour
	{
		[SerializeField]
		private tk2dSprite sprite;
		[SerializeField]
		private tk2dSprite borderSprite;
		[SerializeField]
		private tk2dSprite clearBorderSprite;
		
		Color hiddenColor = new Color(255, 255, 255, 0);
		
		private void Awake()
		{
			Assertion.AssertNotNull(sprite);
			Assertion.AssertNotNull(borderSprite);
			Assertion.AssertNotNull(clearBorderSprite);
			
			Hide();
		}

		public Color BorderColor
		{
			get
			{
				if (sprite == null) return Color.white;
				return sprite.color;
			}
			
			set
			{
				if (sprite == null) return;
				sprite.color = value;
			}
		}
		
		public void Hide()
		{
			// If the fill sprite is unassigned, Hide, Show and ShowFull return without doing
			// anything.
			if (sprite == null) return;
			
			sprite.color = hiddenColor;
			borderSprite.color = hiddenColor;
			clearBorderSprite.color = hiddenColor;
		}
		
		public void Show()
		{
			if (sprite == null) return;
			
			sprite.color = BorderColor;
			borderSprite.color = hiddenColor;
			clearBorderSprite.color = hiddenColor;
		}
		
		public void ShowFull()
		{
			if (sprite == null) return;
			
			sprite.color = BorderColor;
			borderSprite.color = Color.white;
			clearBorderSprite.color = hiddenColor;
		}
		
		public void ShowClearBorder()
		{
			// Only the clear border stays visible; the other two sprites are hidden.
			sprite.color = hiddenColor;
			borderSprite.color = hiddenColor;
			clearBorderSprite.color = Color.white;
		}
	}
}
