using UnityEngine;
using UnityEngine.UI;

public class DistrictsManagerResolverViewViewBase : DistrictsManagerViewBase
{
  /// <summary>
  /// Resolves DistrictsManagerController. Unlike the overlay managers, it binds no district
  /// collection.
  /// </summary>
  public override ViewModel CreateModel()
  {
    DistrictsManagerController service = GameManager.Container.Resolve<DistrictsManagerController>((string) null, false);
    return this.RequestViewModel((Controller) service);
  }

  public override void Bind()
  {
    base.Bind();
  }
}
