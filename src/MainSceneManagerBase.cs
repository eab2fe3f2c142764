public class MainSceneManagerBase : SceneManagerBase
{
    
    /// <summary>
    /// Registers one controller of each element, shared by every view of that element.
    /// </summary>
    public override void Setup()
    {
        base.Setup();
        Container.RegisterInstance(new ModelCenterController());
    }
}
