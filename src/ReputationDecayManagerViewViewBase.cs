/*
 * Gets its view model through the resolved ReputationDecayManagerController and adds no bindings
 * beyond the base ones.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReputationDecayManagerViewViewBase : ReputationDecayManagerViewBase
{
  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<ReputationDecayManagerController>(null, false));
  }

  public override void Bind()
  {
    base.Bind();
  }
}
