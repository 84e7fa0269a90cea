/*
 * Shows the "Lock" panel while the status is Locked and dismisses it on any other status.
 * LostChallenge additionally enters the "LostChallenge" panel.
 */
using Assets.Code.ViewModel.Generated;
using UnityEngine;

public class LogoManiaLockView : LogoManiaLockViewViewBase
{
	public override void StatusChanged (LogoManiaGameState value)
	{
		base.StatusChanged (value);

		if( value == LogoManiaGameState.Locked )
		{
			PanelController.instance.EnterPanel ("Lock");
		}
		else
		{
			PanelController.instance.DismissPanel ("Lock");
		}

		if( value == LogoManiaGameState.LostChallenge )
		{
			PanelController.instance.EnterPanel("LostChallenge");
		}
	}
}
