/*
 * Runs the level-up reward. At LevelUp status it enters the panel and arms one click. The click
 * hides marked elements and plays a random "Life" or "Bomb" animation. On completion it grants one
 * life or one bomb. After one second the panel is dismissed and play resumes, and after another
 * second the animation resets and the elements return.
 */
using System.Collections;
using Assets.Code.ViewModel.Generated;
using UnityEngine;

public class MainGameLevelUp : MainGameLevelUpViewBase
{
	public GameObject Flecha;
	public GameObject[] DisableDuringAnimation;

	private tk2dSpriteAnimator _spriteAnimator;
	private int _selected;
    private bool _levelUpEnabled;
    private SaveGameViewModel _saveGame;

    public override void AfterBind()
    {
        base.AfterBind();
        _saveGame = GameManager.Container.Resolve<SaveGameViewModel>("SaveGame");
    }
    
    public override void Start()
	{
		base.Start();
		FindSpriteAnimator();
	}

	void FindSpriteAnimator( )
	{
		_spriteAnimator = gameObject.GetComponentInChildren<tk2dSpriteAnimator>();
	}

    public override void StatusChanged ( LogoManiaGameState newGameState )
    {
        base.StatusChanged ( newGameState );

        if( newGameState == LogoManiaGameState.LevelUp ) {
            EnterLevelUpPanel();
        }
    }

    void EnterLevelUpPanel()
	{
        _levelUpEnabled = true;
        PanelController.instance.EnterPanel("LevelUp");
    }

    public void OnClick( )
    {
    	// The flag is cleared on the first click, so repeated clicks before the next LevelUp grant
    	// nothing.
    	if( !_levelUpEnabled )
            return;

		DisableElementsDuringAnimation( );
		
		_levelUpEnabled = false;
		
		PlayRandomAnimation( );

		AudioController.Play( "fx_level_up" );
	}

	void PlayRandomAnimation( )
	{
		// The integer Range excludes its maximum, so _selected is 0 or 1, and the same value later
		// picks the reward.
		_selected = Random.Range(0, 2);
		// Replaces any earlier callback, so each play triggers exactly one reward.
		_spriteAnimator.AnimationCompleted = AnimationComplete;
		_spriteAnimator.Play(_selected == 0?"Life":"Bomb");
	}

	void DisableElementsDuringAnimation( )
	{
		Flecha.SetActive(false);
		foreach( GameObject go in DisableDuringAnimation ){
			go.SetActive(false);
		}
	}

	void AnimationComplete( tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clipId )
	{
		if(_selected == 0)
		{
			ExecuteAddLives(1);
		}
		else
		{
			ExecuteAddBombs(1);
		}
		
		StartCoroutine( FinishAnimation( ) );
	}

	IEnumerator FinishAnimation( )
	{
		yield return new WaitForSeconds( 1f );

		DismissLevelUpPanel( );

		yield return new WaitForSeconds( 1f );

		_spriteAnimator.StopAndResetFrame();

		ReenableElements( );
    }

    void ReenableElements( )
    {
        Flecha.SetActive(true);
        foreach( GameObject go in DisableDuringAnimation ){
            go.SetActive(true);
        }
    }

	void DismissLevelUpPanel( )
	{
		// The status goes back to Playing before the panel slides out.
		LogoManiaGame.Status = LogoManiaGameState.Playing;
		PanelController.instance.DismissPanel("LevelUp");
	}
}
