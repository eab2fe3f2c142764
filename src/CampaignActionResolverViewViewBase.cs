/*
 * Gets its view model through the resolved SortieController, and Bind adds nothing beyond the base
 * bindings.
 */
using UnityEngine;
using UnityEngine.UI;

public class CampaignActionResolverViewViewBase : SortieViewBase
{
  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<SortieController>(null, false));
  }

  public override void Bind()
  {
    base.Bind();
  }
}
