using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Assets.LogoMania.Components.Scripts.Ads;
using Assets.LogoMania.Components.Scripts.Analytics;
using Assets.LogoMania.Components.Scripts.DateTime;
using DateTimeUtility;
using UniExtensions;
using Assets.LogoMania.Components.Scripts.Facebook;
using Assets.LogoMania.Components.Scripts.Random;
using Assets.LogoMania.Components.Scripts.Save;
using Assets.LogoMania.Components.Scripts.Store;

//DO NOT CHANGE LINES ABOVE THIS LINE
/// <summary>
/// Provides a loader implementation for the LogoManiaInitialization level
/// </summary>
public class LogoManiaInitialization : LogoManiaInitializationBase
{
	/// <summary>
	/// LogoManiaInitialization constructor
	/// </summary>
    public LogoManiaInitialization()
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

    /// <summary>
    /// Registration order matters: every service and model is registered before InjectAll, so
    /// injection sees a complete container, and controllers are initialized only after injection.
    /// </summary>
    public override void Setup()
    {

        CreateRealSystems();

        this.CreateSharedSystems();

        // The names given here are the keys under which other code resolves these view models.
        Container.RegisterViewModel(this.Initialization, "Initialization");
        Container.RegisterViewModel(this.SaveGame, "SaveGame");
        Container.RegisterViewModel(this.Settings, "Settings");

        Container.RegisterController(this.InitializationController);
        Container.RegisterController(this.SaveGameController);
        Container.RegisterController(this.SettingsController);

        // Runs after all registrations so every registered controller gets its dependencies filled
        // in one pass.
        Container.InjectAll();

        // Save and settings are initialized before the initialization controller, so they are
        // ready when it starts.
        this.SaveGameController.Initialize(this.SaveGame);
        this.SettingsController.Initialize(this.Settings);

        this.InitializationController.Initialize(this.Initialization);
    }

    private void CreateFakesForEditor()
    {
        // We do not create an store here, because during the
        // first time, it will crash, because the billing
        // asset is not saved. We can create the store with mocks
        // in the mainmenu.
        GameManager.Container.RegisterInstance<IAnalytics>(new FakeEditorAnalytics());
    }

    private void CreateRealSystems()
    {
        GameManager.Container.RegisterInstance<IAnalytics>(new Assets.LogoMania.Components.Scripts.Flurry());
    }    

    private void CreateSharedSystems()
    {
		// These services are registered on every platform, unlike the analytics choice above.
		GameManager.Container.RegisterInstance<IStore>(new UnibillerStore());
        GameManager.Container.RegisterInstance<ISave>(new SavePlayerPrefs());
        GameManager.Container.RegisterInstance<IDateTime>(new SystemDateTimeProvider());
        GameManager.Container.RegisterInstance<IRandom>(new UnityRandom());
        GameManager.Container.RegisterInstance<Assets.LogoMania.Components.Scripts.Facebook.IFacebook>(new Assets.LogoMania.Components.Scripts.Facebook.Facebook());

        // The ad system is initialized before registration, so anything resolving IAdSystem
        // receives an already initialized instance.
        var androidAd = new AndroidAds();
        androidAd.Initialize();
        var ad = (IAdSystem)androidAd;
        GameManager.Container.RegisterInstance<IAdSystem>(ad);
    }
}
