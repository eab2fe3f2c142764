public partial class CandidateViewModel : CandidateViewModelBase
{
    
    #region Constructors
    
    public CandidateViewModel(CandidateControllerBase controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
}
