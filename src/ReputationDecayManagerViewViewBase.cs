using UnityEngine;
using UnityEngine.UI;

public class ReputationDecayManagerViewViewBase : ReputationDecayManagerViewBase
{
  public override ViewModel CreateModel()
  {
    // The controller is looked up by type alone, with a null registration name.
    ReputationDecayManagerController service = GameManager.Container.Resolve<ReputationDecayManagerController>((string) null, false);
    return this.RequestViewModel((Controller) service);
  }

  public override void Bind()
  {
    base.Bind();
  }
}
