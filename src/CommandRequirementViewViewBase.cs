using UnityEngine;
using UnityEngine.UI;

public class CommandRequirementViewViewBase : DistrictViewBase
{
  /// <summary>
  /// Requests its model from DistrictController and adds no bindings of its own.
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
