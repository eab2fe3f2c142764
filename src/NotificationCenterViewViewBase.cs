using UnityEngine;
using UnityEngine.UI;

// View class for 'NotificationCenter'.
public class NotificationCenterViewViewBase : NotificationCenterViewBase
{
    // Enables or disables binding for the 'Actions' collection.
    [UFToggleGroup("Actions")]
    [HideInInspector]
    public bool _BindActions = true;

    // Enables or disables binding for the 'Scandals' collection.
    [UFToggleGroup("Scandals")]
    [HideInInspector]
    public bool _BindScandals = true;

    // Enables or disables binding for the 'DistrictAcquisitions' collection.
    [UFToggleGroup("DistrictAcquisitions")]
    [HideInInspector]
    public bool _BindDistrictAcquisitions = true;

    // Enables or disables binding for the 'FundDepletedNotifs' collection.
    [UFToggleGroup("FundDepletedNotifs")]
    [HideInInspector]
    public bool _BindFundDepletedNotifs = true;

    // Enables or disables binding for the 'LeadingNotifs' collection.
    [UFToggleGroup("LeadingNotifs")]
    [HideInInspector]
    public bool _BindLeadingNotifs = true;

    // Enables or disables binding for the 'PopularNotifs' collection.
    [UFToggleGroup("PopularNotifs")]
    [HideInInspector]
    public bool _BindPopularNotifs = true;

    // Enables or disables binding for the 'InfluentialNotifs' collection.
    [UFToggleGroup("InfluentialNotifs")]
    [HideInInspector]
    public bool _BindInfluentialNotifs = true;

    // Enables or disables binding for the 'CapturedNotifs' collection.
    [UFToggleGroup("CapturedNotifs")]
    [HideInInspector]
    public bool _BindCapturedNotifs = true;

    // Enables or disables binding for the 'LostSupportNotifs' collection.
    [UFToggleGroup("LostSupportNotifs")]
    [HideInInspector]
    public bool _BindLostSupportNotifs = true;

    // Enables or disables binding for the 'AchievementNotifs' collection.
    [UFToggleGroup("AchievementNotifs")]
    [HideInInspector]
    public bool _BindAchievementNotifs = true;

    // Enables or disables binding for the 'EnemyActionNotifs' collection.
    [UFToggleGroup("EnemyActionNotifs")]
    [HideInInspector]
    public bool _BindEnemyActionNotifs = true;

    // Enables or disables binding for the 'OpponentEventNotifs' collection.
    [UFToggleGroup("OpponentEventNotifs")]
    [HideInInspector]
    public bool _BindOpponentEventNotifs = true;

    /// <summary>
    /// Method for creating the view model.
    /// </summary>
    public override ViewModel CreateModel()
    {
        // All twelve notification collections bound below hang off the NotificationCenter view
        // model created from this controller.
        return RequestViewModel(GameManager.Container.Resolve<NotificationCenterController>());
    }

    /// <summary>
    /// Called when an item has been added to the 'Actions' collection.
    /// </summary>
    public virtual void ActionsAdded(ActionNotificationViewModel item)
    {
    }

    /// <summary>
    /// Called when an item has been removed from the 'Actions' collection.
    /// </summary>
    public virtual void ActionsRemoved(ActionNotificationViewModel item)
    {
    }

    /// <summary>
    /// Called when an item has been added to the 'Scandals' collection.
    /// </summary>
    public virtual void ScandalsAdded(ScandalNotificationViewModel item)
    {
    }

    /// <summary>
    /// Called when an item has been removed from the 'Scandals' collection.
    /// </summary>
    public virtual void ScandalsRemoved(ScandalNotificationViewModel item)
    {
    }

    /// <summary>
    /// Called when an item has been added to the 'DistrictAcquisitions' collection.
    /// </summary>
    public virtual void DistrictAcquisitionsAdded(DistrictAcquisitionNotificationViewModel item)
    {
    }

    /// <summary>
    /// Called when an item has been removed from the 'DistrictAcquisitions' collection.
    /// </summary>
    public virtual void DistrictAcquisitionsRemoved(DistrictAcquisitionNotificationViewModel item)
    {
    }

