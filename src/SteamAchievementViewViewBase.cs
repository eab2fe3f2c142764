// View class for 'Achievement': told of each change of the achievement's value.
public class SteamAchievementViewViewBase : AchievementViewBase
{
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<AchievementController>());
    }

    public virtual void ValueChanged(int value)
    {
    }

    public override void Bind()
    {
        base.Bind();
        ViewBindings.BindProperty(this, Achievement._ValueProperty, ValueChanged);
    }
}
