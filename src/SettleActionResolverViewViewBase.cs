using UnityEngine;
using UnityEngine.UI;

public class SettleActionResolverViewViewBase : SettleViewBase
{
  /// <summary>
  /// Shares SettleController with the settle view but binds none of its commands.
  /// </summary>
  public override ViewModel CreateModel()
  {
    SettleController service = GameManager.Container.Resolve<SettleController>((string) null, false);
    return this.RequestViewModel((Controller) service);
  }

  public override void Bind()
  {
    base.Bind();
  }
}
