/*
 * Each time a logo starts playing, it hides the missing marker and main name for challenge-type
 * logos and shows them for the others. One second later it hides the congratulations name, or
 * re-shows it filled with the logo name in upper case.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Code.ViewModel.Generated;
using Assets.LogoMania.Components.Scripts;
using UnityEngine;

public class MainGameDisableIfChallengeLogo : MainGameDisableIfChallengeLogoViewBase
{
	public GameObject MissingMarker;
	public GameObject MainName;
	public GameObject CongratulationsName;

	private UILabel _congratsLabel;

	protected override void PreBind()
	{
		base.PreBind();

		if( GameModeFinder.IsChallenge )
		{
			// Only this component is disabled; the label lookup below still runs.
			enabled = false;
		}

		// Cached here so ReenableName can set the text without looking up the label each level.
		_congratsLabel = CongratulationsName.GetComponent<UILabel>();
	}

	public override void StatusChanged ( LogoManiaGameState value )
	{
		base.StatusChanged ( value );

		if( value != LogoManiaGameState.Playing )
			return;

		if( LogoManiaGame.ActualLogo.isChallengeType ) 
		{
			MissingMarker.SetActive(false);
			MainName.SetActive(false);

			StartCoroutine(DisableName());
		}
		else
		{
			MissingMarker.SetActive(true);
			MainName.SetActive(true);

			// The one-second delay lets the name appear after the level has started rather than at
			// once.
			StartCoroutine(ReenableName());
		}
	}

	IEnumerator DisableName()
	{
		yield return new WaitForSeconds(1f);

		CongratulationsName.SetActive(false);
	}

	IEnumerator ReenableName()
	{
		yield return new WaitForSeconds(1f);

		CongratulationsName.SetActive(true);

		_congratsLabel.text = LogoManiaGame.ActualLogo.GetNombre().ToUpper();
	}
}
