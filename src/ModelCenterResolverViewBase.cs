/*
 * Gets its view model through the resolved ModelCenterController, and Bind adds nothing beyond the
 * base bindings.
 */
using UnityEngine;
using UnityEngine.UI;

public class ModelCenterResolverViewBase : ModelCenterViewBase
{
  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<ModelCenterController>(null, false));
  }

  public override void Bind()
  {
    base.Bind();
  }
}
