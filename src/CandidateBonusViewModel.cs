/// <summary>
/// Holds one candidate bonus: its Id, Type and DisplayTextId as observable strings and a Parameters
/// collection, all created in Bind. Data keeps the bonus definition that other controllers read
/// through GetParameterAsFloat and GetParameterAsInt. Type is compared with CandidateBonusType
/// names to pick out bonuses of one kind.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class CandidateBonusViewModel : ViewModel
{
    
    #region Properties
    
    public P<string> _IdProperty;

    public P<string> _TypeProperty;

    public P<string> _DisplayTextIdProperty;

    public ModelCollection<ParameterViewModel> _ParametersProperty;
    #endregion
    
    #region Constructors
    
    public CandidateBonusViewModel(CandidateBonusController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual string Id
    {
        get { return this._IdProperty.Value; }
        set { this._IdProperty.Value = value; }
    }
    
    public virtual string Type
    {
        get { return this._TypeProperty.Value; }
        set { this._TypeProperty.Value = value; }
    }
    
    public virtual string DisplayTextId
    {
        get { return this._DisplayTextIdProperty.Value; }
        set { this._DisplayTextIdProperty.Value = value; }
    }
    
    /// <summary>
    /// There is no setter, so parameters are added to the one collection Bind created.
    /// </summary>
    public virtual ModelCollection<ParameterViewModel> Parameters
    {
        get { return this._ParametersProperty; }
    }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._IdProperty = new P<string>(this, "Id");
        this._TypeProperty = new P<string>(this, "Type");
        this._DisplayTextIdProperty = new P<string>(this, "DisplayTextId");
        // Created together with the string values, so Parameters is null before Bind.
        this._ParametersProperty = new ModelCollection<ParameterViewModel>(this, "Parameters");
    }
    #endregion
    
    #region Methods
    
    /// <summary>
    /// A plain property set outside Bind; code that reads bonus.Data throws a null reference if it
    /// was never set.
    /// </summary>
    public Game.CandidateBonusData Data { get; set; }
    #endregion
}
