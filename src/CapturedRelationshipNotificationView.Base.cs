/*
 * Abstract view base for a CapturedRelationshipNotificationViewModel obtained from a
 * container-resolved controller; InitializeViewModel seeds the model's PatronIdentifier and
 * PreviousInfluence from two hidden inspector fields.
 */
using UnityEngine;


[DiagramInfo("PartyAnimals")]
public abstract class CapturedRelationshipNotificationViewBase : ViewBase {

	[HideInInspector]
	[UFGroup("View Model Properties")]
	public string _PatronIdentifier;

	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _PreviousInfluence;
	public override System.Type ViewModelType { get { return typeof(CapturedRelationshipNotificationViewModel); } }
	public CapturedRelationshipNotificationViewModel CapturedRelationshipNotification {
		get { return (CapturedRelationshipNotificationViewModel) ViewModelObject; }
		set { ViewModelObject = (ViewModel) value; }
	}

	public override ViewModel CreateModel() {
		return RequestViewModel(GameManager.Container.Resolve<CapturedRelationshipNotificationController>());
	}

	/// <summary>
	/// The cast throws InvalidCastException if the model passed in is of another type, so it relies
	/// on the model created in CreateModel being a CapturedRelationshipNotificationViewModel.
	/// </summary>
	protected override void InitializeViewModel(ViewModel viewModel) {
		var model = ((CapturedRelationshipNotificationViewModel)viewModel);
		model.PatronIdentifier = _PatronIdentifier;
		model.PreviousInfluence = _PreviousInfluence;
	}

		
}
