/// <summary>
/// Groups seven DistrictIssuePlatformStrengthViewModel values, one each for employment,
/// environment, law and order, public works, education, health and religion. Each value is held in
/// a P wrapper created in Bind and read or written through a virtual accessor of the same name.
/// Bind must therefore run before any accessor is used; until then the fields are null and an
/// accessor throws NullReferenceException. The view model has no commands, and its controller's
/// Initialize does nothing, so these values hold only what other code assigns to them.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class PlatformStrengthsViewModel : ViewModel
{
    
    #region Properties
    
    /// <summary>
    /// The field is public, so other code can reach the wrapper itself as well as the value that
    /// the Employment accessor returns; the six fields below follow the same pattern.
    /// </summary>
    public P<DistrictIssuePlatformStrengthViewModel> _EmploymentProperty;

    public P<DistrictIssuePlatformStrengthViewModel> _EnvironmentProperty;

    public P<DistrictIssuePlatformStrengthViewModel> _LawOrderProperty;

    public P<DistrictIssuePlatformStrengthViewModel> _PublicWorksProperty;

    public P<DistrictIssuePlatformStrengthViewModel> _EducationProperty;

    public P<DistrictIssuePlatformStrengthViewModel> _HealthProperty;

    public P<DistrictIssuePlatformStrengthViewModel> _ReligionProperty;
    #endregion
    
    #region Constructors
    
    public PlatformStrengthsViewModel(PlatformStrengthsController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual DistrictIssuePlatformStrengthViewModel Employment
    {
        get { return this._EmploymentProperty.Value; }
        set { this._EmploymentProperty.Value = value; }
    }
    
    public virtual DistrictIssuePlatformStrengthViewModel Environment
    {
        get { return this._EnvironmentProperty.Value; }
        set { this._EnvironmentProperty.Value = value; }
    }
    
    public virtual DistrictIssuePlatformStrengthViewModel LawOrder
    {
        get { return this._LawOrderProperty.Value; }
        set { this._LawOrderProperty.Value = value; }
    }
    
    public virtual DistrictIssuePlatformStrengthViewModel PublicWorks
    {
        get { return this._PublicWorksProperty.Value; }
        set { this._PublicWorksProperty.Value = value; }
    }
    
    public virtual DistrictIssuePlatformStrengthViewModel Education
    {
        get { return this._EducationProperty.Value; }
        set { this._EducationProperty.Value = value; }
    }
    
    public virtual DistrictIssuePlatformStrengthViewModel Health
    {
        get { return this._HealthProperty.Value; }
        set { this._HealthProperty.Value = value; }
    }
    
    public virtual DistrictIssuePlatformStrengthViewModel Religion
    {
        get { return this._ReligionProperty.Value; }
        set { this._ReligionProperty.Value = value; }
    }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        // The names match the accessors one for one. base.Bind runs before them, so the base class
        // finishes its setup first.
        this._EmploymentProperty = new P<DistrictIssuePlatformStrengthViewModel>(this, "Employment");
        this._EnvironmentProperty = new P<DistrictIssuePlatformStrengthViewModel>(this, "Environment");
        this._LawOrderProperty = new P<DistrictIssuePlatformStrengthViewModel>(this, "LawOrder");
        this._PublicWorksProperty = new P<DistrictIssuePlatformStrengthViewModel>(this, "PublicWorks");
        this._EducationProperty = new P<DistrictIssuePlatformStrengthViewModel>(this, "Education");
        this._HealthProperty = new P<DistrictIssuePlatformStrengthViewModel>(this, "Health");
        this._ReligionProperty = new P<DistrictIssuePlatformStrengthViewModel>(this, "Religion");
    }
    #endregion
}
