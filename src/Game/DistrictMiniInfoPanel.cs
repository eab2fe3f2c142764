/*
 * A small district info panel. Init resolves a district island view by id through the query
 * system, then fills the icon, reputation, concern icons and population once. UpdateView refreshes
 * only the reputation and concern levels. Open calls UpdateView before showing the root view, so
 * Init must run before Open or UpdateView.
 */
using Common;
using Common.Query;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	public class DistrictMiniInfoPanel : MonoBehaviour
	{
		[SerializeField]
		private GameObject rootView;
		[SerializeField]
		private DistrictSmallIconDisplay districtIconDisplay;
		[SerializeField]
		private ReputationDisplay reputationDisplay;
		[SerializeField]
		private SimpleConcernDisplay[] concernsDisplays;
		[SerializeField]
		private Text populationLabel;
		
		private DistrictViewModel district;

		private void Awake()
		{
			Assertion.AssertNotNull(rootView);
			Assertion.AssertNotNull(districtIconDisplay);
			Assertion.AssertNotNull(reputationDisplay);
			Assertion.Assert(concernsDisplays.Length > 0);
			Assertion.AssertNotNull(populationLabel);
			
			// The root view is closed one frame after Awake rather than immediately.
			StartCoroutine(Prepare());
		}

		private IEnumerator Prepare()
		{
			yield return null;
			Close();
		}

		public void Init(string districtId)
		{
			IQueryRequest request = QuerySystem.Start("GetDistrictIslandView");
			request.AddParameter("DistrictId", districtId);
			DistrictIslandView districtIslandView = QuerySystem.Complete<DistrictIslandView>(request);
			district = districtIslandView.District;
			
			reputationDisplay.UpdateDisplay(district);
			districtIconDisplay.UpdateDisplay(district.Identifier);
			// concernsDisplays must hold at least as many entries as the district has concerns; a
			// shorter array throws.
			for (int i = 0; i < district.Concerns.Count; i++)
			{
				concernsDisplays[i].UpdateIcon(district.Concerns[i].Name);
			}
			populationLabel.text = district.Population.ToString();
		}
		
		public void UpdateView()
		{
			reputationDisplay.UpdateDisplay(district);
			for (int i = 0; i < district.Concerns.Count; i++)
			{
				concernsDisplays[i].UpdateValue(district.Concerns[i].Level);
			}
		}

		public void Open()
		{
			UpdateView();
			GameObjectExtensions.Activate(rootView);
		}

		public void Close()
		{
			GameObjectExtensions.Deactivate(rootView);
		}

		public bool IsOpened()
		{
			// Reflects the root object's own active flag, not whether its parents are active.
			return rootView.activeSelf;
		}
	}
}
