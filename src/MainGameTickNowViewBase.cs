using UnityEngine;


// <summary>
// Class MainGameTickNowViewBase.
// </summary>
public class MainGameTickNowViewBase : MainGameViewBase
{
	// <summary>
	// CreateModel.
	// </summary>
	// <returns>ViewModel.</returns>
	public override ViewModel CreateModel()
	{
		return RequestViewModel( GameManager.Container.Resolve<MainGameController>() );
	}

	// <summary>
	// Binds the view to the model.
	// </summary>
	public override void Bind()
	{
		base.Bind();
	}
}
