/*
 * Base view model for the roulette unlock game. Bind adds an Enabled flag after the base binding.
 * Two commands are declared, and DismissGame carries an int argument besides the sender.
 */
using UnityEngine;
using UniExtensions;

[DiagramInfo("LogoManiaProjectRepository")]
public class RouletteUnlockGameViewModelBase : ViewModel
{
    public P<bool> _EnabledProperty;
        
    protected CommandWithSender<RouletteUnlockGameViewModel> _EnterGame;
    protected CommandWithSenderAndArgument<RouletteUnlockGameViewModel, int> _DismissGame;

    public RouletteUnlockGameViewModelBase(RouletteUnlockGameControllerBase controller, bool initialize = true) : base(controller, initialize)
    {
    }

    public RouletteUnlockGameViewModelBase()
    {
    }

    public override void Bind()
    {
        base.Bind();
        _EnabledProperty = new P<bool>(this, "Enabled");
    }
}
