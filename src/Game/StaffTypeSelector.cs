/*
 * Cycles through the hireable staff types with Next and Previous, wrapping at both ends, and
 * fetches each chosen type's static data through the GetStaffStaticData query. UpdateDisplay draws
 * that data, so it needs Next or Previous to have run first.
 */
using Common;
using Common.Query;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	// The replacement: a staff type chosen among those that can be hired, shown with its salary and ability, and the name typed for it.
	public class StaffTypeSelector : MonoBehaviour
	{
		[SerializeField]
		private Text typeLabel;

		[SerializeField]
		private Text descriptionLabel;

		[SerializeField]
		private InputField nameField;

		/// <summary>
		/// At -1 nothing is chosen yet, so the first Next selects the type at 0.
		/// </summary>
		private int index = -1;

		public StaffStaticData SelectedStaffData { get; private set; }

		public string SelectedStaffName
		{
			get { return nameField.text; }
		}

		public void Next()
		{
			Select(index + 1);
		}

		public void Previous()
		{
			// Adding the count keeps the remainder non-negative: with 4 types, index 0 gives 0 - 1
			// + 4 = 3, and 3 % 4 selects the last type.
			Select(index - 1 + ModelCenterController.HIRED_STAFF_TYPES.Length);
		}

		private void Select(int newIndex)
		{
			index = newIndex % ModelCenterController.HIRED_STAFF_TYPES.Length;
			IQueryRequest request = QuerySystem.Start("GetStaffStaticData");
			request.AddParameter("Type", ModelCenterController.HIRED_STAFF_TYPES[index]);
			SelectedStaffData = QuerySystem.Complete<StaffStaticData>(request);
		}

		public void UpdateDisplay()
		{
			typeLabel.text = string.Format("{0} -{1}", SelectedStaffData.Type, TextUtils.AsCommaSeparated(SelectedStaffData.Salary));
			descriptionLabel.text = LocalizationCenter.GetTranslation(SelectedStaffData.AbilityDescription);
		}
	}
}
