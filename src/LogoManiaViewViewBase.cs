using UnityEngine;


// <summary>
// Class LogoManiaViewViewBase.
// </summary>
public class LogoManiaViewViewBase : LogoManiaGameViewBase
{
	// <summary>
	// CreateModel.
	// </summary>
	// <returns>ViewModel.</returns>
	public override ViewModel CreateModel()
	{
		// Adds no bindings of its own, so everything it shows comes from the base game view.
		return RequestViewModel( GameManager.Container.Resolve<LogoManiaGameController>() );
	}

	// <summary>
	// Binds the view to the model.
	// </summary>
	public override void Bind()
	{
		base.Bind();
	}
}
