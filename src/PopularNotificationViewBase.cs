using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class provides basic view functionality.
/// This class is used to initialize the view with the view model that was created by the 
/// model, and provides hooks in to the underlying game objects
/// </summary>
[DiagramInfo("PartyAnimals")]
public abstract class PopularNotificationViewBase : ViewBase
{

    /// <summary>
    /// These are copied at initialization as set. PreviousReputation is stored as given and is not
    /// compared here with any current reputation.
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
			return typeof(PopularNotificationViewModel);
		}
	}

	/// <summary>
	/// Gets the PopularNotification Model from the underlying view model. This is
	/// just a convenience property to avoid casting.
	/// </summary>
	/// <value>The PopularNotification.</value>
	public PopularNotificationViewModel PopularNotification
	{
		get
		{
			// This is an explicit cast, so a model of any other type throws InvalidCastException
			// here.
			return (PopularNotificationViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	/// <summary>
	/// Creates a view model when this view is used without a PopularNotification, 
	/// typically in the editor or for prototyping.
	/// </summary>
	/// <returns></returns>
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<PopularNotificationController>());
	}

	/// <summary>
	/// This is the point where view updates are applied
	/// </summary>
	/// <param name="viewModel">ViewModel object being applied to this view</param>
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		// There is no base call here. A model of another type makes the 'as' cast null, and the
		// next line throws.
		var model = viewModel as PopularNotificationViewModel;
		model.DistrictId = _DistrictId;
		model.CandidateId = _CandidateId;
		model.PreviousReputation = _PreviousReputation;
	}
}
