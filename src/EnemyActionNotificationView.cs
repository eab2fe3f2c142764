/*
 * Fills a details window listing the opponent's staff actions when
 * SHOW_ENEMY_ACTION_NOTIFICATION_DETAILS arrives with a notification view model, then shows the
 * window. Each refresh recycles the previous entries first. If there are fewer opponent actions
 * than opponent staff, it pads the list with a Nothing action for each staff member who has none.
 * It then requests one pooled prefab per action, chosen by action name through DISPLAY_MAP, and
 * parents it under actionEntriesParent.
 */
using System.Collections.Generic;
using Common;
using Common.Utils;
using Game;
using Common.Fsm;
using Common.Signal;
using Common.Query;
using UnityEngine;
using UnityEngine.UI;

public class EnemyActionNotificationView : EnemyActionNotificationViewViewBase
{
    /// <summary>
    /// Maps each action name to the name of a prefab in actionEntriesPool, and several actions
    /// share one entry layout. An action name absent from this map fails the assertion in
    /// AddDisplay.
    /// </summary>
    private static readonly Dictionary<string, string> DISPLAY_MAP = new Dictionary<string, string>()
    {
        { "RaiseFunds", "RaiseFundsActionEntry" },
        { "Bribe", "ReputationActionEntry" },
        { "Campaign", "ReputationActionEntry" },
        { "Rally", "ConcernActionEntry" },
        { "Blockade", "TextActionEntry" },
        { "Fabricate", "CandidatesScandalsActionEntry" },
        { "Threaten", "StaffTextActionEntry" },
        { "Gift", "RelationshipActionEntry" },
        { "Settle", "ScandalActionEntry" },
        { "Investigate", "ScandalActionEntry" },
        { "Expel", "StaffTextActionEntry" },
        { "Report", "ReputationActionEntry" },
        { "PeoplePower", "ReputationActionEntry" },
        { "Inspire", "TextActionEntry" },
        { "Hop", "TextActionEntry" },
        { "Nothing", "TextActionEntry" }
    };

    [SerializeField]
    private PrefabManager actionEntriesPool;

    [SerializeField]
    private Transform actionEntriesParent;

    [SerializeField]
    private NotificationWindowBehaviour behaviour;

    /// <summary>
    /// Entries requested from the pool are tracked here so the next refresh can recycle them.
    /// </summary>
    private SimpleList<ActionEntryDisplay> displays = new SimpleList<ActionEntryDisplay>();

    public override void Awake()
    {
        base.Awake();

        Assertion.AssertNotNull( actionEntriesPool );
        Assertion.AssertNotNull( actionEntriesParent );

        Assertion.AssertNotNull( behaviour );

        GameSignals.SHOW_ENEMY_ACTION_NOTIFICATION_DETAILS.AddListener( ShowEnemyActionDetails );
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        GameSignals.SHOW_ENEMY_ACTION_NOTIFICATION_DETAILS.RemoveListener( ShowEnemyActionDetails );
    }

    private void ShowEnemyActionDetails( ISignalParameters parameters )
    {
        // The as cast yields null if the parameter holds some other type.
        var notification = parameters.GetParameter( "EnemyActionNotificationViewModel" ) as EnemyActionNotificationViewModel;
        UpdateDisplay( notification );

        behaviour.Show();
    }

    private void UpdateDisplay( EnemyActionNotificationViewModel enemyActionNotif)
    {
        RecycleDisplays();

        var opponent = enemyActionNotif.ParentNotificationCenter.ModelCenter.CandidatesManager.Candidate2;

        // Padding only runs when actions are short of staff. AddNothingAction skips staff who
        // already have an action, so with three staff and actions for two of them, only the third
        // gets a Nothing entry.
        if ( enemyActionNotif.ParentNotificationCenter.OpponentActions.Count < opponent.StaffList.Count ) {

            for ( int i = 0; i < opponent.StaffList.Count; ++i ) {
                AddNothingAction( enemyActionNotif, opponent.StaffList[i] );
            }
        }

        // The padding above is expected to leave exactly one action per opponent staff member.
        Assertion.Assert( enemyActionNotif.ParentNotificationCenter.OpponentActions.Count == opponent.StaffList.Count );

        for( int i = 0; i < enemyActionNotif.ParentNotificationCenter.OpponentActions.Count; ++i )
        {
            ActionEntryViewModel entry = enemyActionNotif.ParentNotificationCenter.OpponentActions[i];
            AddDisplay( entry );
        }
    }

    private void AddNothingAction( EnemyActionNotificationViewModel enemyActionNotif, StaffViewModel staff ) {
                
        if ( HasActionNotification( enemyActionNotif, staff ) ) {
            return;
        }

        ExecuteAddOpponentNothingAction( staff );
    }

    /// <summary>
    /// Linear scan that matches an action to a staff member by comparing StaffId with the staff
    /// Identifier.
    /// </summary>
    private bool HasActionNotification( EnemyActionNotificationViewModel enemyActionNotif, StaffViewModel staff ) {

        for ( int i = 0; i < enemyActionNotif.ParentNotificationCenter.OpponentActions.Count; ++i ) {

            if ( enemyActionNotif.ParentNotificationCenter.OpponentActions[i].StaffId.Equals( staff.Identifier ) == true ) {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Each entry is recycled before the list is cleared, so no pooled entry stays tracked from the
    /// previous notification.
    /// </summary>
    private void RecycleDisplays()
    {
        for( int i = 0; i < displays.Count; ++i )
        {
            displays[i].Recycle();
        }

        displays.Clear();

        Assertion.Assert( displays.Count == 0 );
    }

    /// <summary>
    /// Picks the prefab by action name, fills it from the entry, moves it under the list parent,
    /// and records it for the next recycle.
    /// </summary>
    private void AddDisplay( ActionEntryViewModel entry )
    {
        Assertion.Assert( DISPLAY_MAP.ContainsKey( entry.ActionName ), "No display entry found for: " + entry.ActionName );

        string prefabName = DISPLAY_MAP[entry.ActionName];
        GameObject displayObject = actionEntriesPool.Request( prefabName );
        ActionEntryDisplay display = displayObject.GetComponent<ActionEntryDisplay>();
        Assertion.AssertNotNull( display );

        display.UpdateDisplay( entry );
        displayObject.transform.parent = actionEntriesParent;

        displays.Add( display );
    }
}
