using UnityEngine;
using UnityEngine.UI;

public class ElectionNewsViewViewBase : ModelCenterViewBase
{
  /// <summary>
  /// Its model comes from ModelCenterController, and only the base bindings apply.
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
