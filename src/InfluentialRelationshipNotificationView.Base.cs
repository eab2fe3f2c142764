/*
 * Abstract view base that obtains an InfluentialRelationshipNotificationViewModel via a
 * container-resolved controller and, when initializing, writes the hidden inspector fields
 * PatronIdentifier and PreviousInfluence into it.
 */
using UnityEngine;


[DiagramInfo("PartyAnimals")]
public abstract class InfluentialRelationshipNotificationViewBase : ViewBase {

	[HideInInspector]
	[UFGroup("View Model Properties")]
	public string _PatronIdentifier;

	/// <summary>
	/// Copied to the model's PreviousInfluence unchanged; any int, including zero or a negative
	/// number, is passed through as is.
	/// </summary>
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _PreviousInfluence;
	public override System.Type ViewModelType { get { return typeof(InfluentialRelationshipNotificationViewModel); } }
	public InfluentialRelationshipNotificationViewModel InfluentialRelationshipNotification {
		get { return (InfluentialRelationshipNotificationViewModel) ViewModelObject; }
		set { ViewModelObject = (ViewModel) value; }
	}

	public override ViewModel CreateModel() {
		return RequestViewModel(GameManager.Container.Resolve<InfluentialRelationshipNotificationController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel) {
		var model = ((InfluentialRelationshipNotificationViewModel)viewModel);
		model.PatronIdentifier = _PatronIdentifier;
		model.PreviousInfluence = _PreviousInfluence;
	}

		
}
