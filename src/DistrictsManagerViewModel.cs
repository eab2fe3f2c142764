/*
 * Holds the districts state: the selected district set id, every loaded district across sets, and
 * the subset on the current map. It also exposes commands that forward to
 * DistrictsManagerController. Bind creates the observable properties and hooks the Districts
 * collection so each added district gets this manager as its parent. WireCommands binds each
 * command to the controller method of the same name. Helper methods count a candidate's bailiwicks
 * on the map and look up a district by set and id.
 */
using System.Collections.Specialized;

[DiagramInfoAttribute("PartyAnimals")]
public class DistrictsManagerViewModel : ViewModel
{
    
    #region Properties
    
    /// <summary>
    /// Compared against each district's set by PrepareCurrentMapDistricts.
    /// </summary>
    public P<string> _SelectedDistrictSetProperty;

    /// <summary>
    /// Districts of every loaded set, so lookups need the set id as well as the district id.
    /// </summary>
    public ModelCollection<DistrictViewModel> _DistrictsProperty;

    /// <summary>
    /// Rebuilt from Districts by PrepareCurrentMapDistricts and holds the same district objects.
    /// </summary>
    public ModelCollection<DistrictViewModel> _CurrentMapDistrictsProperty;
    #endregion
    
    #region Constructors
    
    public DistrictsManagerViewModel(DistrictsManagerController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    /// <summary>
    /// The backing fields are only created in Bind, so these accessors need Bind to have run.
    /// </summary>
    public virtual string SelectedDistrictSet
    {
        get { return this._SelectedDistrictSetProperty.Value; }
        set { this._SelectedDistrictSetProperty.Value = value; }
    }
    
    /// <summary>
    /// There is no setter: contents change through the returned collection.
    /// </summary>
    public virtual ModelCollection<DistrictViewModel> Districts
    {
        get { return this._DistrictsProperty; }
    }
    
    public virtual ModelCollection<DistrictViewModel> CurrentMapDistricts
    {
        get { return this._CurrentMapDistrictsProperty; }
    }
    #endregion
    
    #region Commands
    
    public virtual CommandWithSenderAndArgument<DistrictsManagerViewModel, DistrictDataLocator> AddDistrict { get; set; }

    public virtual CommandWithSender<DistrictsManagerViewModel> PrepareCurrentMapDistricts { get; set; }

    public virtual CommandWithSenderAndArgument<DistrictsManagerViewModel, string> DistributePopulation { get; set; }

    public virtual CommandWithSender<DistrictsManagerViewModel> Reset { get; set; }

    public virtual CommandWithSenderAndArgument<DistrictsManagerViewModel, string> DistributeRelationship { get; set; }

    public virtual CommandWithSender<DistrictsManagerViewModel> TriggerViewSignals { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._SelectedDistrictSetProperty = new P<string>(this, "SelectedDistrictSet");
        this._DistrictsProperty = new ModelCollection<DistrictViewModel>(this, "Districts");
        // Hooked before anything can be added, so every district gets its parent.
        this._DistrictsProperty.CollectionChanged += this.DistrictsCollectionChanged;
        this._CurrentMapDistrictsProperty = new ModelCollection<DistrictViewModel>(this, "CurrentMapDistricts");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // The controller must be a DistrictsManagerController, or the cast throws.
        var districtsManager = (DistrictsManagerController)controller;
        this.AddDistrict = new CommandWithSenderAndArgument<DistrictsManagerViewModel, DistrictDataLocator>(this, districtsManager.AddDistrict);
        this.PrepareCurrentMapDistricts = new CommandWithSender<DistrictsManagerViewModel>(this, districtsManager.PrepareCurrentMapDistricts);
        this.DistributePopulation = new CommandWithSenderAndArgument<DistrictsManagerViewModel, string>(this, districtsManager.DistributePopulation);
        this.Reset = new CommandWithSender<DistrictsManagerViewModel>(this, districtsManager.Reset);
        this.DistributeRelationship = new CommandWithSenderAndArgument<DistrictsManagerViewModel, string>(this, districtsManager.DistributeRelationship);
        this.TriggerViewSignals = new CommandWithSender<DistrictsManagerViewModel>(this, districtsManager.TriggerViewSignals);
    }
    #endregion
    
    #region Methods
    
    /// <summary>
    /// Read by the controller's AddDistrict to reach the candidates; nothing in this class sets it.
    /// </summary>
    public ModelCenterViewModel ParentModelCenter { get; set; }

    /// <summary>
    /// Counts only districts on the current map. For example, with 5 map districts of which 2
    /// answer IsBailiwick for the id, it returns 2.
    /// </summary>
    public int GetBailiwickCount(string candidateId)
    {
        int count = 0;
        foreach (DistrictViewModel district in CurrentMapDistricts)
        {
            if (district.IsBailiwick(candidateId))
            {
                ++count;
            }
        }
        return count;
    }

    /// <summary>
    /// Linear search over all sets that returns the first district matching both ids, or null.
    /// </summary>
    public DistrictViewModel FindDistrict(string districtSetId, string districtId)
    {
        foreach (DistrictViewModel district in Districts)
        {
            if (district.DistrictSet == districtSetId && district.Identifier == districtId)
            {
                return district;
            }
        }
        return null;
    }

    /// <summary>
    /// Handles only added items; removing a district leaves its parent as it was.
    /// </summary>
    protected virtual void DistrictsCollectionChanged(NotifyCollectionChangedEventArgs args)
    {
        if (args.NewItems != null)
        {
            foreach (DistrictViewModel district in args.NewItems)
            {
                district.ParentDistrictsManager = this;
            }
        }
    }
    #endregion
}
