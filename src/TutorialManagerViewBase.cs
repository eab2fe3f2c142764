using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class provides basic view functionality.
/// This class is used to initialize the view with the view model that was created by the 
/// model, and provides hooks in to the underlying game objects
/// </summary>
[DiagramInfo("PartyAnimals")]
public abstract class TutorialManagerViewBase : ViewBase
{

    /// <summary>
    /// These fields seed the model when it is initialized. The commands below pass new values as
    /// arguments rather than reading these fields.
    /// </summary>
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public string _OpenedSet;
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public bool _TutorialsEnabled;

	public override Type ViewModelType
	{
		get
		{
			return typeof(TutorialManagerViewModel);
		}
	}

	/// <summary>
	/// Gets the TutorialManager Model from the underlying view model. This is
	/// just a convenience property to avoid casting.
	/// </summary>
	/// <value>The TutorialManager.</value>
	public TutorialManagerViewModel TutorialManager
	{
		get
		{
			return (TutorialManagerViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	/// <summary>
	/// Creates a view model when this view is used without a TutorialManager, 
	/// typically in the editor or for prototyping.
	/// </summary>
	/// <returns></returns>
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<TutorialManagerController>());
	}

	/// <summary>
	/// This is the point where view updates are applied
	/// </summary>
	/// <param name="viewModel">ViewModel object being applied to this view</param>
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		var model = viewModel as TutorialManagerViewModel;
		model.OpenedSet = _OpenedSet;
		model.TutorialsEnabled = _TutorialsEnabled;
	}

	/// <summary>
	/// Executes the view command.
	/// </summary>
	public virtual void ExecuteOpen(string arg)
	{
		// Open and AddSet both take a set identifier that is passed unchanged. This class does not
		// check that it matches any TutorialSet Id.
		ExecuteCommand<string>(TutorialManager.Open, arg);
	}

	/// <summary>
	/// Executes the view command.
	/// </summary>
	public virtual void ExecuteSetTutorialsEnabled(bool arg)
	{
		// The flag goes to the command as given, separate from the seeded TutorialsEnabled.
		ExecuteCommand<bool>(TutorialManager.SetTutorialsEnabled, arg);
	}

	/// <summary>
	/// Executes the view command.
	/// </summary>
	public virtual void ExecuteAddSet(string arg)
	{
		ExecuteCommand<string>(TutorialManager.AddSet, arg);
	}

	/// <summary>
	/// Executes the view command.
	/// </summary>
	public virtual void ExecuteResetTutorialsForThisSession()
	{
		// This command is parameterless, so nothing from this view limits what it resets.
		ExecuteCommand(TutorialManager.ResetTutorialsForThisSession);
	}
}
