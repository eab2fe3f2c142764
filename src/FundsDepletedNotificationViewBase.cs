using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class provides basic view functionality.
/// This class is used to initialize the view with the view model that was created by the 
/// model, and provides hooks in to the underlying game objects
/// </summary>
[DiagramInfo("PartyAnimals")]
public abstract class FundsDepletedNotificationViewBase : ViewBase
{

    /// <summary>
    /// Both identifiers are copied at initialization exactly as set. Neither is checked here
    /// against any district or candidate.
    /// </summary>
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public string _DistrictId;
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public string _CandidateId;

	public override Type ViewModelType
	{
		get
		{
			return typeof(FundsDepletedNotificationViewModel);
		}
	}

	/// <summary>
	/// Gets the FundsDepletedNotification Model from the underlying view model. This is
	/// just a convenience property to avoid casting.
	/// </summary>
	/// <value>The FundsDepletedNotification.</value>
	public FundsDepletedNotificationViewModel FundsDepletedNotification
	{
		get
		{
			// This is an explicit cast, so a model of another type throws InvalidCastException
			// here rather than returning null.
			return (FundsDepletedNotificationViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	/// <summary>
	/// Creates a view model when this view is used without a FundsDepletedNotification, 
	/// typically in the editor or for prototyping.
	/// </summary>
	/// <returns></returns>
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<FundsDepletedNotificationController>());
	}

	/// <summary>
	/// This is the point where view updates are applied
	/// </summary>
	/// <param name="viewModel">ViewModel object being applied to this view</param>
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		// There is no base call, and the 'as' cast yields null for another model type, so the
		// assignments below would throw.
		var model = viewModel as FundsDepletedNotificationViewModel;
		model.DistrictId = _DistrictId;
		model.CandidateId = _CandidateId;
	}
}
