/*
 * Shows one district's concern as a pooled list row, with the district's small icon and the
 * concern level. Kill delegates to the SwarmItem required on the same object.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	[RequireComponent(typeof(SwarmItem))]
	public class CandidateDistrictConcernDisplay : MonoBehaviour
	{
		[SerializeField]
		private Image districtIcon;

		[SerializeField]
		private Text concernMultiplierLabel;

		private SwarmItem swarm;

		private void Awake ()
		{
			Assertion.AssertNotNull(districtIcon);
			Assertion.AssertNotNull(concernMultiplierLabel);

			swarm = GetComponent<SwarmItem>();
		}

		public void UpdateDisplay (ConcernViewModel concern)
		{
			// The icon is looked up through the query system by the identifier of the concern's
			// parent district.
			Common.Query.IQueryRequest request = Common.Query.QuerySystem.Start("GetSmallDistrictIconSprite");
			request.AddParameter("Name", concern.ParentDistrict.Identifier);
			Sprite districtSprite = Common.Query.QuerySystem.Complete<Sprite>(request);
			districtIcon.sprite = districtSprite;
			concernMultiplierLabel.text = concern.Level.ToString();
		}

		public void Kill ()
		{
			swarm.Kill();
		}
	}
}
