/*
 * Concrete Campaign view base that creates its model through a container-resolved
 * CampaignController and, in Bind, wires model changes to overridable handlers. Each of six
 * inspector toggles, all on by default, decides whether one binding is made: five int or bool
 * properties go to their Changed methods and the DoCampaign command goes to DoCampaignExecuted.
 * Subclasses override the empty handlers to react; a toggle left off means its handler is never
 * called by these bindings.
 */
using UnityEngine;

public class CampaignViewViewBase : CampaignViewBase {
	[HideInInspector]
	[UFRequireInstanceMethod("BudgetChanged")]
	[UFToggleGroup("Budget")]
    public bool _BindBudget = true;

	[HideInInspector]
	[UFToggleGroup("Chance")]
	[UFRequireInstanceMethod("ChanceChanged")]
	public bool _BindChance = true;

	[HideInInspector]
    [UFRequireInstanceMethod("ProChanged")]
    [UFToggleGroup("Pro")]
	public bool _BindPro = true;

	[UFToggleGroup("DoCampaign")]
	[HideInInspector]
	public bool _BindDoCampaign = true;

	[UFToggleGroup("MaxEffect")]
	[HideInInspector]
	[UFRequireInstanceMethod("MaxEffectChanged")]
	public bool _BindMaxEffect = true;

	[UFToggleGroup("MinEffect")]
	[HideInInspector]
	[UFRequireInstanceMethod("MinEffectChanged")]
	public bool _BindMinEffect = true;
	


	public override ViewModel CreateModel() {
		return RequestViewModel(GameManager.Container.Resolve<CampaignController>());
	}

    public virtual void BudgetChanged(int value) {}
    public virtual void ChanceChanged(int value) {}
    public virtual void ProChanged(bool value) {}
    public virtual void DoCampaignExecuted() {}
    public virtual void MaxEffectChanged(int value) {}
    public virtual void MinEffectChanged(int value) {}
   
   	/// <summary>
   	/// base.Bind runs before any binding here, so inherited bindings are in place before these
   	/// handlers are attached.
   	/// </summary>
   	public override void Bind() {
		base.Bind();
		
		if(_BindBudget){
			ViewBindings.BindProperty<int>(this, Campaign._BudgetProperty, BudgetChanged, true);
		}
		if(_BindChance){
			ViewBindings.BindProperty<int>(this, Campaign._ChanceProperty, ChanceChanged, true);
		}
		if(_BindPro){
			ViewBindings.BindProperty<bool>(this, Campaign._ProProperty, ProChanged, true);
		}
		if(_BindDoCampaign){
			ViewBindings.BindCommandExecuted(this, Campaign.DoCampaign, DoCampaignExecuted);
		}
		if(_BindMaxEffect){
			ViewBindings.BindProperty<int>(this, Campaign._MaxEffectProperty, MaxEffectChanged, true);
		}
		if(_BindMinEffect){
			ViewBindings.BindProperty<int>(this, Campaign._MinEffectProperty, MinEffectChanged, true);
		}
	}
}
