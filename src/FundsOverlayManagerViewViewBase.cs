/*
 * Funds overlay manager view on the model requested from DistrictsManagerController; Bind tracks
 * the CurrentMapDistricts collection, calling CurrentMapDistrictsAdded or
 * CurrentMapDistrictsRemoved with each DistrictViewModel that enters or leaves it.
 */
using UnityEngine;
using UnityEngine.UI;

public class FundsOverlayManagerViewViewBase : DistrictsManagerViewBase
{

	[UFToggleGroup("CurrentMapDistricts")]
	[HideInInspector]
	public bool _BindCurrentMapDistricts = true;
	
	public FundsOverlayManagerViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<DistrictsManagerController>());
	}
	
	/// <summary>
	/// Both handlers are empty here; a subclass overrides them to react per district.
	/// </summary>
	public virtual void CurrentMapDistrictsAdded(DistrictViewModel item){}
	
	public virtual void CurrentMapDistrictsRemoved(DistrictViewModel item){}
	
	
	public override void Bind() {
		base.Bind();
		if(_BindCurrentMapDistricts) {ViewBindings.BindCollection(this, DistrictsManager._CurrentMapDistrictsProperty, CurrentMapDistrictsAdded, CurrentMapDistrictsRemoved );}
	}
}
