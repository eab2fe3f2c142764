// Stand-in for the uFrame MVVM runtime: views, which share one view model per element and send its commands.
using System;
using System.Collections.Generic;
using UnityEngine;

public interface IBindable
{
}

public abstract class ViewBase : MonoBehaviour, IBindable
{
	[SerializeField]
	private string _Identifier;

	internal readonly List<IDisposable> bindings = new List<IDisposable>();
	private ViewModel viewModel;
	private bool bound;

	public abstract Type ViewModelType { get; }

	public virtual ViewModel ViewModelObject
	{
		get { return viewModel ?? (viewModel = CreateModel()); }
		set { viewModel = value; }
	}

	// Views of one element share the view model registered under this, by default the element's name.
	public virtual string Identifier
	{
		get { return string.IsNullOrEmpty(_Identifier) ? ViewModelType.Name : _Identifier; }
		set { _Identifier = value; }
	}

	public abstract ViewModel CreateModel();

	protected abstract void InitializeViewModel(ViewModel viewModel);

	public virtual void Awake()
	{
	}

	public virtual void Start()
	{
		if (!bound && ViewModelObject != null) {
			bound = true;
			Bind();
		}
	}

	public virtual void Update()
	{
	}

	public virtual void OnDestroy()
	{
		foreach (IDisposable binding in bindings) {
			binding.Dispose();
		}
		bindings.Clear();
	}

	public virtual void Bind()
	{
	}

	protected ViewModel RequestViewModel(Controller controller)
	{
		ViewModel shared;
		if (GameManager.ViewModels.TryGetValue(Identifier, out shared)) {
			return shared;
		}
		shared = controller.CreateEmpty();
		shared.Identifier = Identifier;
		InitializeViewModel(shared);
		controller.Initialize(shared);
		return shared;
	}

	// A view made for the given view model, already bound to it.
	public ViewBase InstantiateView(string viewName, ViewModel model)
	{
		ViewBase view = GameManager.Container.Resolve<IViewResolver>().Resolve(viewName);
		view.ViewModelObject = model;
		view.bound = true;
		view.Bind();
		return view;
	}

	public void ExecuteCommand(ICommand command)
	{
		command.Parameter = null;
		Run(command);
	}

	public void ExecuteCommand<TArgument>(ICommandWith<TArgument> command, TArgument argument)
	{
		command.Parameter = argument;
		Run(command);
	}

	private void Run(ICommand command)
	{
		System.Collections.IEnumerator routine = command.Execute();
		if (routine != null) {
			StartCoroutine(routine);
		}
	}
}