    /// <summary>
    /// Called when an item has been added to the 'FundDepletedNotifs' collection.
    /// </summary>
    public virtual void FundDepletedNotifsAdded(FundsDepletedNotificationViewModel item)
    {
    }

    /// <summary>
    /// Called when an item has been removed from the 'FundDepletedNotifs' collection.
    /// </summary>
    public virtual void FundDepletedNotifsRemoved(FundsDepletedNotificationViewModel item)
    {
    }

    /// <summary>
    /// Called when an item has been added to the 'LeadingNotifs' collection.
    /// </summary>
    public virtual void LeadingNotifsAdded(LeadingNotificationViewModel item)
    {
    }

    /// <summary>
    /// Called when an item has been removed from the 'LeadingNotifs' collection.
    /// </summary>
    public virtual void LeadingNotifsRemoved(LeadingNotificationViewModel item)
    {
    }

    /// <summary>
    /// Called when an item has been added to the 'PopularNotifs' collection.
    /// </summary>
    public virtual void PopularNotifsAdded(PopularNotificationViewModel item)
    {
    }

    /// <summary>
    /// Called when an item has been removed from the 'PopularNotifs' collection.
    /// </summary>
    public virtual void PopularNotifsRemoved(PopularNotificationViewModel item)
    {
    }

    /// <summary>
    /// Called when an item has been added to the 'InfluentialNotifs' collection.
    /// </summary>
    public virtual void InfluentialNotifsAdded(InfluentialNotificationViewModel item)
    {
    }

    /// <summary>
    /// Called when an item has been removed from the 'InfluentialNotifs' collection.
    /// </summary>
    public virtual void InfluentialNotifsRemoved(InfluentialNotificationViewModel item)
    {
    }

    /// <summary>
    /// Called when an item has been added to the 'CapturedNotifs' collection.
    /// </summary>
    public virtual void CapturedNotifsAdded(CapturedNotificationViewModel item)
    {
    }

    /// <summary>
    /// Called when an item has been removed from the 'CapturedNotifs' collection.
    /// </summary>
    public virtual void CapturedNotifsRemoved(CapturedNotificationViewModel item)
    {
    }

    /// <summary>
    /// Called when an item has been added to the 'LostSupportNotifs' collection.
    /// </summary>
    public virtual void LostSupportNotifsAdded(LostSupportNotificationViewModel item)
    {
    }

    /// <summary>
    /// Called when an item has been removed from the 'LostSupportNotifs' collection.
    /// </summary>
    public virtual void LostSupportNotifsRemoved(LostSupportNotificationViewModel item)
    {
    }

    /// <summary>
    /// Called when an item has been added to the 'AchievementNotifs' collection.
    /// </summary>
    public virtual void AchievementNotifsAdded(AchievementNotificationViewModel item)
    {
    }

    /// <summary>
    /// Called when an item has been removed from the 'AchievementNotifs' collection.
    /// </summary>
    public virtual void AchievementNotifsRemoved(AchievementNotificationViewModel item)
    {
    }

    /// <summary>
    /// Called when an item has been added to the 'EnemyActionNotifs' collection.
    /// </summary>
    public virtual void EnemyActionNotifsAdded(EnemyActionNotificationViewModel item)
    {
    }

    /// <summary>
    /// Called when an item has been removed from the 'EnemyActionNotifs' collection.
    /// </summary>
    public virtual void EnemyActionNotifsRemoved(EnemyActionNotificationViewModel item)
    {
    }

    /// <summary>
    /// Called when an item has been added to the 'OpponentEventNotifs' collection.
    /// </summary>
    public virtual void OpponentEventNotifsAdded(OpponentEventNotificationViewModel item)
    {
    }

    /// <summary>
    /// Called when an item has been removed from the 'OpponentEventNotifs' collection.
    /// </summary>
    public virtual void OpponentEventNotifsRemoved(OpponentEventNotificationViewModel item)
    {
    }

