using UnityEngine;
using UnityEngine.UI;

public class RallyActionResolverViewViewBase : CampaignViewBase
{
  /// <summary>
  /// Its model comes from CampaignController, the controller behind the campaign view.
  /// </summary>
  public override ViewModel CreateModel()
  {
    CampaignController service = GameManager.Container.Resolve<CampaignController>((string) null, false);
    return this.RequestViewModel((Controller) service);
  }

  public override void Bind()
  {
    base.Bind();
  }
}
