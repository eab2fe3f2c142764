/// <summary>
/// One recorded reputation loss, holding the district, the amount lost and the candidate's
/// identifier; the decay manager fills these in right after it creates the item.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class ReputationDecayViewModel : ViewModel
{
    
    #region Properties
    
    public P<DistrictViewModel> _DistrictProperty;

    /// <summary>
    /// Voters taken away; always greater than zero, since losses of zero are never recorded.
    /// </summary>
    public P<int> _DecayAmountProperty;

    /// <summary>
    /// An identifier rather than a view model, the same key that district reputations are looked up
    /// by.
    /// </summary>
    public P<string> _CandidateIdProperty;
    #endregion
    
    #region Constructors
    
    public ReputationDecayViewModel(ReputationDecayController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual DistrictViewModel District
    {
        get { return this._DistrictProperty.Value; }
        set { this._DistrictProperty.Value = value; }
    }
    
    public virtual int DecayAmount
    {
        get { return this._DecayAmountProperty.Value; }
        set { this._DecayAmountProperty.Value = value; }
    }
    
    public virtual string CandidateId
    {
        get { return this._CandidateIdProperty.Value; }
        set { this._CandidateIdProperty.Value = value; }
    }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        // All three fields are created here, and the accessors read through them.
        this._DistrictProperty = new P<DistrictViewModel>(this, "District");
        this._DecayAmountProperty = new P<int>(this, "DecayAmount");
        this._CandidateIdProperty = new P<string>(this, "CandidateId");
    }
    #endregion
}
