using UnityEngine;
using UnityEngine.UI;

public class MainInfoHudViewViewBase : ModelCenterViewBase
{
  /// <summary>
  /// Another view over ModelCenterController. It defines no bindings of its own.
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
