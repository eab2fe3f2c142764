using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Takes its view model from the shared ModelCenterController, as the other ModelCenter views do.
/// </summary>
public class QuickSetupViewViewBase : ModelCenterViewBase
{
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
