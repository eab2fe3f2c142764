using System.IO;

using Common.Query;
using Common.Signal;
using Game;
using UnityEngine;

// The achievements, read from their database under StreamingAssets as soon as the scene wakes, answered to "GetAchievementViewModel", and raised by one each time they are tracked; each staff type hired counts for its own achievement.
public class AchievementCenterView : AchievementCenterViewViewBase
{
    private const string GET_ACHIEVEMENT_VIEW_MODEL = "GetAchievementViewModel";

    // Hiring staff of a type counts for the achievement named "Hire" and the type.
    private const string HIRE = "Hire";

    [SerializeField]
    private string dbPath = "Achievements.db";

    private string FullPath
    {
        get { return Path.Combine(Application.streamingAssetsPath, dbPath); }
    }

    public override void Awake()
    {
        base.Awake();
        QuerySystem.RegisterResolver(GET_ACHIEVEMENT_VIEW_MODEL, (request, result) => result.Set(AchievementCenter.Achievements));
        GameSignals.TRACK_ACHIEVEMENTS.AddListener(Track);
        GameSignals.TRACK_STAFF_ACHIEVEMENTS.AddListener(TrackStaff);
        ExecutePrepareAchievements(FullPath);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        QuerySystem.RemoveResolver(GET_ACHIEVEMENT_VIEW_MODEL);
        GameSignals.TRACK_ACHIEVEMENTS.RemoveListener(Track);
        GameSignals.TRACK_STAFF_ACHIEVEMENTS.RemoveListener(TrackStaff);
    }

    private void Track(ISignalParameters parameters)
    {
        Raise((string)parameters.GetParameter("Name"));
    }

    // A whole candidate's staff at the game's start, or the one type of a replacement.
    private void TrackStaff(ISignalParameters parameters)
    {
        if (parameters.HasParameter("StaffType"))
        {
            Raise(HIRE + parameters.GetParameter("StaffType"));
            return;
        }
        CandidateViewModel candidate = (CandidateViewModel)parameters.GetParameter("CandidateViewModel");
        foreach (StaffViewModel staff in candidate.StaffList)
        {
            if (staff.Type != StaffType.NONE && staff.Type != StaffTypes.CANDIDATE)
            {
                Raise(HIRE + staff.Type);
            }
        }
    }

    private void Raise(string name)
    {
        AchievementViewModel achievement = AchievementCenter.GetAchievementByName(name);
        bool unlocked = achievement.IsUnlocked;
        AchievementCenterController.SetValue(AchievementCenter, FullPath, name, achievement.Value + 1);
        if (!unlocked && achievement.IsUnlocked)
        {
            var notification = (AchievementNotificationViewModel)GameManager.Container.Resolve<AchievementNotificationController>().Create();
            notification.AchievementId = name;
            ExecuteCommand(GameManager.Container.Resolve<NotificationCenterController>().NotificationCenter.AddAchievementNotification, notification);
        }
    }
}
