using UnityEngine;
using UnityEngine.UI;

public class ExpelActionResolverViewViewBase : ExpelViewBase
{
  /// <summary>
  /// Shares ExpelController with the expel view but binds neither Budget nor its commands.
  /// </summary>
  public override ViewModel CreateModel()
  {
    ExpelController service = GameManager.Container.Resolve<ExpelController>((string) null, false);
    return this.RequestViewModel((Controller) service);
  }

  public override void Bind()
  {
    base.Bind();
  }
}
