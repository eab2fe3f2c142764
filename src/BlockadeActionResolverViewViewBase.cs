using UnityEngine;
using UnityEngine.UI;

public class BlockadeActionResolverViewViewBase : BlockadeViewBase
{
  /// <summary>
  /// Requests its model from BlockadeController. Bind adds nothing to the base.
  /// </summary>
  public override ViewModel CreateModel()
  {
    BlockadeController service = GameManager.Container.Resolve<BlockadeController>((string) null, false);
    return this.RequestViewModel((Controller) service);
  }

  public override void Bind()
  {
    base.Bind();
  }
}
