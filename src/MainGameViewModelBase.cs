/*
 * Base view model for the main game mode, built on LogoManiaGameViewModel. Bind first runs the
 * inherited binding, then adds a Vector2 MissingMarker property. Five commands are declared, and
 * AddLives and AddBombs take an int argument.
 */
using UnityEngine;
using UniExtensions;

[DiagramInfo("LogoManiaProjectRepository")]
public class MainGameViewModelBase : LogoManiaGameViewModel
{
    public P<Vector2> _MissingMarkerProperty;
        
    protected CommandWithSender<MainGameViewModel> _UseBomb;
    protected CommandWithSenderAndArgument<MainGameViewModel, int> _AddLives;
    protected CommandWithSenderAndArgument<MainGameViewModel, int> _AddBombs;
    protected CommandWithSender<MainGameViewModel> _TickNow;
    protected CommandWithSender<MainGameViewModel> _RewardedUnlock;

    public MainGameViewModelBase(MainGameControllerBase controller, bool initialize = true) : base(controller, initialize)
    {
    }

    public MainGameViewModelBase()
    {
    }

    public override void Bind()
    {
        base.Bind();
        _MissingMarkerProperty = new P<Vector2>(this, "MissingMarker");
    }
}
