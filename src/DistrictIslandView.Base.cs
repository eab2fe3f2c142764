/*
 * Concrete District view base that resolves a DistrictController to create its model and, in Bind,
 * connects the district's state to empty virtual handlers for subclasses to override. Three
 * properties (Blocked, Selected, OwnershipSignal) report each new value, while five collections
 * (Neighbors, Scandals, ReputationCollection, Penalties, Funds) report items one at a time through
 * Added and Removed pairs. Every binding sits behind its own inspector toggle, true by default;
 * turning one off leaves that handler uncalled by these bindings.
 */
using UnityEngine;

public class DistrictIslandViewViewBase : DistrictViewBase {
	[HideInInspector]
	[UFToggleGroup("Neighbors")]
    public bool _BindNeighbors = true;

	[HideInInspector]
	[UFToggleGroup("Blocked")]
	[UFRequireInstanceMethod("BlockedChanged")]
	public bool _BindBlocked = true;

	[HideInInspector]
    [UFToggleGroup("Scandals")]
	public bool _BindScandals = true;

	[HideInInspector]
    [UFToggleGroup("ReputationCollection")]
	public bool _BindReputationCollection = true;

	/// <summary>
	/// Selected arrives as a bool through SelectedChanged whenever the model's Selected property
	/// changes, if this toggle is on.
	/// </summary>
	[HideInInspector]
	[UFRequireInstanceMethod("SelectedChanged")]
    [UFToggleGroup("Selected")]
	public bool _BindSelected = true;

	[HideInInspector]
    [UFToggleGroup("Penalties")]
	public bool _BindPenalties = true;

	[HideInInspector]
    [UFToggleGroup("Funds")]
	public bool _BindFunds = true;

	[HideInInspector]
	[UFToggleGroup("OwnershipSignal")]
	[UFRequireInstanceMethod("OwnershipSignalChanged")]
	public bool _BindOwnershipSignal = true;
	


	public override ViewModel CreateModel() {
		return RequestViewModel(GameManager.Container.Resolve<DistrictController>());
	}

    /// <summary>
    /// Neighbors holds plain strings, so these handlers receive the neighbor entry itself rather
    /// than a view model.
    /// </summary>
    public virtual void NeighborsAdded(string item) {}
    public virtual void NeighborsRemoved(string item) {}
    public virtual void BlockedChanged(bool value) {}
    public virtual void ScandalsAdded(ScandalViewModel item) {}
    public virtual void ScandalsRemoved(ScandalViewModel item) {}
    public virtual void ReputationCollectionAdded(ReputationViewModel item) {}
    public virtual void ReputationCollectionRemoved(ReputationViewModel item) {}
    public virtual void SelectedChanged(bool value) {}
    public virtual void PenaltiesAdded(PenaltyViewModel item) {}
    public virtual void PenaltiesRemoved(PenaltyViewModel item) {}
    public virtual void FundsAdded(FundsViewModel item) {}
    public virtual void FundsRemoved(FundsViewModel item) {}
    /// <summary>
    /// Gets the raw int from OwnershipSignal; this class attaches no meaning to the number.
    /// </summary>
    public virtual void OwnershipSignalChanged(int value) {}
   
   	/// <summary>
   	/// base.Bind runs first; afterwards the eight toggles are checked in declaration order and each
   	/// enabled one adds exactly one binding.
   	/// </summary>
   	public override void Bind() {
		base.Bind();
		
		if(_BindNeighbors){
			ViewBindings.BindCollection<string>(this, this.District._NeighborsProperty, NeighborsAdded, NeighborsRemoved);
		}
		if(_BindBlocked){
			ViewBindings.BindProperty<bool>(this, this.District._BlockedProperty, BlockedChanged, true);
		}
		if(_BindScandals){
			ViewBindings.BindCollection<ScandalViewModel>(this, this.District._ScandalsProperty, ScandalsAdded, ScandalsRemoved);
		}
		if(_BindReputationCollection){
			ViewBindings.BindCollection<ReputationViewModel>(this, this.District._ReputationCollectionProperty, ReputationCollectionAdded, ReputationCollectionRemoved);
		}
		if(_BindSelected){
			ViewBindings.BindProperty<bool>(this, this.District._SelectedProperty, SelectedChanged, true);
		}
		if(_BindPenalties){
			ViewBindings.BindCollection<PenaltyViewModel>(this, this.District._PenaltiesProperty, PenaltiesAdded, PenaltiesRemoved);
		}
		if(_BindFunds){
			ViewBindings.BindCollection<FundsViewModel>(this, this.District._FundsProperty, FundsAdded, FundsRemoved);
		}
		if(_BindOwnershipSignal){
			ViewBindings.BindProperty<int>(this, this.District._OwnershipSignalProperty, OwnershipSignalChanged, true);
		}
	}
}
