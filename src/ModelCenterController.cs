public class ModelCenterController : ModelCenterControllerBase
{

    #region Methods
    
    public override void InitializeModelCenter(ModelCenterViewModel modelCenter)
    {

    }

    public override void SetOpponentType(ModelCenterViewModel modelCenter, string arg)
    {
        modelCenter.OpponentType = arg;
    }

    public override void SetDifficulty(ModelCenterViewModel modelCenter, string arg)
    {
        modelCenter.Difficulty = arg;
    }
    #endregion
}
