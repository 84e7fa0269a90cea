/*
 * Base view model holding the state shared by a game round. Bind creates a string Name, a
 * LogoManiaGameState Status and an int ErasedOption property after the base binding. Seven
 * commands are declared for quitting, advancing, losing a life, answering, starting, changing
 * level and continuing.
 */
using UnityEngine;
using UniExtensions;

[DiagramInfo("LogoManiaProjectRepository")]
public class LogoManiaGameViewModelBase : ViewModel
{
    public P<string> _NameProperty;
    public P<LogoManiaGameState> _StatusProperty;
    public P<int> _ErasedOptionProperty;
        
    protected CommandWithSender<LogoManiaGameViewModel> _QuitGame;
    protected CommandWithSender<LogoManiaGameViewModel> _NextLogo;
    protected CommandWithSender<LogoManiaGameViewModel> _LoseLife;
    /// <summary>
    /// Unlike the other commands, ChooseAnswer and ChangeLevel carry an int argument along with the
    /// sender.
    /// </summary>
    protected CommandWithSenderAndArgument<LogoManiaGameViewModel, int> _ChooseAnswer;
    protected CommandWithSender<LogoManiaGameViewModel> _StartGame;
    protected CommandWithSenderAndArgument<LogoManiaGameViewModel, int> _ChangeLevel;
    protected CommandWithSender<LogoManiaGameViewModel> _Continue;

    public LogoManiaGameViewModelBase(LogoManiaGameControllerBase controller, bool initialize = true) : base(controller, initialize)
    {
    }

    public LogoManiaGameViewModelBase()
    {
    }

    public override void Bind()
    {
        base.Bind();
        _NameProperty = new P<string>(this, "Name");
        _StatusProperty = new P<LogoManiaGameState>(this, "Status");
        _ErasedOptionProperty = new P<int>(this, "ErasedOption");
    }
}
