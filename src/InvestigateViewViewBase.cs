/*
 * Requests a view model from the resolved InvestigateController. Each serialized flag controls one
 * binding: executions of DoInvestigate and SetDistrict, and changes of the int Budget property,
 * each go to an empty virtual hook that subclasses override.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class InvestigateViewViewBase : InvestigateViewBase
{
  /// <summary>
  /// This flag is serialized but hidden from the Inspector. UFRequireInstanceMethod names
  /// BudgetChanged, the hook that this binding calls.
  /// </summary>
  [HideInInspector]
  [UFToggleGroup("Budget")]
  [UFRequireInstanceMethod("BudgetChanged")]
  public bool _BindBudget = true;
  [UFToggleGroup("DoInvestigate")]
  [HideInInspector]
  public bool _BindDoInvestigate = true;
  [UFToggleGroup("SetDistrict")]
  [HideInInspector]
  public bool _BindSetDistrict = true;

  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<InvestigateController>(null, false));
  }

  public virtual void DoInvestigateExecuted()
  {
  }

  public virtual void SetDistrictExecuted()
  {
  }

  public virtual void BudgetChanged(int value)
  {
  }

  public override void Bind()
  {
    base.Bind();
    if (this._BindDoInvestigate)
      ViewBindings.BindCommandExecuted(this, Investigate.DoInvestigate, new System.Action(this.DoInvestigateExecuted));
    if (this._BindSetDistrict)
      ViewBindings.BindCommandExecuted(this, Investigate.SetDistrict, new System.Action(this.SetDistrictExecuted));
    // The command bindings come first, in the order DoInvestigate and then SetDistrict. The Budget
    // binding comes last, behind an early return, so any code added below it runs only when Budget
    // is bound.
    if (!this._BindBudget)
      return;
    ViewBindings.BindProperty<int>(this, Investigate._BudgetProperty, new System.Action<int>(this.BudgetChanged), true);
  }
}
