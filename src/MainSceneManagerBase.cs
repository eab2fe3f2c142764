public class MainSceneManagerBase : SceneManagerBase
{
    
    public override void Setup()
    {
        base.Setup();
        Container.RegisterInstance(new ModelCenterController());
    }
}
