/*
 * Runs the animated vote count for one election as a finite state machine built once in Awake and
 * restarted each time the election panel opens. Opening resets the running totals, sums district
 * populations into totalVoters, prepares staff animations and starts the machine at InitialWait,
 * and Update ticks it each frame. After an intermission and a precompute pass, the machine loops
 * one district at a time: select it, animate its counts, add its votes to the overall totals, then
 * wait. When no districts remain, it waits for the overall displays to settle and requests a scene
 * transition carrying the final totals. currentDistrictHandler and currentDistrictVisualElements
 * are set when a district is selected and read by every later state in that loop iteration.
 */
using System;
using Game;
using Common;
using Common.Fsm;
using Common.Fsm.Action;
using Common.Signal;
using Common.Query;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Index 0 of the per-candidate arrays and displays stands for candidate 1 and index 1 for
/// candidate 2, matching Candidates[0] and Candidates[1] in the candidates manager.
/// </summary>
public class ElectionView : ElectionViewViewBase
{
    /// <summary>
    /// INITIAL_WAIT is both the first state's name and the state ResetElection starts the machine
    /// from; the other four strings are events that states send to move along their transitions.
    /// </summary>
    private const string INITIAL_WAIT = "InitialWait";
    private const string YES = "Yes";
    private const string NO = "No";
    private const string FORCE_END = "ForceEnd";
    private const string FINISHED = "Finished";

    /// <summary>
    /// Durations passed to TimedWaitAction.Init; the states that use them swap in much shorter
    /// values when AI optimization mode is on.
    /// </summary>
    private const float INITIAL_WAIT_DURATION = .5f;
    private const float WAIT_DURATION = 2.0f;
    private static readonly Color SELECTED_COLOR = ColorUtils.NewColor(129, 129, 129, 255);

    [SerializeField]
    private ElectionCandidateVotesDisplay[] overallVotesDisplays;

    [SerializeField]
    private Text statusLabel;

    [SerializeField]
    private GraphicIntermission graphicIntermission;

    [SerializeField]
    private DistrictVoteCountingDisplay countingDisplay;

    [SerializeField]
    private Toggle fastForwardToggle;

    /// <summary>
    /// Updated every frame from the machine's current state name so the running state is visible in
    /// the Inspector.
    /// </summary>
    [SerializeField]
    [Tooltip( "For debugging purposes only" )]
    private string currentState;

    [SerializeField]
    private ElectionStaffAnimations[] staffAnimations;

    /// <summary>
    /// Built once by PrepareFsm and restarted with Start for each election, so the states and
    /// transitions are reused across elections.
    /// </summary>
    private Fsm fsm;
    private DistrictVotingHandler currentDistrictHandler;
    private DistrictVisualElements currentDistrictVisualElements;

    /// <summary>
    /// The same instance is handed out by the GetElectionCountManager query resolver registered in
    /// Awake.
    /// </summary>
    private ElectionCountManager electionCountManager = new ElectionCountManager();
    /// <summary>
    /// Sum of the population of every district on the current map, recomputed on each reset and
    /// used as the denominator for the overall vote displays.
    /// </summary>
    private int totalVoters;
    /// <summary>
    /// Running per-candidate totals, zeroed on reset and only increased when a district's votes are
    /// transferred to the overall count.
    /// </summary>
    private int[] totalCandidateVotes = new int[2];

    public override void Awake()
    {
        base.Awake();

        // Exactly two overall displays are required because later code reads
        // overallVotesDisplays[0] and [1] directly.
        Assertion.Assert( overallVotesDisplays.Length == 2 );
        Assertion.AssertNotNull( statusLabel );
        Assertion.AssertNotNull( graphicIntermission );
        Assertion.AssertNotNull( countingDisplay );
        Assertion.AssertNotNull( fastForwardToggle );
        Assertion.Assert( staffAnimations.Length > 0 );

        // The counting display and all staff animations start hidden; staff animations are only
        // shown again when the panel opens.
        countingDisplay.Hide();

        for( int i = 0; i < staffAnimations.Length; ++i )
        {
            staffAnimations[i].gameObject.Deactivate();
        }

        // Opening the panel starts a fresh election and closing it hides the staff; OnDestroy
        // removes these same listeners.
        GameSignals.OPEN_ELECTION_PANEL.AddListener( ResetElection );
        GameSignals.CLOSE_ELECTION_PANEL.AddListener( OnClose );

        // The machine must exist before OPEN_ELECTION_PANEL can fire, because ResetElection calls
        // fsm.Start.
        PrepareFsm();

        QuerySystem.RegisterResolver( "GetElectionCountManager", ( request, result ) =>
                                      {
                                          result.Set( electionCountManager );
                                      } );
    }

