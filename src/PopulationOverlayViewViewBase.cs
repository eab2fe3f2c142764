/*
 * Gets its view model through the resolved DistrictController, and Bind adds nothing beyond the
 * base bindings.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopulationOverlayViewViewBase : DistrictViewBase
{
  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<DistrictController>(null, false));
  }

  public override void Bind()
  {
    base.Bind();
  }
}
