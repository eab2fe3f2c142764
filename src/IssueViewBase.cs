/*
 * Generated base view for an issue; its hidden Name and Value fields are copied onto an
 * IssueViewModel created through the container-resolved IssueController.
 */
using System;
using UnityEngine;

[DiagramInfo("PartyAnimals")]
public abstract class IssueViewBase : ViewBase 
{

    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.String _Name;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _Value;

    public override Type ViewModelType
    {
        get { return typeof (IssueViewModel); }
    }

    public IssueViewModel Issue
    {
        get { return (IssueViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    /// <summary>
    /// Creates the view model for IssueView.
    /// </summary>
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<IssueController>());
    }

    /// <summary>
    /// Initializes the view with the instance of its viewmodel
    /// </summary>
    protected override void InitializeViewModel(ViewModel viewModel)
    {
        // The cast assumes an IssueViewModel; Name is copied as a reference and Value as an int,
        // with no checks on either.
        var model = (IssueViewModel)viewModel;
        model.Name = _Name;
        model.Value = _Value;
    }
}
