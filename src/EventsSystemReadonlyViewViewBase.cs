using UnityEngine;
using UnityEngine.UI;

public class EventsSystemReadonlyViewViewBase : EventsSystemViewBase
{
  /// <summary>
  /// Resolves EventsSystemController and adds no bindings or hooks to the base view.
  /// </summary>
  public override ViewModel CreateModel()
  {
    EventsSystemController service = GameManager.Container.Resolve<EventsSystemController>((string) null, false);
    return this.RequestViewModel((Controller) service);
  }

  public override void Bind()
  {
    base.Bind();
  }
}
