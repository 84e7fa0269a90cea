/*
 * Starts analytics and Facebook at launch, then picks the first screen from the save: the tutorial
 * until it has been finished, the normal flow after that.
 */
using strange.extensions.context.api;
using strange.extensions.injector.api;
using Assets.LogoMania.Components.Scripts.Analytics;
using Assets.LogoMania.Components.Scripts.Facebook;

public class InitializationController : InitializationControllerBase
{
	[Inject]
	public IAnalytics Analytics { get; set; }

	[Inject]
	public IFacebook Facebook { get; set; }

	public InitializationController()
	{
	}

	public override void InitializeInitialization(InitializationViewModel initialization)
	{
		Analytics.Initialize("YOUR_ANALYTICS_API_KEY");
		Facebook.Initialize();
		CheckWhereToGo(initialization);
	}

	public override void CheckWhereToGo(InitializationViewModel initialization)
	{
		base.CheckWhereToGo(initialization);

		if (SaveGame.FinishedTutorial)
		{
			GoSomewhere(initialization, false);
			return;
		}

		GoSomewhere(initialization, true);
	}

	private static void GoSomewhere(InitializationViewModel initialization, bool toTutorial)
	{
		// Tutorial is set before Ready, so the route is already chosen when Ready turns true.
		initialization.Tutorial = toTutorial;
		initialization.Ready = true;
	}


}
