using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class provides basic view functionality.
/// This class is used to initialize the view with the view model that was created by the 
/// model, and provides hooks in to the underlying game objects
/// </summary>
[DiagramInfo("PartyAnimals")]
public abstract class InfluentialNotificationViewBase : ViewBase
{

    /// <summary>
    /// These three values are seeded at initialization as set. PreviousReputation is stored as
    /// given and is not derived from current reputation here.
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
			return typeof(InfluentialNotificationViewModel);
		}
	}

	/// <summary>
	/// Gets the InfluentialNotification Model from the underlying view model. This is
	/// just a convenience property to avoid casting.
	/// </summary>
	/// <value>The InfluentialNotification.</value>
	public InfluentialNotificationViewModel InfluentialNotification
	{
		get
		{
			// This is an explicit cast, so a model of another type throws InvalidCastException
			// rather than returning null.
			return (InfluentialNotificationViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	/// <summary>
	/// Creates a view model when this view is used without a InfluentialNotification, 
	/// typically in the editor or for prototyping.
	/// </summary>
	/// <returns></returns>
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<InfluentialNotificationController>());
	}

	/// <summary>
	/// This is the point where view updates are applied
	/// </summary>
	/// <param name="viewModel">ViewModel object being applied to this view</param>
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		// With no base call, only these values are seeded, and the 'as' cast yields null for any
		// other model type.
		var model = viewModel as InfluentialNotificationViewModel;
		model.DistrictId = _DistrictId;
		model.CandidateId = _CandidateId;
		model.PreviousReputation = _PreviousReputation;
	}

}
