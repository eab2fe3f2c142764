/*
 * Abstract view base that creates a CapturedNotificationViewModel through a container-resolved
 * CapturedNotificationController and, during InitializeViewModel, copies the hidden inspector
 * fields CandidateId, DistrictId and PreviousReputation onto the model.
 */
using UnityEngine;


[DiagramInfo("PartyAnimals")]
public abstract class CapturedNotificationViewBase : ViewBase {

	[UFGroup("View Model Properties")]
	[HideInInspector]
	public string _CandidateId;

	[HideInInspector]
	[UFGroup("View Model Properties")]
	public string _DistrictId;

	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _PreviousReputation;
	/// <summary>
	/// Declares the model type this view expects; the CapturedNotification property and
	/// InitializeViewModel both cast to this same type.
	/// </summary>
	public override System.Type ViewModelType { get { return typeof(CapturedNotificationViewModel); } }
	public CapturedNotificationViewModel CapturedNotification {
		get { return (CapturedNotificationViewModel) ViewModelObject; }
		set { ViewModelObject = (ViewModel) value; }
	}

	public override ViewModel CreateModel() {
		return RequestViewModel(GameManager.Container.Resolve<CapturedNotificationController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel) {
		var model = ((CapturedNotificationViewModel)viewModel);
		model.CandidateId = _CandidateId;
		model.DistrictId = _DistrictId;
		model.PreviousReputation = _PreviousReputation;
	}

		
}
