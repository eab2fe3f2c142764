/*
 * Distract-voters view on the model requested from DistractVotersController; Bind wires one int
 * property and two commands to empty virtual handlers that subclasses override.
 */
using UnityEngine;
using UnityEngine.UI;

public class DistractVotersViewViewBase : DistractVotersViewBase
{

	/// <summary>
	/// Each of the three toggles enables one binding in Bind on its own; turning one off leaves its
	/// handler uncalled by that binding.
	/// </summary>
	[UFToggleGroup("Budget")]
	[UFRequireInstanceMethod("BudgetChanged")]
	[HideInInspector]
	public bool _BindBudget = true;
	[UFToggleGroup("DoDistractVoters")]
	[HideInInspector]
	public bool _BindDoDistractVoters = true;
	[UFToggleGroup("SetDistrict")]
	[HideInInspector]
	public bool _BindSetDistrict = true;
	
	public DistractVotersViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<DistractVotersController>());
	}
	
	public virtual void BudgetChanged(int value){}
	
	public virtual void DoDistractVotersExecuted(){}
	
	public virtual void SetDistrictExecuted(){}
	
	
	public override void Bind() {
		base.Bind();
		// Budget changes reach BudgetChanged as an int value.
		if(_BindBudget) {ViewBindings.BindProperty(this, DistractVoters._BudgetProperty, BudgetChanged);}
		// The two command bindings follow the property binding and do not depend on it.
		if(_BindDoDistractVoters) {ViewBindings.BindCommandExecuted(this, DistractVoters.DoDistractVoters, DoDistractVotersExecuted );}
		if(_BindSetDistrict) {ViewBindings.BindCommandExecuted(this, DistractVoters.SetDistrict, SetDistrictExecuted );}
	}
}
