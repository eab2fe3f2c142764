using UnityEngine;
using UnityEngine.UI;

public class ExtraMoveActionResolverViewViewBase : MoveViewBase
{
  /// <summary>
  /// Builds on the move view, so its model comes from MoveController.
  /// </summary>
  public override ViewModel CreateModel()
  {
    MoveController service = GameManager.Container.Resolve<MoveController>((string) null, false);
    return this.RequestViewModel((Controller) service);
  }

  public override void Bind()
  {
    base.Bind();
  }
}
