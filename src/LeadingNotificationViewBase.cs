using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class provides basic view functionality.
/// This class is used to initialize the view with the view model that was created by the 
/// model, and provides hooks in to the underlying game objects
/// </summary>
[DiagramInfo("PartyAnimals")]
public abstract class LeadingNotificationViewBase : ViewBase
{

    /// <summary>
    /// These three values are copied onto the model at initialization. PreviousReputation is taken
    /// as set, and nothing here derives it from current data.
    /// </summary>
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public string _DistrictId;
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public string _CandidateId;
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public int _PreviousReputation;

	public override Type ViewModelType
	{
		get
		{
			// This must agree with the casts in LeadingNotification and InitializeViewModel, or
			// the first access fails.
			return typeof(LeadingNotificationViewModel);
		}
	}

	/// <summary>
	/// Gets the LeadingNotification Model from the underlying view model. This is
	/// just a convenience property to avoid casting.
	/// </summary>
	/// <value>The LeadingNotification.</value>
	public LeadingNotificationViewModel LeadingNotification
	{
		get
		{
			return (LeadingNotificationViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	/// <summary>
	/// Creates a view model when this view is used without a LeadingNotification, 
	/// typically in the editor or for prototyping.
	/// </summary>
	/// <returns></returns>
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<LeadingNotificationController>());
	}

	/// <summary>
	/// This is the point where view updates are applied
	/// </summary>
	/// <param name="viewModel">ViewModel object being applied to this view</param>
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		// The 'as' cast gives null for another model type, so the first assignment would throw
		// NullReferenceException.
		var model = viewModel as LeadingNotificationViewModel;
		model.DistrictId = _DistrictId;
		model.CandidateId = _CandidateId;
		model.PreviousReputation = _PreviousReputation;
	}
}
