using UnityEngine;
using UnityEngine.UI;

public class RaiseFundsActionResolverViewViewBase : RaiseFundsViewBase
{
  /// <summary>
  /// Requests its model from RaiseFundsController and adds no bindings beyond the base.
  /// </summary>
  public override ViewModel CreateModel()
  {
    RaiseFundsController service = GameManager.Container.Resolve<RaiseFundsController>((string) null, false);
    return this.RequestViewModel((Controller) service);
  }

  public override void Bind()
  {
    base.Bind();
  }
}
