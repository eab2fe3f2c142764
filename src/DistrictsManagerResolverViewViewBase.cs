/*
 * Gets its view model through the resolved DistrictsManagerController, and Bind adds nothing
 * beyond the base bindings.
 */
using UnityEngine;
using UnityEngine.UI;

public class DistrictsManagerResolverViewViewBase : DistrictsManagerViewBase
{
  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<DistrictsManagerController>(null, false));
  }

  public override void Bind()
  {
    base.Bind();
  }
}
