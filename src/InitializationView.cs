/*
 * When Ready turns true, it routes to the tutorial if Initialization.Tutorial is set, otherwise to
 * the main menu; Ready turning false is ignored.
 */
using Assets.Code.ViewModel.Generated;
using UnityEngine;

public class InitializationView : InitializationViewViewBase
{
	public override void ReadyChanged( bool value )
	{
		base.ReadyChanged( value );
		if ( !value ) return;

		if ( Initialization.Tutorial ) {
			ExecuteGoTutorial( );
		} else {
			ExecuteGoMainMenu( );
		}
	}
}
