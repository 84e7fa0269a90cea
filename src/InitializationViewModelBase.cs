/*
 * Base view model for the initialization step. Bind runs the base binding, then creates the
 * boolean Ready and Tutorial properties. Three sender-typed commands are declared alongside them.
 */
using UnityEngine;
using UniExtensions;

[DiagramInfo("LogoManiaProjectRepository")]
public class InitializationViewModelBase : ViewModel
{
    public P<bool> _ReadyProperty;
    public P<bool> _TutorialProperty;
        
    protected CommandWithSender<InitializationViewModel> _CheckWhereToGo;
    protected CommandWithSender<InitializationViewModel> _GoTutorial;
    protected CommandWithSender<InitializationViewModel> _GoMainMenu;

    public InitializationViewModelBase(InitializationControllerBase controller, bool initialize = true) : base(controller, initialize)
    {
    }

    public InitializationViewModelBase()
    {
    }

    public override void Bind()
    {
        base.Bind();
        // These fields are assigned only here, so they stay unset until Bind has run.
        _ReadyProperty = new P<bool>(this, "Ready");
        _TutorialProperty = new P<bool>(this, "Tutorial");
    }
}
