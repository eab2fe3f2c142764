using UnityEngine;
using UnityEngine.UI;

public class PopulationOverlayViewViewBase : DistrictViewBase
{
  /// <summary>
  /// Gets its model from DistrictController. Unlike the other overlay views, it binds no property.
  /// </summary>
  public override ViewModel CreateModel()
  {
    DistrictController service = GameManager.Container.Resolve<DistrictController>((string) null, false);
    return this.RequestViewModel((Controller) service);
  }

  public override void Bind()
  {
    base.Bind();
  }
}
