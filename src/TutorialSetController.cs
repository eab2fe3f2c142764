/// <summary>
/// Initializing a tutorial set does nothing; the method body is empty.
/// </summary>
public class TutorialSetController : TutorialSetControllerBase
{
    public override void InitializeTutorialSet(TutorialSetViewModel tutorialSet)
    {

    }

}
