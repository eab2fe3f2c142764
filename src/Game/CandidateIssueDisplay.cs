/*
 * Shows an issue's icon and value and rebuilds a list of per-district concern rows for it.
 * UpdateDisplay sets issueName, then UpdateDistrictDisplays kills the previous rows and dispatches
 * a shared signal with this component as the visitor. Visit then adds a pooled
 * CandidateDistrictConcernDisplay for each visited district that has the concern.
 */
using Common.Signal;
using Common.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	public class CandidateIssueDisplay : MonoBehaviour, IVisitor<DistrictIslandView>
	{
		private const string CANDIDATE_DISTRICT_CONCERN_DISPLAY_PREFAB = "CandidateDistrictConcernDisplay";

		[SerializeField]
		private Image issueIcon;

		[SerializeField]
		private Text issueValueLabel;

		[SerializeField]
		private Transform districtConcernsRoot;

		[SerializeField]
		private PrefabManager candidateIssueDisplayPool;

		private SimpleList<CandidateDistrictConcernDisplay> districtDisplays;
		private string issueName;

		private void Awake ()
		{
			Assertion.AssertNotNull(issueIcon);
			Assertion.AssertNotNull(issueValueLabel);
			Assertion.AssertNotNull(districtConcernsRoot);
			Assertion.AssertNotNull(candidateIssueDisplayPool);
		}

		public void UpdateDisplay (IssueViewModel issue)
		{
			Common.Query.IQueryRequest request = Common.Query.QuerySystem.Start("GetIssueIconSprite");
			request.AddParameter("Name", issue.Name);
			Sprite issueSprite = Common.Query.QuerySystem.Complete<Sprite>(request);
			issueIcon.sprite = issueSprite;
			
			issueValueLabel.text = issue.Value.ToString();
			// Must be set before UpdateDistrictDisplays, because Visit filters districts by this
			// name during the dispatch.
			issueName = issue.Name;
			UpdateDistrictDisplays();
		}
	
		private void UpdateDistrictDisplays ()
		{
			// Created lazily so that Visit always has a list to add to.
			if (districtDisplays == null)
			{
				districtDisplays = new SimpleList<CandidateDistrictConcernDisplay>();
			}

			for (int i = 0; i < districtDisplays.Count; ++i)
			{
				districtDisplays[i].Kill();
			}
			districtDisplays.Clear();

			Signal traverseDistrictsSignal = GameSignals.TRAVERSE_DISTRICT_ISLAND_VIEWS;
			// The signal is a shared static instance, so leftover parameters from an earlier
			// dispatch are cleared before the visitor is added.
			traverseDistrictsSignal.ClearParameters();
			traverseDistrictsSignal.AddParameter("Visitor", this);
			traverseDistrictsSignal.Dispatch();
		}

		public void Visit (DistrictIslandView district)
		{
			if (!district.District.HasConcern(issueName))
			{
				return;
			}

			GameObject districtDisplay = candidateIssueDisplayPool.Request(CANDIDATE_DISTRICT_CONCERN_DISPLAY_PREFAB);
			// Parenting the pooled row under districtConcernsRoot puts it in this display's list.
			districtDisplay.transform.parent = districtConcernsRoot;

			CandidateDistrictConcernDisplay display = districtDisplay.GetComponent<CandidateDistrictConcernDisplay>();
			Assertion.AssertNotNull(display);

			display.UpdateDisplay(district.District.FindConcern(issueName));
			districtDisplays.Add(display);
		}
	}
}
