using System.Collections.Generic;

using Common.Signal;
using Game;

// A candidate's unseen view: it puts a token on the map for each of its staff and tells when its money or command points change.
public class CandidateInvisibleView : CandidateInvisibleViewViewBase
{
    private const string STAFF_TOKEN_VIEW = "StaffTokenView";

    private readonly Dictionary<StaffViewModel, ViewBase> tokens = new Dictionary<StaffViewModel, ViewBase>();

    public override void OnDestroy()
    {
        base.OnDestroy();
        foreach (ViewBase token in tokens.Values)
        {
            Destroy(token.gameObject);
        }
    }

    public override void StaffListAdded(StaffViewModel staff)
    {
        ViewBase token = InstantiateView(STAFF_TOKEN_VIEW, staff);
        tokens[staff] = token;
    }

    public override void StaffListRemoved(StaffViewModel staff)
    {
        Destroy(tokens[staff].gameObject);
        tokens.Remove(staff);
    }

    // Only changes after the first value are told, so listeners can read the value before.
    public override void MoneyChanged(int value)
    {
        if (Candidate.MoneyProperty.LastValue != null)
        {
            Dispatch(GameSignals.CANDIDATE_MONEY_CHANGED);
        }
    }

    public override void CommandPointsChanged(int value)
    {
        Dispatch(GameSignals.COMMAND_POINTS_CHANGED);
    }

    private void Dispatch(Signal signal)
    {
        signal.ClearParameters();
        signal.AddParameter("CandidateViewModel", Candidate);
        signal.Dispatch();
    }
}
