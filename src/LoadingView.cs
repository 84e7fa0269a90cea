/*
 * Level loader view with two inspector-set objects; progress handling is left to the base class.
 */
using Assets.Code.ViewModel.Generated;
using UnityEngine;

public class LoadingView : LevelLoaderView {
	public GameObject LoadingText;
	public GameObject Logo;
	
	protected override void ProgressChanged( float progressValue )
	{
		base.ProgressChanged( progressValue );
	}
}
