/*
 * Moves the tutorial from its first step to Lives and then Bombs, logging a screen event at each
 * step. It marks the tutorial finished in the save, so InitializationController skips it on later
 * launches.
 */
using strange.extensions.context.api;
using strange.extensions.injector.api;
using Assets.LogoMania.Components.Scripts.Analytics;

public class TutorialController : TutorialControllerBase
{
	[Inject]
	public IAnalytics Analytics { get; set; }

	public TutorialController()
	{
	}

	public override void InitializeTutorial(TutorialViewModel tutorial)
	{
		Analytics.LogEvent("tutorialStep1_screen");
	}

	public override void FinishFirstStep(TutorialViewModel tutorial)
	{
		base.FinishFirstStep(tutorial);

		tutorial.Step = TutorialStep.Lives;

		Analytics.LogEvent("tutorialStep2_screen");
	}

	public override void FinishSecondStep(TutorialViewModel tutorial)
	{
		base.FinishSecondStep(tutorial);

        tutorial.Step = TutorialStep.Bombs;

        Analytics.LogEvent("tutorialStep_end_screen");
        Adjust.trackEvent("wtmi6t");
	}

    public override void FinishTutorial(TutorialViewModel tutorial)
	{
		// Set before the base call, so the flag is already recorded when the base finishing logic
		// runs.
		SaveGame.FinishedTutorial = true;
		base.FinishTutorial(tutorial);
	}
}
