using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class provides basic view functionality.
/// This class is used to initialize the view with the view model that was created by the 
/// model, and provides hooks in to the underlying game objects
/// </summary>
[DiagramInfo("PartyAnimals")]
public abstract class DistrictAcquisitionNotificationViewBase : ViewBase
{

    /// <summary>
    /// All six values are taken exactly as set. Won is not derived here from the two reputations,
    /// so for example 40 against 55 with Won true is copied as given.
    /// </summary>
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public string _DistrictId;
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public string _CandidateId;
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public int _CandidateReputation;
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public int _OpponentReputation;
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public bool _Won;
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public bool _FullyOwnedChanged;

	public override Type ViewModelType
	{
		get
		{
			return typeof(DistrictAcquisitionNotificationViewModel);
		}
	}

	/// <summary>
	/// Gets the DistrictAcquisitionNotification Model from the underlying view model. This is
	/// just a convenience property to avoid casting.
	/// </summary>
	/// <value>The DistrictAcquisitionNotification.</value>
	public DistrictAcquisitionNotificationViewModel DistrictAcquisitionNotification
	{
		get
		{
			// This is an explicit cast, so a model of another type throws InvalidCastException
			// here.
			return (DistrictAcquisitionNotificationViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	/// <summary>
	/// Creates a view model when this view is used without a DistrictAcquisitionNotification, 
	/// typically in the editor or for prototyping.
	/// </summary>
	/// <returns></returns>
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<DistrictAcquisitionNotificationController>());
	}

	/// <summary>
	/// This is the point where view updates are applied
	/// </summary>
	/// <param name="viewModel">ViewModel object being applied to this view</param>
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		// The 'as' cast yields null for a model of another type, and the next line would then
		// throw.
		var model = viewModel as DistrictAcquisitionNotificationViewModel;
		model.DistrictId = _DistrictId;
		model.CandidateId = _CandidateId;
		model.CandidateReputation = _CandidateReputation;
		model.OpponentReputation = _OpponentReputation;
		model.Won = _Won;
		model.FullyOwnedChanged = _FullyOwnedChanged;
	}
}
