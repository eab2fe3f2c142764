using UnityEngine;
using UnityEngine.UI;

public class BribeActionResolverViewViewBase : BribeViewBase
{
  /// <summary>
  /// Requests its model from BribeController. Bind adds nothing to the base.
  /// </summary>
  public override ViewModel CreateModel()
  {
    BribeController service = GameManager.Container.Resolve<BribeController>((string) null, false);
    return this.RequestViewModel((Controller) service);
  }

  public override void Bind()
  {
    base.Bind();
  }
}
