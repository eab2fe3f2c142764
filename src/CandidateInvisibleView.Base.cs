/*
 * Concrete Candidate view base that resolves a CandidateController to create its model and, in
 * Bind, attaches empty virtual handlers to the candidate's Name, Money and CommandPoints
 * properties and to its StaffList collection. Each binding has its own inspector toggle, true by
 * default; subclasses override the handlers they need.
 */
using UnityEngine;

public class CandidateInvisibleViewViewBase : CandidateViewBase {
	[HideInInspector]
	[UFToggleGroup("Name")]
	[UFRequireInstanceMethod("NameChanged")]
    public bool _BindName = true;

	[HideInInspector]
    [UFToggleGroup("StaffList")]
	public bool _BindStaffList = true;

	[HideInInspector]
    [UFToggleGroup("Money")]
	[UFRequireInstanceMethod("MoneyChanged")]
	public bool _BindMoney = true;

	[HideInInspector]
    [UFRequireInstanceMethod("CommandPointsChanged")]
    [UFToggleGroup("CommandPoints")]
	public bool _BindCommandPoints = true;
	


	public override ViewModel CreateModel() {
		return RequestViewModel(GameManager.Container.Resolve<CandidateController>());
	}

    public virtual void NameChanged(string value) {}
    public virtual void StaffListAdded(StaffViewModel item) {}
    public virtual void StaffListRemoved(StaffViewModel item) {}
    public virtual void MoneyChanged(int value) {}
    public virtual void CommandPointsChanged(int value) {}
   
   	public override void Bind() {
		base.Bind();
		
		if(_BindName){
			ViewBindings.BindProperty<string>(this, this.Candidate._NameProperty, NameChanged, true);
		}
		if(_BindStaffList){
			// Collection binding: StaffListAdded and StaffListRemoved receive the single
			// StaffViewModel added to or removed from the list, not the whole list.
			ViewBindings.BindCollection<StaffViewModel>(this, this.Candidate._StaffListProperty, StaffListAdded, StaffListRemoved);
		}
		if(_BindMoney){
			ViewBindings.BindProperty<int>(this, this.Candidate._MoneyProperty, MoneyChanged, true);
		}
		if(_BindCommandPoints){
			ViewBindings.BindProperty<int>(this, this.Candidate._CommandPointsProperty, CommandPointsChanged, true);
		}
	}
}
