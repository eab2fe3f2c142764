/*
 * Abstract view base for an ActionEntryViewModel created through a container-resolved
 * ActionEntryController; InitializeViewModel fills the model's StaffId, ActionName and DistrictId
 * from three hidden inspector strings.
 */
using UnityEngine;


[DiagramInfo("PartyAnimals")]
public abstract class ActionEntryViewBase : ViewBase {

	[UFGroup("View Model Properties")]
	[HideInInspector]
	public string _StaffId;

	[UFGroup("View Model Properties")]
	[HideInInspector]
	public string _ActionName;

	[HideInInspector]
	[UFGroup("View Model Properties")]
	public string _DistrictId;
	public override System.Type ViewModelType { get { return typeof(ActionEntryViewModel); } }
	/// <summary>
	/// The getter casts ViewModelObject and the setter writes it, so this property and
	/// ViewModelObject always refer to the same model.
	/// </summary>
	public ActionEntryViewModel ActionEntry {
		get { return (ActionEntryViewModel) ViewModelObject; }
		set { ViewModelObject = (ViewModel) value; }
	}

	public override ViewModel CreateModel() {
		return RequestViewModel(GameManager.Container.Resolve<ActionEntryController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel) {
		var model = ((ActionEntryViewModel)viewModel);
		model.StaffId = _StaffId;
		model.ActionName = _ActionName;
		model.DistrictId = _DistrictId;
	}

		
}
