/*
 * Gets its view model through the resolved CampaignController, and Bind adds nothing beyond the
 * base bindings.
 */
using UnityEngine;
using UnityEngine.UI;

public class RallyActionResolverViewViewBase : CampaignViewBase
{
  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<CampaignController>(null, false));
  }

  public override void Bind()
  {
    base.Bind();
  }
}
