/*
 * Abstract view base that creates a LostSupportRelationshipNotificationViewModel via a
 * container-resolved controller and seeds its PatronIdentifier and PreviousInfluence from two
 * hidden inspector fields in InitializeViewModel.
 */
using UnityEngine;


[DiagramInfo("PartyAnimals")]
public abstract class LostSupportRelationshipNotificationViewBase : ViewBase {

	[UFGroup("View Model Properties")]
	[HideInInspector]
	public string _PatronIdentifier;

	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _PreviousInfluence;
	public override System.Type ViewModelType { get { return typeof(LostSupportRelationshipNotificationViewModel); } }
	public LostSupportRelationshipNotificationViewModel LostSupportRelationshipNotification {
		get { return (LostSupportRelationshipNotificationViewModel) ViewModelObject; }
		set { ViewModelObject = (ViewModel) value; }
	}

	public override ViewModel CreateModel() {
		return RequestViewModel(GameManager.Container.Resolve<LostSupportRelationshipNotificationController>());
	}

	/// <summary>
	/// Both assignments overwrite the model's current values unconditionally, so the inspector
	/// fields win over anything set on the model before this call.
	/// </summary>
	protected override void InitializeViewModel(ViewModel viewModel) {
		var model = ((LostSupportRelationshipNotificationViewModel)viewModel);
		model.PatronIdentifier = _PatronIdentifier;
		model.PreviousInfluence = _PreviousInfluence;
	}

		
}
