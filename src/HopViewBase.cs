using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class provides basic view functionality.
/// This class is used to initialize the view with the view model that was created by the 
/// model, and provides hooks in to the underlying game objects
/// </summary>
[DiagramInfo("PartyAnimals")]
public abstract class HopViewBase : StaffActionViewBase
{



	public override Type ViewModelType
	{
		get
		{
			// This view has no fields of its own. Every seeded value comes through
			// StaffActionViewBase.
			return typeof(HopViewModel);
		}
	}

	/// <summary>
	/// Gets the Hop Model from the underlying view model. This is
	/// just a convenience property to avoid casting.
	/// </summary>
	/// <value>The Hop.</value>
	public HopViewModel Hop
	{
		get
		{
			return (HopViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	/// <summary>
	/// Creates a view model when this view is used without a Hop, 
	/// typically in the editor or for prototyping.
	/// </summary>
	/// <returns></returns>
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<HopController>());
	}

	/// <summary>
	/// This is the point where view updates are applied
	/// </summary>
	/// <param name="viewModel">ViewModel object being applied to this view</param>
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		// This only forwards to the base. Removing the call would leave the StaffActionViewBase
		// values unseeded.
		base.InitializeViewModel(viewModel);
	}

	/// <summary>
	/// Executes the view command.
	/// </summary>
	public virtual void ExecuteDoHop()
	{
		// This sends the parameterless DoHop command, and Hop throws InvalidCastException first if
		// the model is of another type.
		ExecuteCommand(Hop.DoHop);
	}
}
