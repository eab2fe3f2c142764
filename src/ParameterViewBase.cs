/*
 * Attaches a ParameterViewModel, made through a ParameterController resolved from
 * GameManager.Container, to a view and seeds its Key and Value from two hidden serialized strings;
 * no commands are exposed.
 */
using UnityEngine;
using System;

[DiagramInfo("PartyAnimals")]
public abstract class ParameterViewBase : ViewBase
{
	[HideInInspector][UFGroup("View Model Properties")]
	public string _Key;
	[HideInInspector][UFGroup("View Model Properties")]
	public string _Value;
	
	public override Type ViewModelType
	{
		get
		{
			return typeof(ParameterViewModel);
		}
	}
	
	public ParameterViewModel Parameter
	{
		get
		{
			return (ParameterViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}
	
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<ParameterController>());
	}
	
	protected override void InitializeViewModel (ViewModel viewModel)
	{
		var concreteViewModel = (ParameterViewModel)viewModel;
		// Both strings are assigned as stored, including null or empty ones.
		concreteViewModel.Key = _Key;
		concreteViewModel.Value = _Value;
	}
}
