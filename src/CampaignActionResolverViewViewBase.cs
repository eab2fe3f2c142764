using UnityEngine;
using UnityEngine.UI;

public class CampaignActionResolverViewViewBase : SortieViewBase
{
  /// <summary>
  /// Builds on SortieViewBase, so the model is requested from SortieController.
  /// </summary>
  public override ViewModel CreateModel()
  {
    SortieController service = GameManager.Container.Resolve<SortieController>((string) null, false);
    return this.RequestViewModel((Controller) service);
  }

  public override void Bind()
  {
    base.Bind();
  }
}