    /// <summary>
    /// Unregisters the listeners and the resolver added in Awake so the shared signals and query
    /// system stop calling into this destroyed view.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        GameSignals.OPEN_ELECTION_PANEL.RemoveListener( ResetElection );
        GameSignals.CLOSE_ELECTION_PANEL.RemoveListener( OnClose );
        QuerySystem.RemoveResolver( "GetElectionCountManager" );
    }

    private void PrepareFsm()
    {
        fsm = new Fsm( "ElectionSequence" );
        FsmState initialWaitState = fsm.AddState( INITIAL_WAIT );
        FsmState intermissionState = fsm.AddState( "Intermission" );
        FsmState precomputeState = fsm.AddState( "Precompute" );
        FsmState hasMoreState = fsm.AddState( "HasMore" );
        FsmState selectDistrictState = fsm.AddState( "SelectDistrict" );
        FsmState processUndecidedState = fsm.AddState( "ProcessUndecided" );
        FsmState processUndecidedWaitState = fsm.AddState( "ProcessUndecidedWait" );
        FsmState transferToOverallState = fsm.AddState( "TransferToOverall" );
        FsmState waitBeforeNextState = fsm.AddState( "WaitBeforeNext" );
        FsmState waitForTotalState = fsm.AddState( "WaitForTotal" );
        FsmState waitBeforeNewsState = fsm.AddState( "WaitBeforeNews" );
        FsmState openNewsState = fsm.AddState( "OpenNews" );

        // AI optimization mode cuts the opening pause from 0.5 to 0.1.
        float initialWait = AiOptimization.IsAiOptimizationMode() ? 0.1f : INITIAL_WAIT_DURATION;

        // TimedWaitAction sends FINISHED once the given duration has passed on the WorldTime
        // timer, which moves the machine to the next state.
        TimedWaitAction initialWaitAction = new TimedWaitAction( initialWaitState, "WorldTime", FINISHED );
        initialWaitAction.Init( initialWait );
        initialWaitState.AddAction( initialWaitAction );

        // Stays in this state until the intermission graphic calls back, so the next state starts
        // only after the graphic finishes.
        intermissionState.AddAction( new FsmDelegateAction( intermissionState, ( owner ) =>
                                                            {
                                                                graphicIntermission.Play( () =>
                                                                                          {
                                                                                              owner.SendEvent( FINISHED );
                                                                                          } );
                                                            } ) );


        // Runs the voter count on enter. In AI optimization mode it sends FORCE_END, which jumps
        // straight to OpenNews and skips the per-district loop and the totals wait.
        precomputeState.AddAction( new FsmDelegateAction( precomputeState, ( owner ) =>
                                                          {
                                                              electionCountManager.ProcessVoterCount( ModelCenter );
                                                              if( AiOptimization.IsAiOptimizationMode() )
                                                              {
                                                                  owner.SendEvent( FORCE_END );
                                                              }
                                                              else
                                                              {
                                                                  owner.SendEvent( FINISHED );
                                                              }
                                                          } ) );

        // Loop test: YES goes on to select another district and NO leaves the loop to wait for the
        // overall totals.
        hasMoreState.AddAction( new FsmDelegateAction( hasMoreState, ( owner ) =>
                                                       {
                                                           if( electionCountManager.HasMore )
                                                           {
                                                               owner.SendEvent( YES );
                                                           }
                                                           else
                                                           {
                                                               owner.SendEvent( NO );
                                                           }
                                                       } ) );

        // SelectDistrict carries two actions: this one picks and highlights the next district on
        // enter, and the timed wait below sends FINISHED after WAIT_DURATION.
        selectDistrictState.AddAction( new FsmDelegateAction( selectDistrictState, ( owner ) =>
                                                              {
                                                                  DoSelectDistrictRoutines();
                                                              } ) );

        TimedWaitAction windowIntermissionAction = new TimedWaitAction( selectDistrictState, "WorldTime", FINISHED );
        windowIntermissionAction.Init( WAIT_DURATION );
        selectDistrictState.AddAction( windowIntermissionAction );

        // On enter the district count animation starts; on each update the state polls
        // countingDisplay and finishes once it stops animating. In AI optimization mode the enter
        // step finishes at once.
        processUndecidedState.AddAction( new FsmDelegateAction( processUndecidedState, ( owner ) =>
                                                                {
                                                                    DoProcessUndecidedOnEnter( owner );
                                                                }, ( owner ) =>
                                                                   {
                                                                       if( countingDisplay.IsAnimating == false )
                                                                       {
                                                                           owner.SendEvent( FINISHED );
                                                                       }
                                                                   } ) );

        // This fixed 2 wait is not shortened in AI optimization mode.
        TimedWaitAction processUndecidedWaitAction = new TimedWaitAction( processUndecidedWaitState, "WorldTime", FINISHED );
        processUndecidedWaitAction.Init( (2f) );
        processUndecidedWaitState.AddAction( processUndecidedWaitAction );

        // On enter the district's votes are added to the totals and the displays animate. On each
        // update, once the counting display stops, it is hidden, the three hover text signals are
        // closed, and FINISHED is sent.
        transferToOverallState.AddAction( new FsmDelegateAction( transferToOverallState, ( owner ) =>
                                                                 {
                                                                     DoTransferToOverallOnEnter();
                                                                 }, ( owner ) =>
                                                                    {
                                                                        if( countingDisplay.IsAnimating == false )
                                                                        {
                                                                            countingDisplay.Hide();
                                                                            GameSignals.CLOSE_HOVER_TEXT.Dispatch();
                                                                            GameSignals.CLOSE_LONG_HOVER_TEXT.Dispatch();
                                                                            GameSignals.CLOSE_OVERLAPPING_HOVER_TEXT.Dispatch();
                                                                            owner.SendEvent( FINISHED );

                                                                        }
                                                                    } ) );

        float waitBeforeNextStateWaitTime = AiOptimization.IsAiOptimizationMode() ? 0.01f : 2.0f;
        TimedWaitAction waitBeforeNextAction = new TimedWaitAction( waitBeforeNextState, "WorldTime", FINISHED );
        waitBeforeNextAction.Init( waitBeforeNextStateWaitTime );
        waitBeforeNextState.AddAction( waitBeforeNextAction );

        // DoWaitForTotal serves as both the enter and the update handler, so the state can finish
        // on its first frame if neither overall display is still updating.
        waitForTotalState.AddAction( new FsmDelegateAction( waitForTotalState, DoWaitForTotal, DoWaitForTotal ) );

        float waitBeforeNewsStateWaitTime = AiOptimization.IsAiOptimizationMode() ? 0.01f : 1.0f;
        // Unlike the other waits, this one counts on the SystemTime timer rather than WorldTime.
        TimedWaitAction waitBeforeNewsAction = new TimedWaitAction( waitBeforeNewsState, "SystemTime", FINISHED );
        waitBeforeNewsAction.Init( waitBeforeNewsStateWaitTime );
        waitBeforeNewsState.AddAction( waitBeforeNewsAction );

        // Ends the sequence. It normalizes election time, turns off and locks the fast-forward
        // toggle, and dispatches REQUEST_SCENE_TRANSITION. In AI optimization mode the parameter
        // is a FinishAction that reports the totals; otherwise it is a TransitionAction that shows
        // the winner.
        openNewsState.AddAction( new FsmDelegateAction( openNewsState, ( owner ) =>
                                                        {
                                                            GameSignals.NORMALIZE_ELECTION_TIME.Dispatch();
                                                            fastForwardToggle.isOn = false;
                                                            fastForwardToggle.enabled = false;
                                                            fastForwardToggle.interactable = false;

                                                            Signal requestSceneTransitionSignal = GameSignals.REQUEST_SCENE_TRANSITION;
                                                            // The signal object is shared, so parameters left
                                                            // from an earlier dispatch are cleared before this
                                                            // one's are added.
                                                            requestSceneTransitionSignal.ClearParameters();
                                                            
                                                            if( AiOptimization.IsAiOptimizationMode() )
                                                            {
                                                                requestSceneTransitionSignal.AddParameter( "FinishAction", (Action)NotifyElectionCountDownForAiOptimization );
                                                            }
                                                            else
                                                            {
                                                                requestSceneTransitionSignal.AddParameter( "TransitionAction", (Action)OpenNewsTransitionAction );                                                                
                                                            }

                                                            requestSceneTransitionSignal.Dispatch();

                                                        } ) );

        // The district loop runs HasMore, SelectDistrict, ProcessUndecided, ProcessUndecidedWait,
        // TransferToOverall, WaitBeforeNext and back to HasMore; NO from HasMore leads to
        // WaitForTotal, WaitBeforeNews and then OpenNews.
        initialWaitState.AddTransition( FINISHED, intermissionState );
        intermissionState.AddTransition( FINISHED, precomputeState );

        precomputeState.AddTransition( FINISHED, hasMoreState );
        precomputeState.AddTransition( FORCE_END, openNewsState );

        hasMoreState.AddTransition( YES, selectDistrictState );
        hasMoreState.AddTransition( NO, waitForTotalState );

        selectDistrictState.AddTransition( FINISHED, processUndecidedState );

        processUndecidedState.AddTransition( FINISHED, processUndecidedWaitState );
        processUndecidedWaitState.AddTransition( FINISHED, transferToOverallState );

        transferToOverallState.AddTransition( FINISHED, waitBeforeNextState );
        waitBeforeNextState.AddTransition( FINISHED, hasMoreState );

        waitForTotalState.AddTransition( FINISHED, waitBeforeNewsState );
        waitBeforeNewsState.AddTransition( FINISHED, openNewsState );
    }

    /// <summary>
    /// Called through the scene transition's TransitionAction. It writes the outcome to the status
    /// label and broadcasts the final counts. For example, totals of 5200 to 4800 format
    /// CandidateWins with candidate 1's name, and equal totals show ElectionTie.
    /// </summary>
    private void OpenNewsTransitionAction()
    {
        string governorWinText = LocalizationCenter.GetTranslation( "CandidateWins" );

        if( totalCandidateVotes[0] > totalCandidateVotes[1] )
        {
            statusLabel.text = string.Format( governorWinText, ModelCenter.CandidatesManager.Candidate1.Name );
        }
        else if( totalCandidateVotes[1] > totalCandidateVotes[0] )
        {
            statusLabel.text = string.Format( governorWinText, ModelCenter.CandidatesManager.Candidate2.Name );
        }
        else
        {
            statusLabel.text = LocalizationCenter.GetTranslation( "ElectionTie" );
        }

        Signal electionCountDoneSignal = GameSignals.ELECTION_COUNT_DONE;
        electionCountDoneSignal.ClearParameters();
        electionCountDoneSignal.AddParameter( "Candidate1Votes", totalCandidateVotes[0] );
        electionCountDoneSignal.AddParameter( "Candidate2Votes", totalCandidateVotes[1] );
        electionCountDoneSignal.AddParameter( "TotalVoters", totalVoters );
        electionCountDoneSignal.Dispatch();

        for( int i = 0; i < staffAnimations.Length; ++i )
        {
            staffAnimations[i].gameObject.Deactivate();
        }
    }

    /// <summary>
    /// Called as the transition's FinishAction in AI optimization mode; it sends the same three
    /// values as the normal path, but on the AI optimization signal and without touching the label
    /// or staff.
    /// </summary>
    private void NotifyElectionCountDownForAiOptimization()
    {
        Signal electionCountDoneSignal = GameSignals.AI_OPTIMIZATION_ELECTION_COUNT_DONE;
        electionCountDoneSignal.ClearParameters();
        electionCountDoneSignal.AddParameter( "Candidate1Votes", totalCandidateVotes[0] );
        electionCountDoneSignal.AddParameter( "Candidate2Votes", totalCandidateVotes[1] );
        electionCountDoneSignal.AddParameter( "TotalVoters", totalVoters );
        electionCountDoneSignal.Dispatch();
    }

    /// <summary>
    /// In normal mode this stops the district's structure animation, shows the counting display at
    /// the district's world position, and starts both the colour tween and the vote animation.
    /// ProcessUndecided's update step then waits for that vote animation to end.
    /// </summary>
    private void DoProcessUndecidedOnEnter( FsmState owner )
    {
        if( AiOptimization.IsAiOptimizationMode() )
        {
            owner.SendEvent( FINISHED );
            return;
        }
        
        currentDistrictVisualElements.StopStructureAnimation();
        countingDisplay.UpdateDisplay( currentDistrictHandler.District );
        countingDisplay.Show( currentDistrictVisualElements.WorldPosition );

        // Fades the district from the selection colour to the winner's theme colour over 2 with
        // ease-in-quad, reapplying the colour on each tween step.
        LeanTween.value( base.gameObject, ( color ) =>
                        {
                            currentDistrictVisualElements.Color = color;
                            currentDistrictVisualElements.ApplyColor();
                        }, SELECTED_COLOR, ResolveDistrictWinnerColor(), 2f ).setEase( LeanTweenType.easeInQuad );

        statusLabel.text = currentDistrictHandler.UndecidedReport;
        countingDisplay.AnimateVotes( currentDistrictHandler.Candidate1Votes, currentDistrictHandler.Candidate2Votes, currentDistrictHandler.District.Population );
    }

    /// <summary>
    /// Adds the district's votes to the running totals before animating the overall bars. For
    /// example, totals of 1000 and 800 plus a district result of 300 and 200 become 1300 and 1000,
    /// each drawn against totalVoters.
    /// </summary>
    private void DoTransferToOverallOnEnter()
    {
        totalCandidateVotes[0] += currentDistrictHandler.Candidate1Votes;
        totalCandidateVotes[1] += currentDistrictHandler.Candidate2Votes;

        for( int i = 0; i < overallVotesDisplays.Length; ++i )
        {
            overallVotesDisplays[i].AnimateVoterCountDisplay( totalCandidateVotes[i], totalVoters );
        }
        
        // This four-argument overload is passed zero for both candidates and the district's
        // undecided voter count.
        countingDisplay.AnimateVotes( 0, 0, currentDistrictHandler.UndecidedVoters, currentDistrictHandler.District.Population );

        // A strict win for candidate 1 dispatches POSITIVE_EVENT and makes staff 0 cheer; a
        // district tie falls into the else branch, the same as a loss.
        if( currentDistrictHandler.Candidate1Votes > currentDistrictHandler.Candidate2Votes )
        {
            GameSignals.POSITIVE_EVENT.Dispatch();
            staffAnimations[0].PlayCheer();
        }
        else
        {
            GameSignals.NEGATIVE_EVENT.Dispatch();
            staffAnimations[1].PlayCheer();
        }
    }

    /// <summary>
    /// Reached only after HasMore sent YES. It takes the next handler from the count manager,
    /// resolves the district's visuals, and announces the selected district id. It then plays its
    /// structure animation and optional select sound, draws a white border, tints it with the
    /// selection colour, and puts every staff animation back to idle.
    /// </summary>
    private void DoSelectDistrictRoutines()
    {
        currentDistrictHandler = electionCountManager.GetNextVotingHandler();
        currentDistrictVisualElements = ResolveVisualElements( currentDistrictHandler.District );

        Signal districtSelectedDuringElectionSignal = GameSignals.DISTRICT_SELECTED_DURING_ELECTION;
        districtSelectedDuringElectionSignal.ClearParameters();
        districtSelectedDuringElectionSignal.AddParameter( "DistrictId", currentDistrictHandler.District.Identifier );
        districtSelectedDuringElectionSignal.Dispatch();

        currentDistrictVisualElements.PlayStructureAnimation();

        // The select sound is optional per district; an empty or null signal name plays nothing.
        string signal = currentDistrictHandler.District.RawData.StaticData.SoundSignalOnSelect;
        if( string.IsNullOrEmpty( signal ) == false )
        {
            GameSignals.GetSignal( currentDistrictHandler.District.RawData.StaticData.SoundSignalOnSelect ).Dispatch();
        }

        currentDistrictVisualElements.BorderRenderer.BorderColor = ColorUtils.WHITE;
        currentDistrictVisualElements.BorderRenderer.ShowClearBorder();
        currentDistrictVisualElements.Color = SELECTED_COLOR;
        currentDistrictVisualElements.ShowAsColorOnly();

        for( int i = 0; i < staffAnimations.Length; ++i )
        {
            staffAnimations[i].PlayIdle();
        }
    }

    /// <summary>
    /// A tied district returns SELECTED_COLOR, so the tween in DoProcessUndecidedOnEnter starts and
    /// ends on the same colour.
    /// </summary>
    private Color ResolveDistrictWinnerColor()
    {
        if( currentDistrictHandler.Candidate1Votes > currentDistrictHandler.Candidate2Votes )
        {
            return GameTheme.GetThemeColor( "Candidate1Color" );
        }
        
        if( currentDistrictHandler.Candidate2Votes > currentDistrictHandler.Candidate1Votes )
        {
            return GameTheme.GetThemeColor( "Candidate2Color" );
        }

        return SELECTED_COLOR;
    }

    /// <summary>
    /// Polled every frame. It finishes immediately in AI optimization mode, and otherwise only once
    /// neither overall display is still updating.
    /// </summary>
    private void DoWaitForTotal( FsmState owner )
    {
        if( AiOptimization.IsAiOptimizationMode() )
        {
            owner.SendEvent( FINISHED );
            return;
        }

        if( overallVotesDisplays[0].IsUpdating() || overallVotesDisplays[1].IsUpdating() )
        {
            return;
        }

        owner.SendEvent( FINISHED );
    }

    /// <summary>
    /// Signal handler for opening the panel. The order matters: ResetElection must zero the totals
    /// and recompute totalVoters before UpdateCandidatesDisplay draws them.
    /// </summary>
    private void ResetElection( ISignalParameters parameters )
    {
        ResetElection();
        UpdateCandidatesDisplay();
        CandidatesManagerViewModel candidatesManager = ModelCenter.CandidatesManager;

        // One staff animation per candidate is activated and prepared by index, so staffAnimations
        // needs at least as many entries as there are candidates.
        for( int i = 0; i < candidatesManager.Candidates.Count; ++i )
        {
            staffAnimations[i].gameObject.Activate();
            staffAnimations[i].Prepare( candidatesManager.Candidates[i] );
        }

        fsm.Start( INITIAL_WAIT );
    }

    /// <summary>
    /// Only hides the staff; the state machine keeps whatever state it was in.
    /// </summary>
    private void OnClose( ISignalParameters parameters )
    {
        for( int i = 0; i < staffAnimations.Length; ++i )
        {
            staffAnimations[i].gameObject.Deactivate();
        }
    }

    /// <summary>
    /// Sets each candidate's name and avatar on its overall display, then draws the current totals
    /// without animation and clears the status text.
    /// </summary>
    private void UpdateCandidatesDisplay()
    {
        for( int i = 0; i < ModelCenter.CandidatesManager.Candidates.Count; ++i )
        {
            overallVotesDisplays[i].UpdateCandidateDisplay( ModelCenter.CandidatesManager.Candidates[i] );
        }

        overallVotesDisplays[0].UpdateVoterCountDisplay( totalCandidateVotes[0], totalVoters );
        overallVotesDisplays[1].UpdateVoterCountDisplay( totalCandidateVotes[1], totalVoters );
        statusLabel.text = string.Empty;
    }

    /// <summary>
    /// Fills a name label and an image with a candidate's name and a world character sprite looked
    /// up by avatar in SpritePool.
    /// </summary>
    private void UpdateCandidateDisplay( CandidateViewModel candidate, Text nameLabel, Image image )
    {
        nameLabel.text = candidate.Name;
        image.sprite = SpritePool.ResolveSprite( "GetWorldCharacterSprite", candidate.CharacterAvatar );
    }

    /// <summary>
    /// Draws a reputation bar for voterCount out of totalVoters.
    /// </summary>
    private void UpdateOverallVoterDisplay( SingleBarReputationDisplay reputationDisplay, int voterCount )
    {
        reputationDisplay.UpdateDisplay( voterCount, totalVoters );
    }

    /// <summary>
    /// Re-enables the fast-forward toggle that OpenNews locked. For example, districts with
    /// populations 1200, 800 and 500 give totalVoters 2500.
    /// </summary>
    private void ResetElection()
    {
        fastForwardToggle.isOn = false;
        fastForwardToggle.enabled = true;
        fastForwardToggle.interactable = true;
        totalVoters = 0;

        for( int i = 0; i < ModelCenter.DistrictsManager.CurrentMapDistricts.Count; ++i )
        {
            totalVoters += ModelCenter.DistrictsManager.CurrentMapDistricts[i].Population;
        }

        for( int i = 0; i < totalCandidateVotes.Length; ++i )
        {
            totalCandidateVotes[i] = 0;
        }

    }

    /// <summary>
    /// Ticks the machine every frame. The null check covers frames before Start is first called.
    /// </summary>
    public override void Update()
    {
        base.Update();
        fsm.Update();

        if( fsm.GetCurrentState() != null )
        {
            currentState = fsm.GetCurrentState().GetName();
        }
    }

    /// <summary>
    /// Asks the query system for a district's visual elements by its identifier and returns null
    /// when no GetDistrictVisualElement resolver is registered.
    /// </summary>
    private static DistrictVisualElements ResolveVisualElements( DistrictViewModel district )
    {
        if( QuerySystem.HasResolver( "GetDistrictVisualElement" ) == false )
        {
            return null;
        }

        IQueryRequest request = QuerySystem.Start( "GetDistrictVisualElement" );
        request.AddParameter( "DistrictId", district.Identifier );
        return QuerySystem.Complete<DistrictVisualElements>( request );
    }
}
