public class RandomizeSetupController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new RandomizeSetupViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public virtual void Process(RandomizeSetupViewModel randomizeSetup)
    {
    }

    public virtual void SetCandidateAndTraits(RandomizeSetupViewModel randomizeSetup, bool arg)
    {
    }

    public virtual void SetPlatform(RandomizeSetupViewModel randomizeSetup, bool arg)
    {
    }

    public virtual void SetMap(RandomizeSetupViewModel randomizeSetup, bool arg)
    {
    }

    public virtual void SetHomeDistrict(RandomizeSetupViewModel randomizeSetup, bool arg)
    {
    }

    public virtual void SetDistrictConcerns(RandomizeSetupViewModel randomizeSetup, bool arg)
    {
    }

    public virtual void SetDistrictPopulation(RandomizeSetupViewModel randomizeSetup, bool arg)
    {
    }

    public virtual void SetDistrictPatrons(RandomizeSetupViewModel randomizeSetup, bool arg)
    {
    }

    public virtual void SetStaff(RandomizeSetupViewModel randomizeSetup, bool arg)
    {
    }
    #endregion
}
