/*
 * Switches the main menu between its screens by setting MenuState. It logs a screen event on start
 * and on the settings and store screens; the main, challenge and challenges-list screens log
 * nothing here.
 */
using strange.extensions.context.api;
using strange.extensions.injector.api;
using Assets.LogoMania.Components.Scripts.Analytics;

public class MainMenuController : MainMenuControllerBase 
{
	[Inject]
	public IAnalytics Analytics { get; set; }

	public override void InitializeMainMenu(MainMenuViewModel mainMenu) {
		// Logged only when the menu is initialised, so a return to Main through Main() logs
		// nothing.
		Analytics.LogEvent("main_screen");
	}

	public override void Main(MainMenuViewModel mainMenu)
	{
		base.Main(mainMenu);
		mainMenu.Status = MenuState.Main;
	}

	public override void OpenChallenge01(MainMenuViewModel mainMenu)
	{
		base.OpenChallenge01(mainMenu);
		mainMenu.Status = MenuState.Challenge01;
	}

	public override void ChallengesMenu(MainMenuViewModel mainMenu)
	{
		base.ChallengesMenu(mainMenu);
		mainMenu.Status = MenuState.Challenges;
	}

	public override void SettingsMenu(MainMenuViewModel mainMenu)
	{
		base.SettingsMenu(mainMenu);
		mainMenu.Status = MenuState.Settings;
		Analytics.LogEvent("settings_screen");
	}

	public override void ShopMenu(MainMenuViewModel mainMenu)
	{
		base.ShopMenu(mainMenu);
		mainMenu.Status = MenuState.Shop;
		Analytics.LogEvent("store_screen");
	}
}
