using UnityEngine;
using UnityEngine.UI;

public class ModelCenterResolverViewBase : ModelCenterViewBase
{
  /// <summary>
  /// Shares ModelCenterController with the title screen, HUD and quick setup views.
  /// </summary>
  public override ViewModel CreateModel()
  {
    ModelCenterController service = GameManager.Container.Resolve<ModelCenterController>((string) null, false);
    return this.RequestViewModel((Controller) service);
  }

  public override void Bind()
  {
    base.Bind();
  }
}