    /// <summary>
    /// Creates bindings to the view model.
    /// </summary>
    public override void Bind()
    {
        // Base bindings run first. The twelve collection bindings after it are independent, and
        // each is guarded by its own editor flag.
        base.Bind();
        if(_BindActions)
        {
            // Each collection binding pairs an Added hook with a Removed hook. A subclass that
            // creates a screen element in Added has to remove it in Removed.
            ViewBindings.BindCollection(this, NotificationCenter._ActionsProperty, ActionsAdded, ActionsRemoved);
        }
        if(_BindScandals)
        {
            // Items here are ScandalNotificationViewModel instances, which are distinct from the
            // Scandal view model that ScandalTokenViewViewBase binds.
            ViewBindings.BindCollection(this, NotificationCenter._ScandalsProperty, ScandalsAdded, ScandalsRemoved);
        }
        if(_BindDistrictAcquisitions)
        {
            // With this flag off, district acquisition notifications are never passed to either
            // hook by this view.
            ViewBindings.BindCollection(this, NotificationCenter._DistrictAcquisitionsProperty, DistrictAcquisitionsAdded, DistrictAcquisitionsRemoved);
        }
        if(_BindFundDepletedNotifs)
        {
            // The collection is named FundDepletedNotifs, but its item type is
            // FundsDepletedNotificationViewModel. Keep both spellings when renaming or searching.
            ViewBindings.BindCollection(this, NotificationCenter._FundDepletedNotifsProperty, FundDepletedNotifsAdded, FundDepletedNotifsRemoved);
        }
        if(_BindLeadingNotifs)
        {
            // Leading, Popular and Influential notifications use separate collections and item
            // types, so each needs its own override.
            ViewBindings.BindCollection(this, NotificationCenter._LeadingNotifsProperty, LeadingNotifsAdded, LeadingNotifsRemoved);
        }
        if(_BindPopularNotifs)
        {
            // PopularNotifsAdded and PopularNotifsRemoved receive PopularNotificationViewModel
            // items only.
            ViewBindings.BindCollection(this, NotificationCenter._PopularNotifsProperty, PopularNotifsAdded, PopularNotifsRemoved);
        }
        if(_BindInfluentialNotifs)
        {
            // Influential notifications are kept apart from Popular ones, and disabling one flag
            // leaves the other bound.
            ViewBindings.BindCollection(this, NotificationCenter._InfluentialNotifsProperty, InfluentialNotifsAdded, InfluentialNotifsRemoved);
        }
        if(_BindCapturedNotifs)
        {
            // CapturedNotifsRemoved is the counterpart for cleaning up whatever
            // CapturedNotifsAdded showed.
            ViewBindings.BindCollection(this, NotificationCenter._CapturedNotifsProperty, CapturedNotifsAdded, CapturedNotifsRemoved);
        }
        if(_BindLostSupportNotifs)
        {
            // LostSupportNotifs items are LostSupportNotificationViewModel instances, bound
            // independently of the capture notifications.
            ViewBindings.BindCollection(this, NotificationCenter._LostSupportNotifsProperty, LostSupportNotifsAdded, LostSupportNotifsRemoved);
        }
        if(_BindAchievementNotifs)
        {
            // Achievement notifications follow the same add and remove pairing as every other
            // collection here.
            ViewBindings.BindCollection(this, NotificationCenter._AchievementNotifsProperty, AchievementNotifsAdded, AchievementNotifsRemoved);
        }
        if(_BindEnemyActionNotifs)
        {
            // Enemy action and opponent event notifications are two different collections with
            // different item types.
            ViewBindings.BindCollection(this, NotificationCenter._EnemyActionNotifsProperty, EnemyActionNotifsAdded, EnemyActionNotifsRemoved);
        }
        if(_BindOpponentEventNotifs)
        {
            // The last binding registered, OpponentEventNotifs, has the same standing as the
            // others, and each is controlled only by its own flag.
            ViewBindings.BindCollection(this, NotificationCenter._OpponentEventNotifsProperty, OpponentEventNotifsAdded, OpponentEventNotifsRemoved);
        }
    }
}
