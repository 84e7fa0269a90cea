/*
 * Base view model for the bundle system element. It declares one sender-typed command and no
 * properties of its own, so Bind only runs the base binding.
 */
using UnityEngine;
using UniExtensions;

[DiagramInfo("LogoManiaProjectRepository")]
public class BundleSystemElementViewModelBase : ViewModel
{
    protected CommandWithSender<BundleSystemElementViewModel> _GoToInitialization;

    public BundleSystemElementViewModelBase(BundleSystemElementControllerBase controller, bool initialize = true) : base(controller, initialize)
    {
    }

    public BundleSystemElementViewModelBase()
    {
    }

    public override void Bind()
    {
        base.Bind();
    }
}
