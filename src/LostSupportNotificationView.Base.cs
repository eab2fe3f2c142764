/*
 * Abstract view base for a LostSupportNotificationViewModel created through a container-resolved
 * LostSupportNotificationController; InitializeViewModel copies CandidateId, DistrictId and
 * PreviousReputation from hidden inspector fields onto the model.
 */
using UnityEngine;


[DiagramInfo("PartyAnimals")]
public abstract class LostSupportNotificationViewBase : ViewBase {

	[UFGroup("View Model Properties")]
	[HideInInspector]
	public string _CandidateId;

	[UFGroup("View Model Properties")]
	[HideInInspector]
	public string _DistrictId;

	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _PreviousReputation;
	public override System.Type ViewModelType { get { return typeof(LostSupportNotificationViewModel); } }
	/// <summary>
	/// The getter casts ViewModelObject, so it yields null before a model is assigned and throws
	/// InvalidCastException if a different ViewModel type was set.
	/// </summary>
	public LostSupportNotificationViewModel LostSupportNotification {
		get { return (LostSupportNotificationViewModel) ViewModelObject; }
		set { ViewModelObject = (ViewModel) value; }
	}

	public override ViewModel CreateModel() {
		return RequestViewModel(GameManager.Container.Resolve<LostSupportNotificationController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel) {
		var model = ((LostSupportNotificationViewModel)viewModel);
		model.CandidateId = _CandidateId;
		model.DistrictId = _DistrictId;
		model.PreviousReputation = _PreviousReputation;
	}

		
}
