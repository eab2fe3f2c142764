using System;

using Common;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	// An action's budget slider: moving it sends the budget, in whole steps, to the action.
	public class StaffActionBudgetHandler : MonoBehaviour
	{
		[SerializeField]
		private Slider slider;

		[SerializeField]
		private Text budgetLabel;

		private Action<int> budgetSetter;

		private int budget;

		private void Awake()
		{
			Assertion.AssertNotNull(slider);
			Assertion.AssertNotNull(budgetLabel);
			slider.onValueChanged.AddListener(value => budgetSetter((int)value / BUDGET_STEP * BUDGET_STEP));
		}

		public void SetBudgetSetter(Action<int> budgetSetter)
		{
			this.budgetSetter = budgetSetter;
		}

		public int Budget
		{
			get { return budget; }
		}

		public void UpdateView(int budget)
		{
			this.budget = budget;
			budgetLabel.text = TextUtils.AsCommaSeparated(budget);
			slider.value = budget;
		}

		// An action takes at most the candidate's money, up to the most any action takes.
		public void UpdateBudgetSlider(StaffViewModel staff)
		{
			slider.maxValue = Mathf.Min(staff.ParentCandidate.Money, MAX_BUDGET);
		}

		private const int BUDGET_STEP = 100;

		// The opponent's actions take no more either.
		private const int MAX_BUDGET = 20000;
	}
}
