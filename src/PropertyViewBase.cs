/*
 * Pairs a view with a PropertyViewModel requested from a PropertyController out of
 * GameManager.Container. On initialization it writes the hidden serialized _Key and _Value strings
 * into the model's Key and Value.
 */
using UnityEngine;
using System;

[DiagramInfo("PartyAnimals")]
public abstract class PropertyViewBase : ViewBase
{
	[HideInInspector][UFGroup("View Model Properties")]
	public string _Key;
	[HideInInspector][UFGroup("View Model Properties")]
	public string _Value;
	
	public override Type ViewModelType
	{
		get
		{
			return typeof(PropertyViewModel);
		}
	}
	
	public PropertyViewModel Property
	{
		get
		{
			// Throws InvalidCastException if the bound model is not a PropertyViewModel.
			return (PropertyViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}
	
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<PropertyController>());
	}
	
	protected override void InitializeViewModel (ViewModel viewModel)
	{
		var concreteViewModel = (PropertyViewModel)viewModel;
		concreteViewModel.Key = _Key;
		concreteViewModel.Value = _Value;
	}
}
