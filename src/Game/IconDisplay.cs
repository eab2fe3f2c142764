using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	// An icon found by name through its sprite query.
	public class IconDisplay : MonoBehaviour
	{
		[SerializeField]
		private Image icon;

		[SerializeField]
		private string spriteQueryId;

		public void UpdateDisplay(string name)
		{
			icon.sprite = SpritePool.ResolveSprite(spriteQueryId, name);
		}
	}
}
