/*
 * Base view model for challenge games, built on LogoManiaGameViewModel rather than ViewModel. Its
 * Bind adds nothing beyond the inherited binding.
 */
using UnityEngine;
using UniExtensions;

[DiagramInfo("LogoManiaProjectRepository")]
public class ChallengeGameViewModelBase : LogoManiaGameViewModel
{
    public ChallengeGameViewModelBase(ChallengeGameControllerBase controller, bool initialize = true) : base(controller, initialize)
    {
    }

    public ChallengeGameViewModelBase()
    {
    }

    public override void Bind()
    {
        base.Bind();
    }
}
