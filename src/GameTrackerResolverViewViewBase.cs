using UnityEngine;
using UnityEngine.UI;

public class GameTrackerResolverViewViewBase : GameTrackerViewBase
{
  /// <summary>
  /// Uses the same GameTrackerController as the tracker view, but without the GameEvents collection
  /// binding.
  /// </summary>
  public override ViewModel CreateModel()
  {
    GameTrackerController service = GameManager.Container.Resolve<GameTrackerController>((string) null, false);
    return this.RequestViewModel((Controller) service);
  }

  public override void Bind()
  {
    base.Bind();
  }
}
