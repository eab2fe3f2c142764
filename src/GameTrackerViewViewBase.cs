/*
 * Requests a view model from the resolved GameTrackerController. Unless its flag is off, it passes
 * each GameEventViewModel added to or removed from the GameEvents collection to an empty virtual
 * hook that subclasses override.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameTrackerViewViewBase : GameTrackerViewBase
{
  /// <summary>
  /// This flag is serialized but hidden from the Inspector. When it is false, Bind returns after
  /// the base bindings and neither hook is called.
  /// </summary>
  [HideInInspector]
  [UFToggleGroup("GameEvents")]
  public bool _BindGameEvents = true;

  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<GameTrackerController>(null, false));
  }

  public virtual void GameEventsAdded(GameEventViewModel item)
  {
  }

  public virtual void GameEventsRemoved(GameEventViewModel item)
  {
  }

  public override void Bind()
  {
    base.Bind();
    if (!this._BindGameEvents)
      return;
    ViewBindings.BindCollection<GameEventViewModel>(this, GameTracker._GameEventsProperty, new System.Action<GameEventViewModel>(this.GameEventsAdded), new System.Action<GameEventViewModel>(this.GameEventsRemoved));
  }
}
