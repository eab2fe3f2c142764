using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Built on the candidates manager view, so its model comes from CandidatesManagerController.
/// </summary>
public class PayStaffSalaryViewViewBase : CandidatesManagerViewBase
{
  public override ViewModel CreateModel()
  {
    CandidatesManagerController service = GameManager.Container.Resolve<CandidatesManagerController>((string) null, false);
    return this.RequestViewModel((Controller) service);
  }

  public override void Bind()
  {
    base.Bind();
  }
}
