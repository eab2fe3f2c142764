/*
 * Gets its view model through the resolved CandidatesManagerController and adds no bindings beyond
 * the base ones.
 */
using UnityEngine;
using UnityEngine.UI;

public class PayStaffSalaryViewViewBase : CandidatesManagerViewBase
{
  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<CandidatesManagerController>(null, false));
  }

  public override void Bind()
  {
    base.Bind();
  }
}
