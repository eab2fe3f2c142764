/*
 * Generated base view for a district's issue values. It keeps seven integer fields, one per issue,
 * hidden from the inspector and copies them onto a DistrictIssuesViewModel requested from the
 * container-resolved DistrictIssuesController.
 */
using System;
using UnityEngine;

[DiagramInfo("PartyAnimals")]
public abstract class DistrictIssuesViewBase : ViewBase 
{

    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _Employment;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _Environment;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _LawOrder;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _PublicWorks;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _Education;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _Health;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _Religion;

    public override Type ViewModelType
    {
        get { return typeof (DistrictIssuesViewModel); }
    }

    /// <summary>
    /// Casts the bound object on each read, so it throws if a different view model type is bound.
    /// </summary>
    public DistrictIssuesViewModel DistrictIssues
    {
        get { return (DistrictIssuesViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    /// <summary>
    /// Creates the view model for DistrictIssuesView.
    /// </summary>
    public override ViewModel CreateModel()
    {
        // Only resolves the controller and delegates to RequestViewModel; the field values are
        // applied later, in InitializeViewModel.
        return RequestViewModel(GameManager.Container.Resolve<DistrictIssuesController>());
    }

    /// <summary>
    /// Initializes the view with the instance of its viewmodel
    /// </summary>
    protected override void InitializeViewModel(ViewModel viewModel)
    {
        // Copies all seven issue values without range checks; any field that was never assigned
        // reaches the model as 0.
        var model = (DistrictIssuesViewModel)viewModel;
        model.Employment = _Employment;
        model.Environment = _Environment;
        model.LawOrder = _LawOrder;
        model.PublicWorks = _PublicWorks;
        model.Education = _Education;
        model.Health = _Health;
        model.Religion = _Religion;
    }
}
