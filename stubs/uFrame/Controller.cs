// Stand-in for the uFrame MVVM runtime: controllers, the container that shares them, and the game manager that starts a scene.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public abstract class Controller
{
	public abstract void Initialize(ViewModel viewModel);

	public abstract ViewModel CreateEmpty();

	public ViewModel Create()
	{
		ViewModel viewModel = CreateEmpty();
		Initialize(viewModel);
		return viewModel;
	}

	// Runs a view model's command as a view would, so the views bound to it hear it.
	protected void ExecuteCommand(ICommand command)
	{
		command.Parameter = null;
		command.Execute();
	}

	protected void ExecuteCommand<TArgument>(ICommandWith<TArgument> command, TArgument argument)
	{
		command.Parameter = argument;
		command.Execute();
	}
}

public class GameContainer
{
	private readonly Dictionary<string, object> instances = new Dictionary<string, object>();

	public T Resolve<T>(string name = null, bool requireInstance = false) where T : class
	{
		object instance;
		instances.TryGetValue(typeof(T).FullName + "/" + name, out instance);
		return instance as T;
	}

	public void RegisterInstance<T>(T instance, string name = null)
	{
		instances[typeof(T).FullName + "/" + name] = instance;
	}
}

public delegate void UpdateProgressDelegate(string message, float progress);

public interface IViewResolver
{
	ViewBase Resolve(string viewName);
}

public class GameManager : MonoBehaviour
{
	[SerializeField]
	private SceneManagerBase sceneManager;

	public static GameContainer Container { get; private set; }

	internal static Dictionary<string, ViewModel> ViewModels { get; private set; }

	public SceneManagerBase ActiveSceneManager
	{
		get { return sceneManager; }
		set { sceneManager = value; }
	}

	private void Awake()
	{
		Container = new GameContainer();
		ViewModels = new Dictionary<string, ViewModel>();
		sceneManager.Setup();
		StartCoroutine(Load());
	}

	private IEnumerator Load()
	{
		sceneManager.OnLoading();
		yield return sceneManager.Load((message, progress) => { });
		sceneManager.OnLoaded();
	}

	private void OnDestroy()
	{
		sceneManager.Unload();
	}
}

public abstract class SceneManagerBase : MonoBehaviour
{
	public GameContainer Container
	{
		get { return GameManager.Container; }
	}

	protected virtual void Awake()
	{
	}

	public virtual void Setup()
	{
	}

	public virtual void OnLoading()
	{
	}

	public virtual IEnumerator Load(UpdateProgressDelegate progress)
	{
		yield break;
	}

	public virtual void OnLoaded()
	{
	}

	public virtual void Unload()
	{
	}
}
