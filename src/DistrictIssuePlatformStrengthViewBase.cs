/*
 * Generated base view for one issue's platform strength. It holds two integers, one per candidate,
 * which InitializeViewModel copies onto a DistrictIssuePlatformStrengthViewModel created through
 * the container-resolved controller.
 */
using System;
using UnityEngine;

[DiagramInfo("PartyAnimals")]
public abstract class DistrictIssuePlatformStrengthViewBase : ViewBase 
{

    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _Candidate1;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _Candidate2;

    public override Type ViewModelType
    {
        get { return typeof (DistrictIssuePlatformStrengthViewModel); }
    }

    public DistrictIssuePlatformStrengthViewModel DistrictIssuePlatformStrength
    {
        get { return (DistrictIssuePlatformStrengthViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    /// <summary>
    /// Creates the view model for DistrictIssuePlatformStrengthView.
    /// </summary>
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<DistrictIssuePlatformStrengthController>());
    }

    /// <summary>
    /// Initializes the view with the instance of its viewmodel
    /// </summary>
    protected override void InitializeViewModel(ViewModel viewModel)
    {
        // The cast assumes the base passes this view model type. Candidate1 and Candidate2 are
        // copied as they are, so fields that were never set start both candidates at 0.
        var model = (DistrictIssuePlatformStrengthViewModel)viewModel;
        model.Candidate1 = _Candidate1;
        model.Candidate2 = _Candidate2;
    }
}
