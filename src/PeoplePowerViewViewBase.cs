/*
 * People-power view on the model requested from PeoplePowerController; after the base bindings,
 * Bind wires the SetDistrict and DoPeoplePower commands and the int Logistics property to virtual
 * handlers.
 */
using UnityEngine;
using UnityEngine.UI;

public class PeoplePowerViewViewBase : PeoplePowerViewBase
{

	[UFToggleGroup("SetDistrict")]
	[HideInInspector]
	public bool _BindSetDistrict = true;
	[UFToggleGroup("DoPeoplePower")]
	[HideInInspector]
	public bool _BindDoPeoplePower = true;
	/// <summary>
	/// Only the Logistics toggle carries UFRequireInstanceMethod, naming LogisticsChanged as the
	/// handler its binding needs.
	/// </summary>
	[UFToggleGroup("Logistics")]
	[UFRequireInstanceMethod("LogisticsChanged")]
	[HideInInspector]
	public bool _BindLogistics = true;
	
	public PeoplePowerViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<PeoplePowerController>());
	}
	
	public virtual void SetDistrictExecuted(){}
	
	public virtual void DoPeoplePowerExecuted(){}
	
	public virtual void LogisticsChanged(int value){}
	
	
	public override void Bind() {
		base.Bind();
		if(_BindSetDistrict) {ViewBindings.BindCommandExecuted(this, PeoplePower.SetDistrict, SetDistrictExecuted );}
		if(_BindDoPeoplePower) {ViewBindings.BindCommandExecuted(this, PeoplePower.DoPeoplePower, DoPeoplePowerExecuted );}
		// Logistics changes arrive in LogisticsChanged as an int, after both command bindings are
		// made.
		if(_BindLogistics) {ViewBindings.BindProperty(this, PeoplePower._LogisticsProperty, LogisticsChanged);}
	}
}
