/*
 * Gets its view model through the resolved GameTrackerController, and Bind adds nothing beyond the
 * base bindings.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameTrackerResolverViewViewBase : GameTrackerViewBase
{
  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<GameTrackerController>(null, false));
  }

  public override void Bind()
  {
    base.Bind();
  }
}
