using System;
using System.Runtime.CompilerServices;
using UnityEngine;


/// <summary>
/// Generated view model holding one int per district issue: seven properties, all created in Bind.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class DistrictIssuesViewModelBase : ViewModel
{
    
    
    #region Properties
    
    /// <summary>
    /// PName of Employment property.
    /// </summary>
    public P<int> _EmploymentProperty;

    /// <summary>
    /// PName of Environment property.
    /// </summary>
    public P<int> _EnvironmentProperty;

    /// <summary>
    /// PName of LawOrder property.
    /// </summary>
    public P<int> _LawOrderProperty;

    /// <summary>
    /// PName of PublicWorks property.
    /// </summary>
    public P<int> _PublicWorksProperty;

    /// <summary>
    /// PName of Education property.
    /// </summary>
    public P<int> _EducationProperty;

    /// <summary>
    /// PName of Health property.
    /// </summary>
    public P<int> _HealthProperty;

    /// <summary>
    /// PName of Religion property.
    /// </summary>
    public P<int> _ReligionProperty;
    #endregion
    
    #region Constructors
    
    public DistrictIssuesViewModelBase(DistrictIssuesControllerBase controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }

    /// <summary>
    /// Does no setup of its own, so the seven fields stay null until Bind runs.
    /// </summary>
    public DistrictIssuesViewModelBase()
    {
    }
    #endregion
    
    #region Bind and Initialize methods
    
    /// <summary>
    /// Initialize DistrictIssuesViewModel (override for manual initialization).
    /// </summary>
    public override void Bind()
    {
        // base.Bind runs first, and then the seven P<int> properties are created.
        base.Bind();

        // Properties
        this._EmploymentProperty = new P<int>(this, "Employment");
        // Each name string matches its field name without the underscore and the Property suffix;
        // keep them in step on any rename.
        this._EnvironmentProperty = new P<int>(this, "Environment");
        this._LawOrderProperty = new P<int>(this, "LawOrder");
        this._PublicWorksProperty = new P<int>(this, "PublicWorks");
        this._EducationProperty = new P<int>(this, "Education");
        this._HealthProperty = new P<int>(this, "Health");
        this._ReligionProperty = new P<int>(this, "Religion");
    }
    #endregion
}
