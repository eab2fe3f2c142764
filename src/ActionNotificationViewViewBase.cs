using UnityEngine;
using UnityEngine.UI;

// View class for 'ActionNotification'.
public class ActionNotificationViewViewBase : ActionNotificationViewBase
{
    /// <summary>
    /// Method for creating the view model.
    /// </summary>
    public override ViewModel CreateModel()
    {
        // This view resolves ActionNotificationController, while NotificationCenter items of this
        // type reach NotificationCenterViewViewBase through its Actions collection.
        return RequestViewModel(GameManager.Container.Resolve<ActionNotificationController>());
    }

    /// <summary>
    /// Creates bindings to the view model.
    /// </summary>
    public override void Bind()
    {
        // This view adds no bindings of its own, so only base bindings apply until a subclass adds
        // more.
        base.Bind();
    }
}
