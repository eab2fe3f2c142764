/*
 * Abstract view base for a UseCommandPointsViewModel. It seeds only a Staff link from a referenced
 * view and forwards two commands to the model.
 */
using System;

[DiagramInfo("PartyAnimals")]
public abstract class UseCommandPointsViewBase : ViewBase
{
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public ViewBase _Staff;

    public override Type ViewModelType
    {
        get { return typeof(UseCommandPointsViewModel); }
    }

    public UseCommandPointsViewModel UseCommandPoints
    {
        get { return (UseCommandPointsViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<UseCommandPointsController>());
    }

    protected override void InitializeViewModel(ViewModel viewModel)
    {
        UseCommandPointsViewModel model = (UseCommandPointsViewModel)viewModel;
        // Null when _Staff is unassigned or its view holds a model other than StaffViewModel; the
        // as cast never throws here.
        model.Staff = _Staff == null ? null : _Staff.ViewModelObject as StaffViewModel;
    }

    public virtual void ExecuteSetStaff(StaffViewModel staff)
    {
        ExecuteCommand(UseCommandPoints.SetStaff, staff);
    }

    /// <summary>
    /// Passes nothing, so any staff the command uses must come from the model, seeded above or set
    /// through ExecuteSetStaff.
    /// </summary>
    public virtual void ExecuteDoUseCommandPoints()
    {
        ExecuteCommand(UseCommandPoints.DoUseCommandPoints);
    }

}
