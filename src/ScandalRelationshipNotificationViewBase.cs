using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class provides basic view functionality.
/// This class is used to initialize the view with the view model that was created by the 
/// model, and provides hooks in to the underlying game objects.
/// </summary>
[DiagramInfo("PartyAnimals")]
public abstract class ScandalRelationshipNotificationViewBase : ViewBase
{

	/// <summary>
	/// These fields are public, so Unity still serializes them even though they are hidden from the
	/// inspector. They are copied onto the model only when it is initialized.
	/// </summary>
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public string _PatronIdentifier;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _PreviousValue;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _Penalty;

	public override Type ViewModelType
	{
		get
		{
			// This must name the same type that ScandalRelationshipNotification and
			// InitializeViewModel cast to, or the first access fails.
			return typeof(ScandalRelationshipNotificationViewModel);
		}
	}

	/// <summary>
	/// Gets the ScandalRelationshipNotification Model from the underlying view model. This is
	/// just a convenience property to avoid casting.
	/// </summary>
	/// <value>The ScandalRelationshipNotification.</value>
	public ScandalRelationshipNotificationViewModel ScandalRelationshipNotification
	{
		get
		{
			return (ScandalRelationshipNotificationViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	/// <summary>
	/// Creates a view model when this view is used without a ScandalRelationshipNotification, 
	/// typically in the editor or for prototyping.
	/// </summary>
	/// <returns></returns>
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<ScandalRelationshipNotificationController>());
	}

	/// <summary>
	/// This is the point where view updates are applied
	/// </summary>
	/// <param name="viewModel">ViewModel object being applied to this view</param>
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		// There is no base call here, so only these three values are seeded on the model.
		var model = viewModel as ScandalRelationshipNotificationViewModel;
		model.PatronIdentifier = _PatronIdentifier;
		model.PreviousValue = _PreviousValue;
		model.Penalty = _Penalty;
	}

}
