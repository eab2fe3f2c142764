using System.Text;

using UnityEngine;
using UnityEngine.UI;

// The achievements shown to the player: each with its value out of its maximum, and whether it is earned.
public class AchievementPanelView : AchievementPanelViewViewBase
{
    [SerializeField]
    private Text label;

    public override void PrepareAchievementsExecuted()
    {
        Refresh();
    }

    public void Refresh()
    {
        StringBuilder text = new StringBuilder();
        foreach (AchievementViewModel achievement in AchievementCenter.Achievements)
        {
            if (achievement.Display == 1)
            {
                text.AppendFormat("{0}: {1}/{2}{3}\n", achievement.Description, achievement.Value, achievement.MaxValue, achievement.IsUnlocked ? " (earned)" : "");
            }
        }
        label.text = text.ToString().TrimEnd();
    }
}
