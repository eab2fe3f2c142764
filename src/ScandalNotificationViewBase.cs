using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class provides basic view functionality.
/// This class is used to initialize the view with the view model that was created by the 
/// model, and provides hooks in to the underlying game objects.
/// </summary>
[DiagramInfo("PartyAnimals")]
public abstract class ScandalNotificationViewBase : ViewBase
{

	/// <summary>
	/// InitializeViewModel copies every field below onto the model property of the same name. A
	/// field added here has no effect until a copy is added there too.
	/// </summary>
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public string _DistrictId;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public string _CandidateId;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _ScandalLevel;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _RelationshipPenalty;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _ReputationPenalty;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _PreviousReputation;

	public override Type ViewModelType
	{
		get
		{
			return typeof(ScandalNotificationViewModel);
		}
	}

	/// <summary>
	/// Gets the ScandalNotification Model from the underlying view model. This is
	/// just a convenience property to avoid casting.
	/// </summary>
	/// <value>The ScandalNotification.</value>
	public ScandalNotificationViewModel ScandalNotification
	{
		get
		{
			// This is an explicit cast, so a model of any other type throws InvalidCastException
			// here instead of returning null.
			return (ScandalNotificationViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	/// <summary>
	/// Creates a view model when this view is used without a ScandalNotification, 
	/// typically in the editor or for prototyping.
	/// </summary>
	/// <returns></returns>
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<ScandalNotificationController>());
	}

	/// <summary>
	/// This is the point where view updates are applied
	/// </summary>
	/// <param name="viewModel">ViewModel object being applied to this view</param>
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		// The 'as' cast gives null for any other model type, so the first assignment below would
		// then throw NullReferenceException.
		var model = viewModel as ScandalNotificationViewModel;
		model.DistrictId = _DistrictId;
		model.CandidateId = _CandidateId;
		model.ScandalLevel = _ScandalLevel;
		model.RelationshipPenalty = _RelationshipPenalty;
		model.ReputationPenalty = _ReputationPenalty;
		model.PreviousReputation = _PreviousReputation;
	}

}
