using UnityEngine;
using UnityEngine.UI;

public class MainInfoGridEntryViewViewBase : DistrictViewBase
{
  /// <summary>
  /// Gets its model from DistrictController and has no extra bindings.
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
