/// <summary>
/// Exposes seven integer levels, one per issue from Employment to Religion, as read-write
/// accessors. The backing property fields are not declared or created in this class, so each
/// accessor relies on the base class having set its field before use. Reads and writes go straight
/// to that field's Value, with no range checks here.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class DistrictIssuesViewModel : DistrictIssuesViewModelBase
{
    
    #region Constructors
    
    /// <summary>
    /// Both arguments pass unchanged to the base; DistrictIssuesControllerBase.CreateEmpty calls
    /// this with initialize false.
    /// </summary>
    public DistrictIssuesViewModel(DistrictIssuesControllerBase controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual int Employment
    {
        get { return this._EmploymentProperty.Value; }
        set { this._EmploymentProperty.Value = value; }
    }
    
    public virtual int Environment
    {
        get { return this._EnvironmentProperty.Value; }
        set { this._EnvironmentProperty.Value = value; }
    }
    
    public virtual int LawOrder
    {
        get { return this._LawOrderProperty.Value; }
        set { this._LawOrderProperty.Value = value; }
    }
    
    public virtual int PublicWorks
    {
        get { return this._PublicWorksProperty.Value; }
        set { this._PublicWorksProperty.Value = value; }
    }
    
    public virtual int Education
    {
        get { return this._EducationProperty.Value; }
        set { this._EducationProperty.Value = value; }
    }
    
    public virtual int Health
    {
        get { return this._HealthProperty.Value; }
        set { this._HealthProperty.Value = value; }
    }
    
    public virtual int Religion
    {
        get { return this._ReligionProperty.Value; }
        set { this._ReligionProperty.Value = value; }
    }
    #endregion
}
