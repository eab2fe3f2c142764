/*
 * Ties a map district's id and selectability, both set in the inspector, to its structure
 * animation and its tinted colour sprite. Color is only stored until ApplyColor copies it onto the
 * sprite, so setting Color alone changes nothing on screen. BorderRenderer is looked up with
 * GetComponent on every read.
 */
using UnityEngine;

namespace Game
{
	public class DistrictVisualElements : MonoBehaviour
	{
		[SerializeField]
		private string districtId;

		[SerializeField]
		private bool selectable = true;

		[SerializeField]
		private DistrictStructure structure;

		[SerializeField]
		private tk2dSprite colorSprite;

		public Color Color { get; set; }

		public Vector3 WorldPosition
		{
			get { return transform.position; }
		}

		public DistrictBorderRenderer BorderRenderer
		{
			get { return GetComponent<DistrictBorderRenderer>(); }
		}

		public void PlayStructureAnimation()
		{
			structure.Play();
		}

		public void StopStructureAnimation()
		{
			structure.Stop();
		}

		public void ApplyColor()
		{
			colorSprite.color = Color;
		}

		// The district as a plain patch of its colour, its art hidden.
		public void ShowAsColorOnly()
		{
			colorSprite.gameObject.SetActive(true);
			ApplyColor();
		}

		public string DistrictId
		{
			get
			{
				return districtId;
			}
		}

		public bool Selectable
		{
			get
			{
				return selectable;
			}
		}
	}
}
