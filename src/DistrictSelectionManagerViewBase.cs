/*
 * Ties a view to a DistrictSelectionManagerViewModel whose selected district and model center are
 * taken from other linked views. It forwards select, clear and show-info requests as commands on
 * that model, which is requested with a DistrictSelectionManagerController resolved from
 * GameManager.Container.
 */
using UnityEngine;
using System;
[DiagramInfoAttribute("PartyAnimals")]
public abstract class DistrictSelectionManagerViewBase : ViewBase
{



	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 ViewBase _SelectedDistrict;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 ViewBase _ModelCenter;
	

public override Type ViewModelType { get { return typeof(DistrictSelectionManagerViewModel); } }
	public DistrictSelectionManagerViewModel DistrictSelectionManager
	{
		get { return (DistrictSelectionManagerViewModel)ViewModelObject; }
		set { ViewModelObject = value; }
	}
	public override ViewModel CreateModel()
	{
		return	RequestViewModel(GameManager.Container.Resolve<DistrictSelectionManagerController>());
	}
	
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		var model = (DistrictSelectionManagerViewModel)viewModel;
		// Each link resolves to its view's model only when that model has the expected type
		// (DistrictViewModel or ModelCenterViewModel); otherwise the property starts null.
		model.SelectedDistrict	 =	_SelectedDistrict == null?	 null	: _SelectedDistrict.ViewModelObject as DistrictViewModel;
		model.ModelCenter	 =	_ModelCenter == null?	 null	: _ModelCenter.ViewModelObject as ModelCenterViewModel;
	}
	public virtual void ExecuteSelectDistrict(DistrictViewModel district)

	{
		this.ExecuteCommand(DistrictSelectionManager.SelectDistrict, district);
	}

	public virtual void ExecuteClearSelectedDistrict()
	{
		ExecuteCommand(DistrictSelectionManager.ClearSelectedDistrict);
	}

	public virtual void ExecuteShowDistrictInfo()
	{
		ExecuteCommand(DistrictSelectionManager.ShowDistrictInfo);
	}
}
