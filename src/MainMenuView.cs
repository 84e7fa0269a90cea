/*
 * Main menu view with no behaviour beyond its base class.
 */
using Assets.Code.ViewModel.Generated;

public class MainMenuView : MainMenuViewViewBase
{
}
