/*
 * Seeds a KapitanRelationshipViewModel, obtained through a KapitanRelationshipController from
 * GameManager.Container, with a value, a candidate name and a previous value from hidden
 * serialized fields; no commands are exposed.
 */
using UnityEngine;
using System;
[DiagramInfoAttribute("PartyAnimals")]
public abstract class KapitanRelationshipViewBase : ViewBase
{
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 int _Value;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 string _CandidateName;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 int _PreviousValue;
	

public override Type ViewModelType { get { return typeof(KapitanRelationshipViewModel); } }
	public KapitanRelationshipViewModel KapitanRelationship
	{
		get { return (KapitanRelationshipViewModel)ViewModelObject; }
		set { ViewModelObject = value; }
	}
	public override ViewModel CreateModel()
	{
		return	RequestViewModel(GameManager.Container.Resolve<KapitanRelationshipController>());
	}
	
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		var model = (KapitanRelationshipViewModel)viewModel;
		// Value and PreviousValue are copied separately, so the model starts with whatever pair
		// the view holds, equal or not.
		model.Value	 =	_Value;
		model.CandidateName	 =	_CandidateName;
		model.PreviousValue	 =	_PreviousValue;
	}
}
