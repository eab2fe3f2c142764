/*
 * Abstract view base that builds an OpponentEventNotificationViewModel through a
 * container-resolved OpponentEventNotificationController and copies the hidden inspector strings
 * CandidateId and DistrictId into it on initialization.
 */
using UnityEngine;


[DiagramInfo("PartyAnimals")]
public abstract class OpponentEventNotificationViewBase : ViewBase {

	[UFGroup("View Model Properties")]
	[HideInInspector]
	public string _CandidateId;

	[HideInInspector]
	[UFGroup("View Model Properties")]
	public string _DistrictId;
	public override System.Type ViewModelType { get { return typeof(OpponentEventNotificationViewModel); } }
	public OpponentEventNotificationViewModel OpponentEventNotification {
		get { return (OpponentEventNotificationViewModel) ViewModelObject; }
		set { ViewModelObject = (ViewModel) value; }
	}

	/// <summary>
	/// The controller is resolved from GameManager.Container on each call, and RequestViewModel
	/// returns the model this view will use.
	/// </summary>
	public override ViewModel CreateModel() {
		return RequestViewModel(GameManager.Container.Resolve<OpponentEventNotificationController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel) {
		var model = ((OpponentEventNotificationViewModel)viewModel);
		model.CandidateId = _CandidateId;
		model.DistrictId = _DistrictId;
	}

		
}
