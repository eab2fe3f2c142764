/*
 * Requests a view model from the resolved ExpelController. Each serialized flag controls one
 * binding: executions of SetDistrict and DoExpel, and changes of the int Budget property, each go
 * to an empty virtual hook that subclasses override.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ExpelViewViewBase : ExpelViewBase
{
  /// <summary>
  /// This flag is serialized but hidden from the Inspector. UFRequireInstanceMethod names
  /// BudgetChanged, the hook that this binding calls.
  /// </summary>
  [UFRequireInstanceMethod("BudgetChanged")]
  [UFToggleGroup("Budget")]
  [HideInInspector]
  public bool _BindBudget = true;
  [UFToggleGroup("DoExpel")]
  [HideInInspector]
  public bool _BindDoExpel = true;
  [UFToggleGroup("SetDistrict")]
  [HideInInspector]
  public bool _BindSetDistrict = true;

  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<ExpelController>(null, false));
  }

  public virtual void SetDistrictExecuted()
  {
  }

  public virtual void BudgetChanged(int value)
  {
  }

  public virtual void DoExpelExecuted()
  {
  }

  public override void Bind()
  {
    base.Bind();
    if (this._BindSetDistrict)
      ViewBindings.BindCommandExecuted(this, Expel.SetDistrict, new System.Action(this.SetDistrictExecuted));
    if (this._BindBudget)
      ViewBindings.BindProperty<int>(this, Expel._BudgetProperty, new System.Action<int>(this.BudgetChanged), true);
    // The DoExpel binding comes last, behind an early return, so any code added below it runs only
    // when that flag is on.
    if (!this._BindDoExpel)
      return;
    ViewBindings.BindCommandExecuted(this, Expel.DoExpel, new System.Action(this.DoExpelExecuted));
  }
}
