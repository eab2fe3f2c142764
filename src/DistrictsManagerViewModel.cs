[DiagramInfoAttribute("PartyAnimals")]
public class DistrictsManagerViewModel : ViewModel
{
    
    #region Properties
    
    public P<string> _SelectedDistrictSetProperty;
    #endregion
    
    #region Accessors
    
    public virtual string SelectedDistrictSet
    {
        get
        {
            return this._SelectedDistrictSetProperty.Value;
        }
        set
        {
            this._SelectedDistrictSetProperty.Value = value;
        }
    }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._SelectedDistrictSetProperty = new P<string>(this, "SelectedDistrictSet");
    }
    #endregion
}
