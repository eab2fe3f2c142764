/*
 * Requests a view model from the resolved SettleController. Each of three serialized flags
 * controls whether executions of the DoSettle, SetBudget or SetDistrict command are routed to a
 * matching empty virtual hook that subclasses override.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class SettleViewViewBase : SettleViewBase
{
  [UFToggleGroup("DoSettle")]
  [HideInInspector]
  public bool _BindDoSettle = true;
  [UFToggleGroup("SetBudget")]
  [HideInInspector]
  public bool _BindSetBudget = true;
  [HideInInspector]
  [UFToggleGroup("SetDistrict")]
  public bool _BindSetDistrict = true;

  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<SettleController>(null, false));
  }

  public virtual void DoSettleExecuted()
  {
  }

  public virtual void SetBudgetExecuted()
  {
  }

  public virtual void SetDistrictExecuted()
  {
  }

  public override void Bind()
  {
    base.Bind();
    // The bindings are made in the order DoSettle, SetBudget, SetDistrict. A false flag skips only
    // its own binding, and the SetDistrict binding sits behind an early return, so any code added
    // below it runs only when that flag is on.
    if (this._BindDoSettle)
      ViewBindings.BindCommandExecuted(this, Settle.DoSettle, new System.Action(this.DoSettleExecuted));
    if (this._BindSetBudget)
      ViewBindings.BindCommandExecuted(this, Settle.SetBudget, new System.Action(this.SetBudgetExecuted));
    if (!this._BindSetDistrict)
      return;
    ViewBindings.BindCommandExecuted(this, Settle.SetDistrict, new System.Action(this.SetDistrictExecuted));
  }
}
