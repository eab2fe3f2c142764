using UnityEngine;
using UnityEngine.UI;

public class TitleScreenViewViewBase : ModelCenterViewBase
{
  /// <summary>
  /// Gets its model through ModelCenterController. Bind adds nothing beyond the base bindings.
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
