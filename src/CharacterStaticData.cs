/// <summary>
/// Plain fields describing a character: id, name, avatar, starting trait, flaw and action, and
/// whether an achievement, given by name, unlocks it.
/// </summary>
public class CharacterStaticData
{
    public string Id { get; set; }

    public string Name { get; set; }

    public string CharacterAvatar { get; set; }

    public string StartingTraitId { get; set; }

    public string StartingFlawId { get; set; }

    public string StartingAction { get; set; }

    public bool IsUnlockedWithAchievement { get; set; }

    public string AchievementName { get; set; }
}
