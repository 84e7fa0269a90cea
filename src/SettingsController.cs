/*
 * Loads the sound setting from ISave and flips it on request, writing each change straight back so
 * that it persists.
 */
using strange.extensions.context.api;
using strange.extensions.injector.api;
using Assets.LogoMania.Components.Scripts.Save;
using Assets.LogoMania.Components.Scripts;

public class SettingsController : SettingsControllerBase
{
	[Inject]
	public ISave Save { get; set; }

	public SettingsController()
	{
	}

    public override void InitializeSettings(SettingsViewModel settings)
	{
		settings.SoundEnabled = Save.SoundEnabled;
		ConfigModel model = new ConfigModel();
	}

    public override void SwitchSound(SettingsViewModel settings)
	{
		base.SwitchSound(settings);
		// The view model is toggled first and then saved, so the stored value matches the toggled
		// one.
		settings.SoundEnabled = !settings.SoundEnabled;
		Save.SoundEnabled = settings.SoundEnabled;
	}
}
