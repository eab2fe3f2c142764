/*
 * Concrete Staff view base that resolves a StaffController to create its model and, in Bind, hooks
 * the staff member's state to empty virtual handlers. CurrentDistrict, Avatar and Name arrive as
 * strings, Terrorized and Disabled as bools, and the MoveInstantly command calls
 * MoveInstantlyExecuted. Six inspector toggles, all true by default, each decide whether one
 * binding is made; subclasses override only the handlers they use.
 */
using UnityEngine;

public class StaffTokenViewViewBase : StaffViewBase {
	[HideInInspector]
	[UFToggleGroup("CurrentDistrict")]
	[UFRequireInstanceMethod("CurrentDistrictChanged")]
    public bool _BindCurrentDistrict = true;

	[HideInInspector]
    [UFToggleGroup("Terrorized")]
	public bool _BindTerrorized = true;

	[HideInInspector]
    [UFToggleGroup("MoveInstantly")]
	public bool _BindMoveInstantly = true;

	[HideInInspector]
    [UFToggleGroup("Avatar")]
	[UFRequireInstanceMethod("AvatarChanged")]
	public bool _BindAvatar = true;

	[HideInInspector]
    [UFRequireInstanceMethod("NameChanged")]
    [UFToggleGroup("Name")]
	public bool _BindName = true;

	[HideInInspector]
    [UFToggleGroup("Disabled")]
	public bool _BindDisabled = true;
	


	public override ViewModel CreateModel() {
		return RequestViewModel(GameManager.Container.Resolve<StaffController>());
	}

    public virtual void CurrentDistrictChanged(string value) {}
    public virtual void TerrorizedChanged(bool value) {}
    public virtual void MoveInstantlyExecuted() {}
    public virtual void AvatarChanged(string value) {}
    public virtual void NameChanged(string value) {}
    public virtual void DisabledChanged(bool value) {}
   
   	public override void Bind() {
		base.Bind();
		
		if(_BindCurrentDistrict){
			ViewBindings.BindProperty<string>(this, Staff._CurrentDistrictProperty, CurrentDistrictChanged, true);
		}
		if(_BindTerrorized){
			ViewBindings.BindProperty<bool>(this, Staff._TerrorizedProperty, TerrorizedChanged, true);
		}
		// A command binding rather than a property binding: MoveInstantlyExecuted takes no
		// arguments and is tied to executions of MoveInstantly.
		if(_BindMoveInstantly){
			ViewBindings.BindCommandExecuted(this, Staff.MoveInstantly, MoveInstantlyExecuted);
		}
		if(_BindAvatar){
			ViewBindings.BindProperty<string>(this, Staff._AvatarProperty, AvatarChanged, true);
		}
		if(_BindName){
			ViewBindings.BindProperty<string>(this, Staff._NameProperty, NameChanged, true);
		}
		if(_BindDisabled){
			ViewBindings.BindProperty<bool>(this, Staff._DisabledProperty, DisabledChanged, true);
		}
	}
}
