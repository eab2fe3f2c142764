/*
 * Gets its view model through the resolved EventsSystemController and adds no bindings beyond the
 * base ones.
 */
using UnityEngine;
using UnityEngine.UI;

public class EventsSystemReadonlyViewViewBase : EventsSystemViewBase
{
  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<EventsSystemController>(null, false));
  }

  public override void Bind()
  {
    base.Bind();
  }
}
