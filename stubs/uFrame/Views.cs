// Stand-in for uFrame's view and scene layer: ViewBase (binds on its first frame), ViewBindings,
// SceneManager, GameManager (the run's container, the active scene manager and level transitions),
// LevelLoaderView and MonoSingleton.
using System;
using System.Collections;
using System.Linq;
using UniRx;
using UnityEngine;

public delegate void UpdateProgressDelegate(string message, float progress);

public abstract class ViewBase : MonoBehaviour
{
	public ViewModel ViewModelObject { get; set; }

	/// <summary>The active scene's manager, whose Container is the run's one container.</summary>
	public SceneManager SceneManager
	{
		get { return GameManager.ActiveSceneManager; }
	}

	public virtual string DefaultIdentifier
	{
		get { return null; }
	}

	public abstract Type ViewModelType { get; }

	public abstract ViewModel CreateModel();

	protected virtual void InitializeViewModel(ViewModel viewModel)
	{
	}

	/// <summary>
	/// The view model registered under DefaultIdentifier when it is of ViewModelType; otherwise a
	/// new one from the controller, given this view's inspector values.
	/// </summary>
	public ViewModel RequestViewModel(Controller controller)
	{
		var registered = DefaultIdentifier == null ? null : GameManager.Container.Resolve<ViewModel>(DefaultIdentifier);
		if (registered != null && ViewModelType.IsInstanceOfType(registered)) return registered;
		var viewModel = controller.Create();
		InitializeViewModel(viewModel);
		return viewModel;
	}

	public virtual void Awake()
	{
	}

	/// <summary>The first frame: PreBind, CreateModel, Bind, AfterBind.</summary>
	public virtual void Start()
	{
		PreBind();
		if (ViewModelObject == null) ViewModelObject = CreateModel();
		Bind();
		AfterBind();
	}

	public virtual void Update()
	{
	}

	public virtual void LateUpdate()
	{
	}

	protected virtual void PreBind()
	{
	}

	public virtual void Bind()
	{
	}

	public virtual void AfterBind()
	{
	}

	public void ExecuteCommand(ICommand command)
	{
		command.Execute();
	}

	public void ExecuteCommand<TArgument>(ICommandWith<TArgument> command, TArgument argument)
	{
		command.Execute(argument);
	}
}

public static class ViewBindings
{
	/// <summary>Calls changed with the current value now and on every change until the view is destroyed.</summary>
	public static void BindProperty<T>(ViewBase view, P<T> property, Action<T> changed, bool onlyWhenChanged = true)
	{
		changed(property.Value);
		property.Subscribe(changed).DisposeWith(view.gameObject);
	}
}

public abstract class SceneManager : MonoBehaviour
{
	internal bool started;

	public GameContainer Container
	{
		get { return GameManager.Container; }
	}

	public T CreateInstanceViewModel<T>(Controller controller, string identifier) where T : ViewModel
	{
		var viewModel = (T)controller.CreateEmpty();
		viewModel.Identifier = identifier;
		return viewModel;
	}

	public virtual void Setup()
	{
	}

	public virtual void Initialize()
	{
	}

	public virtual IEnumerator Load(UpdateProgressDelegate progress)
	{
		yield break;
	}

	public virtual void OnLoading()
	{
	}

	public virtual void OnLoaded()
	{
	}

	public virtual void Unload()
	{
	}
}

/// <summary>Shows the progress of a level transition.</summary>
public class LevelLoaderView : MonoBehaviour
{
	public float Progress;
	public string Status;

	protected virtual void ProgressChanged(float progressValue)
	{
	}

	internal void Report(string message, float progress)
	{
		Status = message;
		Progress = progress;
		ProgressChanged(progress);
	}
}

/// <summary>The object a scene holds so that its scene manager starts when the scene loads.</summary>
public class GameManager : MonoBehaviour
{
	static GameContainer _container;
	static bool _transitioning;

	public static GameContainer Container
	{
		get { return _container ?? (_container = new GameContainer()); }
	}

	public static SceneManager ActiveSceneManager { get; private set; }

	static GameManager()
	{
		Engine.OnReset += () =>
		{
			_container = null;
			ActiveSceneManager = null;
			_transitioning = false;
		};
	}

	public void Awake()
	{
		if (_transitioning) return;
		var sceneManager = FindObjectOfType<SceneManager>();
		if (sceneManager != null && !sceneManager.started) StartScene(sceneManager);
	}

	/// <summary>Loads the scenes, hands the new scene manager to setup, then starts it.</summary>
	public static void TransitionLevel<T>(Action<T> setup, params string[] scenes) where T : SceneManager
	{
		_transitioning = true;
		Engine.LoadSceneAtEndOfFrame(scenes[0], false, () =>
		{
			foreach (var scene in scenes.Skip(1)) Engine.LoadScene(scene, true);
			_transitioning = false;
			var sceneManager = FindObjectOfType<T>();
			setup(sceneManager);
			StartScene(sceneManager);
		});
	}

	static void StartScene(SceneManager sceneManager)
	{
		sceneManager.started = true;
		ActiveSceneManager = sceneManager;
		sceneManager.Setup();
		sceneManager.Initialize();
		sceneManager.OnLoading();
		sceneManager.StartCoroutine(Load(sceneManager));
	}

	static IEnumerator Load(SceneManager sceneManager)
	{
		var loader = FindObjectOfType<LevelLoaderView>();
		UpdateProgressDelegate progress = (message, value) =>
		{
			if (loader != null) loader.Report(message, value);
		};
		yield return sceneManager.StartCoroutine(sceneManager.Load(progress));
		progress("Loaded", 1f);
		sceneManager.OnLoaded();
	}
}

namespace UniExtensions.Models
{
	/// <summary>The one live instance of T in the scene.</summary>
	public class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
	{
		static T _instance;

		public static T instance
		{
			get
			{
				if (_instance == null) _instance = FindObjectOfType<T>();
				return _instance;
			}
		}
	}
}
