/// <summary>
/// Four State subclasses make up the campaign steps. Each of the first three holds one outgoing
/// StateTransition, which CampaignStateMachineBase.Compose assigns, while ElectionDay holds none.
/// Name returns a fixed string for each state, and each private ...Transition helper hands the
/// stored transition to the base Transition call.
/// </summary>
public class CampaignStart : global::Invert.StateMachine.State
{
    
    private Invert.StateMachine.StateTransition _StartDayToDay;
    
    public CampaignStart()
    {
    }
    /// <summary>
    /// This is null until Compose assigns the CampaignStart-to-DayToDay transition; the setter is
    /// public so the machine can wire it from outside.
    /// </summary>
    public virtual Invert.StateMachine.StateTransition StartDayToDay
    {
        get
        {
            return this._StartDayToDay;
        }
        set
        {
            this._StartDayToDay = value;
        }
    }
    public override string Name
    {
        get
        {
            return "CampaignStart";
        }
    }
    /// <summary>
    /// Passes whatever transition is stored, so if it is called before Compose has run, it passes
    /// null.
    /// </summary>
    private void StartDayToDayTransition()
    {
        base.Transition(StartDayToDay);
    }
}

public class DayToDay : global::Invert.StateMachine.State
{
    
    private Invert.StateMachine.StateTransition _StartLastDay;
    
    public DayToDay()
    {
    }
    public virtual Invert.StateMachine.StateTransition StartLastDay
    {
        get
        {
            return this._StartLastDay;
        }
        set
        {
            this._StartLastDay = value;
        }
    }
    public override string Name
    {
        get
        {
            return "DayToDay";
        }
    }
    private void StartLastDayTransition()
    {
        base.Transition(StartLastDay);
    }
}

public class LastDay : global::Invert.StateMachine.State
{
    
    private Invert.StateMachine.StateTransition _StartElection;
    
    public LastDay()
    {
    }
    public virtual Invert.StateMachine.StateTransition StartElection
    {
        get
        {
            return this._StartElection;
        }
        set
        {
            this._StartElection = value;
        }
    }
    public override string Name
    {
        get
        {
            return "LastDay";
        }
    }
    private void StartElectionTransition()
    {
        base.Transition(StartElection);
    }
}

/// <summary>
/// ElectionDay defines only its Name; with no transition property it has no way out, which ends the
/// campaign chain.
/// </summary>
public class ElectionDay : global::Invert.StateMachine.State
{
    
    public ElectionDay()
    {
    }
    public override string Name
    {
        get
        {
            return "ElectionDay";
        }
    }
}
