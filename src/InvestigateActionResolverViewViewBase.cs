using UnityEngine;
using UnityEngine.UI;

public class InvestigateActionResolverViewViewBase : InvestigateViewBase
{
  /// <summary>
  /// Shares InvestigateController with the investigate view but binds neither Budget nor its
  /// commands.
  /// </summary>
  public override ViewModel CreateModel()
  {
    InvestigateController service = GameManager.Container.Resolve<InvestigateController>((string) null, false);
    return this.RequestViewModel((Controller) service);
  }

  public override void Bind()
  {
    base.Bind();
  }
}
