using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class provides basic view functionality.
/// This class is used to initialize the view with the view model that was created by the 
/// model, and provides hooks in to the underlying game objects
/// </summary>
[DiagramInfo("PartyAnimals")]
public abstract class PopularRelationshipNotificationViewBase : ViewBase
{

    /// <summary>
    /// Both values are copied at initialization. PreviousInfluence is taken as set, and
    /// PatronIdentifier is copied even when null or empty.
    /// </summary>
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public string _PatronIdentifier;
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public int _PreviousInfluence;

	public override Type ViewModelType
	{
		get
		{
			// This must match the casts in PopularRelationshipNotification and
			// InitializeViewModel, or the first access fails.
			return typeof(PopularRelationshipNotificationViewModel);
		}
	}

	/// <summary>
	/// Gets the PopularRelationshipNotification Model from the underlying view model. This is
	/// just a convenience property to avoid casting.
	/// </summary>
	/// <value>The PopularRelationshipNotification.</value>
	public PopularRelationshipNotificationViewModel PopularRelationshipNotification
	{
		get
		{
			return (PopularRelationshipNotificationViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	/// <summary>
	/// Creates a view model when this view is used without a PopularRelationshipNotification, 
	/// typically in the editor or for prototyping.
	/// </summary>
	/// <returns></returns>
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<PopularRelationshipNotificationController>());
	}

	/// <summary>
	/// This is the point where view updates are applied
	/// </summary>
	/// <param name="viewModel">ViewModel object being applied to this view</param>
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		// There is no base call, and the 'as' cast gives null for another type, so the next
		// assignment would throw.
		var model = viewModel as PopularRelationshipNotificationViewModel;
		model.PatronIdentifier = _PatronIdentifier;
		model.PreviousInfluence = _PreviousInfluence;
	}

}
