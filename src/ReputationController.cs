/// <summary>
/// Changes a candidate's reputation in a district. Every change goes through IncreaseSilently,
/// which records the old value and keeps the new one at zero or above; decreases are increases by
/// the negated amount. Increase also bumps the view and district signal counters, runs the
/// district's acquisition commands for the candidate and dispatches REPUTATION_CHANGED.
/// </summary>
public class ReputationController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new ReputationViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public virtual void Increase(ReputationViewModel reputation, int arg)
    {
        IncreaseSilently(reputation, arg);
        // The counters only ever grow, so each call gives them a new value, even when the
        // reputation was already at zero and did not change.
        reputation.ViewSignal = reputation.ViewSignal + 1;
        reputation.ParentDistrict.ReputationChangedSignal = reputation.ParentDistrict.ReputationChangedSignal + 1;
        ExecuteCommand(reputation.ParentDistrict.ProcessAcquisition, reputation.CandidateId);
        ExecuteCommand(reputation.ParentDistrict.ProcessFullyOwnedAcquisition, reputation.CandidateId);
        Game.GameSignals.REPUTATION_CHANGED.Dispatch();
    }

    public virtual void Decrease(ReputationViewModel reputation, int arg)
    {
        // Negates and goes through Increase, so decreases trigger the same signals and acquisition
        // processing.
        Increase(reputation, -arg);
    }

    // Silently: the views that show a change are not told of it.
    public virtual void IncreaseSilently(ReputationViewModel reputation, int arg)
    {
        reputation.PreviousValue = reputation.Value;
        // Example: value 50 with arg -80 becomes 0, and PreviousValue is set to 50.
        reputation.Value = System.Math.Max(0, reputation.Value + arg);
    }

    public virtual void DecreaseSilently(ReputationViewModel reputation, int arg)
    {
        IncreaseSilently(reputation, -arg);
    }
    #endregion
}
