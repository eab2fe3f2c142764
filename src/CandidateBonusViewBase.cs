/*
 * Binds a scene view to a CandidateBonusViewModel. The model comes from a CandidateBonusController
 * resolved from GameManager.Container, and on initialization three strings hidden from the Unity
 * inspector are copied into its Id, Type and DisplayTextId.
 */
using UnityEngine;
using System;

[DiagramInfo("PartyAnimals")]
public abstract class CandidateBonusViewBase : ViewBase
{
	[HideInInspector][UFGroup("View Model Properties")]
	public string _Id;
	[HideInInspector][UFGroup("View Model Properties")]
	public string _Type;
	[HideInInspector][UFGroup("View Model Properties")]
	public string _DisplayTextId;
	
	public override Type ViewModelType
	{
		get
		{
			return typeof(CandidateBonusViewModel);
		}
	}
	
	public CandidateBonusViewModel CandidateBonus
	{
		get
		{
			// The direct cast throws InvalidCastException if a model of another type is bound, and
			// yields null while no model is bound.
			return (CandidateBonusViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}
	
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<CandidateBonusController>());
	}
	
	protected override void InitializeViewModel (ViewModel viewModel)
	{
		var concreteViewModel = (CandidateBonusViewModel)viewModel;
		concreteViewModel.Id = _Id;
		concreteViewModel.Type = _Type;
		concreteViewModel.DisplayTextId = _DisplayTextId;
	}
}
