/*
 * Base view model for the tutorial. Bind creates a TutorialStep Step property, which
 * TutorialMainView reacts to, and a property holding the SaveGameViewModel. Three commands are
 * declared for finishing the two steps and the whole tutorial.
 */
using UnityEngine;
using UniExtensions;

[DiagramInfo("LogoManiaProjectRepository")]
public class TutorialViewModelBase : ViewModel
{
    public P<TutorialStep> _StepProperty;
    public P<SaveGameViewModel> _SaveGameProperty;
        
    protected CommandWithSender<TutorialViewModel> _FinishFirstStep;
    protected CommandWithSender<TutorialViewModel> _FinishSecondStep;
    protected CommandWithSender<TutorialViewModel> _FinishTutorial;

    public TutorialViewModelBase(TutorialControllerBase controller, bool initialize = true) : base(controller, initialize)
    {
    }

    public TutorialViewModelBase()
    {
    }

    public override void Bind()
    {
        base.Bind();
        _StepProperty = new P<TutorialStep>(this, "Step");
        _SaveGameProperty = new P<SaveGameViewModel>(this, "SaveGame");
    }
}
