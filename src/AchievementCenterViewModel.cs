/// <summary>
/// Holds the achievement list for the achievement center and a command that passes a string
/// argument to the controller's PrepareAchievements. Bind creates the list, and WireCommands
/// connects the command to the controller it is given. Name lookups go to the static
/// AchievementCenterController.GetAchievement.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class AchievementCenterViewModel : ViewModel
{
    
    #region Properties
    
    public ModelCollection<AchievementViewModel> _AchievementsProperty;
    #endregion
    
    #region Constructors
    
    public AchievementCenterViewModel(AchievementCenterControllerBase controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual ModelCollection<AchievementViewModel> Achievements
    {
        get { return this._AchievementsProperty; }
    }
    #endregion
    
    #region Commands
    
    public virtual CommandWithSenderAndArgument<AchievementCenterViewModel, string> PrepareAchievements { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        // The list exists only after Bind has run; until then Achievements returns null.
        this._AchievementsProperty = new ModelCollection<AchievementViewModel>(this, "Achievements");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // The cast throws InvalidCastException if the controller is not an
        // AchievementCenterControllerBase.
        var achievementCenter = (AchievementCenterControllerBase)controller;
        this.PrepareAchievements = new CommandWithSenderAndArgument<AchievementCenterViewModel, string>(this, achievementCenter.PrepareAchievements);
    }
    #endregion
    
    #region Methods
    
    public AchievementViewModel GetAchievementByName(string name)
    {
        // Passes this view model to the static helper as the one to search by name.
        return AchievementCenterController.GetAchievement(this, name);
    }
    #endregion
}
