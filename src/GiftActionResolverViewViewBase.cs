using UnityEngine;
using UnityEngine.UI;

public class GiftActionResolverViewViewBase : GiftViewBase
{
  /// <summary>
  /// Requests its model from GiftController. Bind adds nothing to the base.
  /// </summary>
  public override ViewModel CreateModel()
  {
    GiftController service = GameManager.Container.Resolve<GiftController>((string) null, false);
    return this.RequestViewModel((Controller) service);
  }

  public override void Bind()
  {
    base.Bind();
  }
}
