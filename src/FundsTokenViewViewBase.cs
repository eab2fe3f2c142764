/*
 * Requests a view model from the resolved FundsController. Unless its flag is off, it forwards
 * changes of the int ReputationUpdateSignal property to an empty virtual hook that subclasses
 * override.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class FundsTokenViewViewBase : FundsViewBase
{
  /// <summary>
  /// This flag is serialized but hidden from the Inspector. UFRequireInstanceMethod names the hook
  /// that the binding calls.
  /// </summary>
  [UFToggleGroup("ReputationUpdateSignal")]
  [UFRequireInstanceMethod("ReputationUpdateSignalChanged")]
  [HideInInspector]
  public bool _BindReputationUpdateSignal = true;

  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<FundsController>(null, false));
  }

  public virtual void ReputationUpdateSignalChanged(int value)
  {
  }

  public override void Bind()
  {
    base.Bind();
    if (!this._BindReputationUpdateSignal)
      return;
    ViewBindings.BindProperty<int>(this, Funds._ReputationUpdateSignalProperty, new System.Action<int>(this.ReputationUpdateSignalChanged), true);
  }
}
