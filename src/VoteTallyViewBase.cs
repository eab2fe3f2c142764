/*
 * Binds a view to a VoteTallyViewModel requested through a VoteTallyController. On initialization
 * it copies three integer counts (candidate 1, candidate 2, undecided) from hidden serialized
 * fields; it has no commands.
 */
using UnityEngine;
using System;

[DiagramInfo("PartyAnimals")]
public abstract class VoteTallyViewBase : ViewBase
{
	[HideInInspector][UFGroup("View Model Properties")]
	public int _Candidate1;
	[HideInInspector][UFGroup("View Model Properties")]
	public int _Candidate2;
	[HideInInspector][UFGroup("View Model Properties")]
	public int _Undecided;
	
	public override Type ViewModelType
	{
		get
		{
			return typeof(VoteTallyViewModel);
		}
	}
	
	public VoteTallyViewModel VoteTally
	{
		get
		{
			return (VoteTallyViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}
	
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<VoteTallyController>());
	}
	
	protected override void InitializeViewModel (ViewModel viewModel)
	{
		var concreteViewModel = (VoteTallyViewModel)viewModel;
		// The three counts are copied independently; nothing here checks that they are
		// non-negative or add up to any total.
		concreteViewModel.Candidate1 = _Candidate1;
		concreteViewModel.Candidate2 = _Candidate2;
		concreteViewModel.Undecided = _Undecided;
	}
}
