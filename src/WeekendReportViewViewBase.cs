/*
 * Requests a view model from the resolved WeekendReportController. Unless its flag is off, it
 * passes each VoteTallyViewModel added to or removed from TallyList to an empty virtual hook that
 * subclasses override.
 */
using UnityEngine;
using UnityEngine.UI;

public class WeekendReportViewViewBase : WeekendReportViewBase
{
  /// <summary>
  /// This flag is serialized but hidden from the Inspector. When it is false, Bind returns after
  /// the base bindings and the tally hooks are never called.
  /// </summary>
  [HideInInspector]
  [UFToggleGroup("TallyList")]
  public bool _BindTallyList = true;

  public override ViewModel CreateModel()
  {
    return this.RequestViewModel(GameManager.Container.Resolve<WeekendReportController>(null, false));
  }

  public virtual void TallyListAdded(VoteTallyViewModel item)
  {
  }

  public virtual void TallyListRemoved(VoteTallyViewModel item)
  {
  }

  public override void Bind()
  {
    base.Bind();
    if (!this._BindTallyList)
      return;
    ViewBindings.BindCollection<VoteTallyViewModel>(this, WeekendReport._TallyListProperty, new System.Action<VoteTallyViewModel>(this.TallyListAdded), new System.Action<VoteTallyViewModel>(this.TallyListRemoved));
  }
}
