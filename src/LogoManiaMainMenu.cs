using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Assets.LogoMania.Components.Scripts.Analytics;
using Assets.LogoMania.Components.Scripts.Store;

// DO NOT CHANGE LINES ABOVE THIS LINE
/// <summary>
/// Provides a loader implementation for the LogoManiaMainMenu level
/// </summary>
public class LogoManiaMainMenu : LogoManiaMainMenuBase
{
    public UIAtlas ReferenceAtlas;
    public UIAtlas FullAtlas;
	/// <summary>
	/// LogoManiaMainMenu constructor
	/// </summary>
    public LogoManiaMainMenu()
    {
        
    }

	/// <summary>
	/// Loads the level
	/// </summary>
	/// <param name="progress">Call this periodically to report progress to the system</param>
	/// <returns>Standard unity coroutine result</returns>
	public override IEnumerator Load(UpdateProgressDelegate progress)
	{
        // Don't wait on anything, just return done once we're out here

	   
	    //End of level load progress
        yield break;
	}

    public override void Setup()
    {
        base.Setup();
    }

    private void SetupEditorMocks()
    {
        CreateStore();
    }

    private void CreateStore()
    {
        // A store registered earlier, as Initialization does, is reused; a second one is never
        // created.
        var store = GameManager.Container.Resolve<IStore>();
        if (store != null)
        {
            return;
        }

        store = new UnibillerStore();
        GameManager.Container.RegisterInstance<IStore>(store);
        // Busy-waits on the calling thread until the store reports Ready; nothing inside the loop
        // yields.
        while (!store.Ready) { }
        DebugTools.Log("Store is ready in editor");
    }

    private void CreateFakeAnalytics()
    {
        GameManager.Container.RegisterInstance<IAnalytics>(new FakeEditorAnalytics());
    }

    private void SetupAtlas()
    {
        ReferenceAtlas.replacement = FullAtlas;
    }

    public override void Play()
    {
        // The callback runs once the level has loaded; it hands over the play settings, then sets
        // the mode on them.
        GameManager.TransitionLevel<LogoManiaGame>((container =>
        {
            container._LogoManiaGameSettings = this._PlayTransition;
            // The mode is written onto the shared _PlayTransition object itself, so it also
            // persists there after the transition.
            container._LogoManiaGameSettings.Mode = Assets.LogoMania.Components.Scripts.GameMode.LogoMania;
            this.PlayTransitionComplete(container);
        }), GetPlayScenes().ToArray());
    }

    public override void PlayChallenge1()
    {
        GameManager.TransitionLevel<LogoManiaGame>((container =>
        {
            container._LogoManiaGameSettings = this._PlayTransition;
            // Same transition as Play, differing only in the mode it selects.
            container._LogoManiaGameSettings.Mode = Assets.LogoMania.Components.Scripts.GameMode.Challenge1;
            this.PlayTransitionComplete(container);
        }), GetPlayScenes().ToArray());
    }
}
