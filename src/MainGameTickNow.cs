/*
 * Sends the TickNow command every frame in the main game; challenge mode disables the component
 * after binding, which stops Update.
 */
using Assets.Code.ViewModel.Generated;
using Assets.LogoMania.Components.Scripts;

public class MainGameTickNow : MainGameTickNowViewBase
{
	public override void AfterBind()
	{
		base.AfterBind();

		if( GameModeFinder.IsChallenge )
		{
			enabled = false;
		}
	}

	public override void Update()
	{
		base.Update();

		ExecuteTickNow();
	}
}
