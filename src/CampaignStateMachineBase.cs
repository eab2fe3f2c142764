/*
 * Defines the campaign flow as a linear state machine: CampaignStart leads to DayToDay, DayToDay
 * to LastDay, and LastDay to ElectionDay, and each step is fired by its own named trigger.
 * Triggers and states are created the first time they are read and then cached in private fields,
 * so every later read returns the same object. Compose joins the pieces: it gives each state a
 * back-reference to this machine, builds that state's outgoing transition, maps the trigger to it,
 * and appends the state to the list the base class supplies. ElectionDay gets no transition, so it
 * ends the chain.
 */
using System.Collections.Generic;
using Invert.StateMachine;

public class CampaignStateMachineBase : global::Invert.StateMachine.StateMachine 
{

    private Invert.StateMachine.StateMachineTrigger _StartDayToDay;
    
	private Invert.StateMachine.StateMachineTrigger _StartLastDay;
    
	private Invert.StateMachine.StateMachineTrigger _StartElection;
    
    
    /// <summary>
    /// Only passes the view model and property name to the base machine; states and triggers are
    /// built later, either when first read or inside Compose.
    /// </summary>
    public CampaignStateMachineBase(ViewModel vm, string propertyName)
        : base (vm, propertyName)
    {
        
    }
    public virtual Invert.StateMachine.StateMachineTrigger StartDayToDay
    {
        get
        {
            // The first read builds the trigger named "StartDayToDay" for this machine; later
            // reads, including the ones in Compose, get that same instance.
            if ((this._StartDayToDay == null))
            {
                this._StartDayToDay = new Invert.StateMachine.StateMachineTrigger(this, "StartDayToDay");
            }
            return this._StartDayToDay;
        }
    }
    
	public virtual Invert.StateMachine.StateMachineTrigger StartLastDay
    {
        get
        {
            if ((this._StartLastDay == null))
            {
                this._StartLastDay = new Invert.StateMachine.StateMachineTrigger(this, "StartLastDay");
            }
            return this._StartLastDay;
        }
    }
    
	public virtual Invert.StateMachine.StateMachineTrigger StartElection
    {
        get
        {
            if ((this._StartElection == null))
            {
                this._StartElection = new Invert.StateMachine.StateMachineTrigger(this, "StartElection");
            }
            return this._StartElection;
        }
    }
    
    /// <summary>
    /// Reading CampaignStart here also creates that state if it does not exist yet.
    /// </summary>
    public override Invert.StateMachine.State StartState
    {
        get
        {
            return CampaignStart;
        }
    }
    private CampaignStart _CampaignStart;
    
	private DayToDay _DayToDay;
    
	private LastDay _LastDay;
    
	private ElectionDay _ElectionDay;
    
    public virtual CampaignStart CampaignStart
    {
        get
        {
            if ((this._CampaignStart == null))
            {
                this._CampaignStart = new CampaignStart();
            }
            return this._CampaignStart;
        }
    }
    public virtual DayToDay DayToDay
    {
        get
        {
            if ((this._DayToDay == null))
            {
                this._DayToDay = new DayToDay();
            }
            return this._DayToDay;
        }
    }
    public virtual LastDay LastDay
    {
        get
        {
            if ((this._LastDay == null))
            {
                this._LastDay = new LastDay();
            }
            return this._LastDay;
        }
    }
    public virtual ElectionDay ElectionDay
    {
        get
        {
            if ((this._ElectionDay == null))
            {
                this._ElectionDay = new ElectionDay();
            }
            return this._ElectionDay;
        }
    }
    
    /// <summary>
    /// For each state the order is: set StateMachine, create the transition to the next state, map
    /// the trigger to it with AddTrigger, then append the state. AddTrigger reads the transition
    /// property that was just set, so it must come after that assignment.
    /// </summary>
    public override void Compose(List<Invert.StateMachine.State> states)
    {
        base.Compose(states);
        CampaignStart.StateMachine = this;
        // Transitions
        CampaignStart.StartDayToDay = new Invert.StateMachine.StateTransition("StartDayToDay", CampaignStart, DayToDay);
        CampaignStart.AddTrigger(StartDayToDay, CampaignStart.StartDayToDay);
        states.Add(CampaignStart);
        DayToDay.StateMachine = this;
        // Transitions
        DayToDay.StartLastDay = new Invert.StateMachine.StateTransition("StartLastDay", DayToDay, LastDay);
        DayToDay.AddTrigger(StartLastDay, DayToDay.StartLastDay);
        states.Add(DayToDay);
        LastDay.StateMachine = this;
        // Transitions
        LastDay.StartElection = new Invert.StateMachine.StateTransition("StartElection", LastDay, ElectionDay);
        LastDay.AddTrigger(StartElection, LastDay.StartElection);
        states.Add(LastDay);
        // ElectionDay is attached and listed but given no trigger, so none of the three triggers
        // leads out of it.
        ElectionDay.StateMachine = this;
        states.Add(ElectionDay);
    }
}
