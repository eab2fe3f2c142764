/*
 * Backs a view with a ReputationDecayManagerViewModel from a ReputationDecayManagerController,
 * linked to the model center through another view's model. It forwards three commands: adding a
 * ReputationDecayViewModel item, clearing the items and applying the decay.
 */
using UnityEngine;
using System;

[DiagramInfo("PartyAnimals")]
public abstract class ReputationDecayManagerViewBase : ViewBase
{
	[HideInInspector][UFGroup("View Model Properties")]
	public ViewBase _ModelCenter;
	
	public override Type ViewModelType
	{
		get
		{
			return typeof(ReputationDecayManagerViewModel);
		}
	}
	
	public ReputationDecayManagerViewModel ReputationDecayManager
	{
		get
		{
			return (ReputationDecayManagerViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}
	
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<ReputationDecayManagerController>());
	}
	
	protected override void InitializeViewModel (ViewModel viewModel)
	{
		var concreteViewModel = (ReputationDecayManagerViewModel)viewModel;
		// The link is read once at initialization; a later change of the referenced view's model
		// is not picked up here.
		concreteViewModel.ModelCenter = _ModelCenter == null ? null : _ModelCenter.ViewModelObject as ModelCenterViewModel;
	}
	
	/// <summary>
	/// The decay item is handed straight to the command; this view keeps no list of its own.
	/// </summary>
	public virtual void ExecuteAddDecayItem (ReputationDecayViewModel reputationDecay)
	{
		ExecuteCommand (ReputationDecayManager.AddDecayItem, reputationDecay);
	}
	public virtual void ExecuteClearDecayItems ()
	{
		ExecuteCommand (ReputationDecayManager.ClearDecayItems);
	}
	public virtual void ExecuteApplyReputationDecay ()
	{
		ExecuteCommand (ReputationDecayManager.ApplyReputationDecay);
	}
}
