/*
 * Backs a pooled notification opener that reports its own enemy-action view model through two
 * shared signals. Awake wires the opener behaviour's two callbacks to ShowDetails and
 * RemoveNotification, each of which clears and refills a signal's parameters before dispatching
 * it. Init sets the localized hover tooltip and begins the behaviour, and Recycle returns the
 * object through its required SwarmItem.
 */
using Common;
using Game;
using Common.Fsm;
using Common.Signal;
using Common.Query;
using Common.Utils;
using UnityEngine;

[RequireComponent( typeof( SwarmItem ) )]
public class EnemyActionNotificationOpenerView : EnemyActionNotificationOpenerViewViewBase, IRecyclable, Initializable
{
    private const string OPENER_HOVER_TOOLTIP = "EnemyActionNotificationTooltip";

    [SerializeField]
    private NotificationOpenerBehaviour behaviour;

    [SerializeField]
    private HoverTextDispatcher hover;

    private SwarmItem swarm;

    public override void Awake()
    {
        base.Awake();

        Assertion.AssertNotNull( behaviour );
        // The behaviour gets the detail and remove callbacks here, before Init calls Begin on it.
        behaviour.Init( ShowDetails, RemoveNotification );

        Assertion.AssertNotNull( hover );
        swarm = GetComponent<SwarmItem>();
        Assertion.AssertNotNull( swarm );
    }

    private void ShowDetails()
    {
        Signal showEnemyActionNotificationDetails = GameSignals.SHOW_ENEMY_ACTION_NOTIFICATION_DETAILS;
        showEnemyActionNotificationDetails.ClearParameters();
        showEnemyActionNotificationDetails.AddParameter( "EnemyActionNotificationViewModel", EnemyActionNotification );
        showEnemyActionNotificationDetails.Dispatch();
    }

    private void RemoveNotification()
    {
        Signal removeEnemyActionNotification = GameSignals.REMOVE_ENEMY_ACTION_NOTIFICATION;
        removeEnemyActionNotification.ClearParameters();
        removeEnemyActionNotification.AddParameter( "EnemyActionNotificationViewModel", EnemyActionNotification );
        removeEnemyActionNotification.Dispatch();
    }

    /// <summary>
    /// Runs each time the pooled item is initialised, so the tooltip text is refreshed on every
    /// reuse.
    /// </summary>
    public void Init()
    {
        Debug.Log( "Init EnemyActionNotification" );

        hover.ExplicitText = LocalizationCenter.GetTranslation( OPENER_HOVER_TOOLTIP );

        behaviour.Begin();
    }

    /// <summary>
    /// Kills the SwarmItem that RequireComponent guarantees is on this object.
    /// </summary>
    public void Recycle()
    {
        swarm.Kill();
    }
}
