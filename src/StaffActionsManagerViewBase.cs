using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class provides basic view functionality.
/// This class is used to initialize the view with the view model that was created by the 
/// model, and provides hooks in to the underlying game objects
/// </summary>
[DiagramInfo("PartyAnimals")]
public abstract class StaffActionsManagerViewBase : ViewBase
{

    /// <summary>
    /// These fields hold other views, not models. InitializeViewModel reads each view's
    /// ViewModelObject at that moment, so a linked view without a model yet leaves the matching
    /// property null.
    /// </summary>
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public ViewBase _Staff;
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public ViewBase _Move;
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public ViewBase _Rally;
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public ViewBase _Campaign;
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public ViewBase _Gift;
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public ViewBase _RaiseFunds;
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public ViewBase _Bribe;

	public override Type ViewModelType
	{
		get
		{
			return typeof(StaffActionsManagerViewModel);
		}
	}

	/// <summary>
	/// Gets the StaffActionsManager Model from the underlying view model. This is
	/// just a convenience property to avoid casting.
	/// </summary>
	/// <value>The StaffActionsManager.</value>
	public StaffActionsManagerViewModel StaffActionsManager
	{
		get
		{
			return (StaffActionsManagerViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	/// <summary>
	/// Creates a view model when this view is used without a StaffActionsManager, 
	/// typically in the editor or for prototyping.
	/// </summary>
	/// <returns></returns>
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<StaffActionsManagerController>());
	}

	/// <summary>
	/// This is the point where view updates are applied
	/// </summary>
	/// <param name="viewModel">ViewModel object being applied to this view</param>
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		var model = viewModel as StaffActionsManagerViewModel;
		// An unset reference gives null rather than throwing. The 'as' cast also gives null when
		// the linked view holds a model of another type, so a wrong link shows only as a null
		// property.
		model.Staff = (_Staff == null) ? null : _Staff.ViewModelObject as StaffViewModel;
		model.Move = (_Move == null) ? null : _Move.ViewModelObject as MoveViewModel;
		model.Rally = (_Rally == null) ? null : _Rally.ViewModelObject as CampaignViewModel;
		model.Campaign = (_Campaign == null) ? null : _Campaign.ViewModelObject as SortieViewModel;
		model.Gift = (_Gift == null) ? null : _Gift.ViewModelObject as GiftViewModel;
		model.RaiseFunds = (_RaiseFunds == null) ? null : _RaiseFunds.ViewModelObject as RaiseFundsViewModel;
		model.Bribe = (_Bribe == null) ? null : _Bribe.ViewModelObject as BribeViewModel;
	}

	/// <summary>
	/// Executes the view command.
	/// </summary>
	public virtual void ExecuteSetStaff(StaffViewModel staff)
	{
		// The staff model is handed to SetStaff as given, null included.
		ExecuteCommand<StaffViewModel>(StaffActionsManager.SetStaff, staff);
	}
}
