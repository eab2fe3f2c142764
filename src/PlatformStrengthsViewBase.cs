/*
 * Generated base view for a candidate's platform strengths. Each of its seven issue fields points
 * to another view, and InitializeViewModel links the model to the
 * DistrictIssuePlatformStrengthViewModel bound to that view. The view model itself comes from the
 * container-resolved PlatformStrengthsController.
 */
using System;
using UnityEngine;

[DiagramInfo("PartyAnimals")]
public abstract class PlatformStrengthsViewBase : ViewBase 
{

    /// <summary>
    /// These fields hold views, not values, so a linked strength appears only if the referenced
    /// view already has a matching view model bound when InitializeViewModel runs.
    /// </summary>
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  ViewBase _Employment;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  ViewBase _Environment;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  ViewBase _LawOrder;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  ViewBase _PublicWorks;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  ViewBase _Education;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  ViewBase _Health;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  ViewBase _Religion;

    public override Type ViewModelType
    {
        get { return typeof (PlatformStrengthsViewModel); }
    }

    public PlatformStrengthsViewModel PlatformStrengths
    {
        get { return (PlatformStrengthsViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    /// <summary>
    /// Creates the view model for PlatformStrengthsView.
    /// </summary>
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PlatformStrengthsController>());
    }

    /// <summary>
    /// Initializes the view with the instance of its viewmodel
    /// </summary>
    protected override void InitializeViewModel(ViewModel viewModel)
    {
        var model = (PlatformStrengthsViewModel)viewModel;
        // Each issue follows the same rule: an unset or destroyed view gives null, and the as cast
        // gives null when the view is bound to another type. For example, a _Health view bound to
        // an IssueViewModel leaves Health null without raising an error.
        model.Employment = _Employment == null ? null : _Employment.ViewModelObject as DistrictIssuePlatformStrengthViewModel;
        model.Environment = _Environment == null ? null : _Environment.ViewModelObject as DistrictIssuePlatformStrengthViewModel;
        model.LawOrder = _LawOrder == null ? null : _LawOrder.ViewModelObject as DistrictIssuePlatformStrengthViewModel;
        model.PublicWorks = _PublicWorks == null ? null : _PublicWorks.ViewModelObject as DistrictIssuePlatformStrengthViewModel;
        model.Education = _Education == null ? null : _Education.ViewModelObject as DistrictIssuePlatformStrengthViewModel;
        model.Health = _Health == null ? null : _Health.ViewModelObject as DistrictIssuePlatformStrengthViewModel;
        model.Religion = _Religion == null ? null : _Religion.ViewModelObject as DistrictIssuePlatformStrengthViewModel;
    }
}
