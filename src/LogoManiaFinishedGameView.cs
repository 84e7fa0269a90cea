/*
 * Slides in the "EndGame" panel when the status becomes FinishedGame; other statuses leave the
 * panels as they are.
 */
using Assets.Code.ViewModel.Generated;
using UnityEngine;

public class LogoManiaFinishedGameView : LogoManiaFinishedGameViewViewBase
{
	public override void StatusChanged (LogoManiaGameState value)
	{
		base.StatusChanged (value);

		if( value == LogoManiaGameState.FinishedGame )
		{
			PanelController.instance.EnterPanel ("EndGame");
		}
	}
}
