/*
 * Power interruption view on the model requested from PowerInterruptionController. After the base
 * bindings, Bind attaches three commands and two properties to empty virtual hooks, each gated by
 * a toggle field with the same group name. Subclasses override only the hooks they need, and
 * clearing a toggle removes just that one binding.
 */
using UnityEngine;
using UnityEngine.UI;

public class PowerInterruptionViewViewBase : PowerInterruptionViewBase
{

	[UFToggleGroup("SetDistrict")]
	[HideInInspector]
	public bool _BindSetDistrict = true;
	[UFToggleGroup("SetBudget")]
	[HideInInspector]
	public bool _BindSetBudget = true;
	[UFToggleGroup("DoPowerInterruption")]
	[HideInInspector]
	public bool _BindDoPowerInterruption = true;
	/// <summary>
	/// The property toggles carry UFRequireInstanceMethod naming their change handler; the command
	/// toggles do not.
	/// </summary>
	[UFToggleGroup("Budget")]
	[UFRequireInstanceMethod("BudgetChanged")]
	[HideInInspector]
	public bool _BindBudget = true;
	[UFToggleGroup("SavedPercentage")]
	[UFRequireInstanceMethod("SavedPercentageChanged")]
	[HideInInspector]
	public bool _BindSavedPercentage = true;
	
	public PowerInterruptionViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<PowerInterruptionController>());
	}
	
	public virtual void SetDistrictExecuted(){}
	
	public virtual void SetBudgetExecuted(){}
	
	public virtual void DoPowerInterruptionExecuted(){}
	
	public virtual void BudgetChanged(int value){}
	
	/// <summary>
	/// SavedPercentage is bound as a float, unlike the int Budget.
	/// </summary>
	public virtual void SavedPercentageChanged(float value){}
	
	
	public override void Bind() {
		base.Bind();
		// Commands are bound before properties, in the order SetDistrict, SetBudget,
		// DoPowerInterruption.
		if(_BindSetDistrict) {ViewBindings.BindCommandExecuted(this, PowerInterruption.SetDistrict, SetDistrictExecuted );}
		if(_BindSetBudget) {ViewBindings.BindCommandExecuted(this, PowerInterruption.SetBudget, SetBudgetExecuted );}
		if(_BindDoPowerInterruption) {ViewBindings.BindCommandExecuted(this, PowerInterruption.DoPowerInterruption, DoPowerInterruptionExecuted );}
		if(_BindBudget) {ViewBindings.BindProperty(this, PowerInterruption._BudgetProperty, BudgetChanged);}
		if(_BindSavedPercentage) {ViewBindings.BindProperty(this, PowerInterruption._SavedPercentageProperty, SavedPercentageChanged);}
	}
}
