/*
 * Inspire view on the model requested from InspireController; Bind attaches DoInspireExecuted and
 * SetDistrictExecuted to the DoInspire and SetDistrict commands, each gated by its own toggle
 * field.
 */
using UnityEngine;
using UnityEngine.UI;

public class InspireViewViewBase : InspireViewBase
{

	[UFToggleGroup("DoInspire")]
	[HideInInspector]
	public bool _BindDoInspire = true;
	[UFToggleGroup("SetDistrict")]
	[HideInInspector]
	public bool _BindSetDistrict = true;
	
	public InspireViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<InspireController>());
	}
	
	public virtual void DoInspireExecuted(){}
	
	public virtual void SetDistrictExecuted(){}
	
	
	public override void Bind() {
		base.Bind();
		// The two bindings are independent, so either toggle can be cleared without affecting the
		// other.
		if(_BindDoInspire) {ViewBindings.BindCommandExecuted(this, Inspire.DoInspire, DoInspireExecuted );}
		if(_BindSetDistrict) {ViewBindings.BindCommandExecuted(this, Inspire.SetDistrict, SetDistrictExecuted );}
	}
}
