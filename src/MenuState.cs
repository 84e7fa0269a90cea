/// <summary>
/// The main menu panel in view.
/// </summary>
public enum MenuState
{
	Main,
	Shop,
	Settings,
	Challenges,
	Challenge01
}
