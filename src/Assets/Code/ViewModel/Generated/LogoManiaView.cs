/*
 * Root view of a game round. It starts the game one frame after binding and handles the Escape key
 * each frame. It also asks for confirmation before quitting a challenge that is still in progress.
 */
namespace Assets.Code.ViewModel.Generated
{
    using Assets.LogoMania.Components.Scripts;
    using UnityEngine;
    using System.Collections;

    public class LogoManiaView : LogoManiaViewViewBase
    {
        private string[] _options;
        private SaveGameViewModel _save;

        public override void AfterBind()
        {
            base.AfterBind();
            _save = GameManager.Container.Resolve<SaveGameViewModel>("SaveGame");
            StartCoroutine(FreakingWait());
        }

        public override void LateUpdate()
        {
            base.LateUpdate();
          
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                // Panels[0] is taken to be the shop; while it is in view, Escape only closes it.
                if (ShopIsVisible())
                {
                    PanelController.instance.DismissPanel("Shop");
                    return;
                }

                if (ShouldExitOnBackKey())
                {
                    ExecuteQuitGame();
                }

                // This check runs on the same key press as the quit check, but Congratulations is
                // not one of the quit states, so only one of the two acts.
                if (LogoManiaGame.Status == LogoManiaGameState.Congratulations)
                {
                    ExecuteContinue();
                }
            }
        }

        private bool ShouldExitOnBackKey()
        {
            switch (LogoManiaGame.Status)
            {
                case LogoManiaGameState.Playing:
                case LogoManiaGameState.Locked:
                case LogoManiaGameState.FinishedChallenge:
                case LogoManiaGameState.FinishedGame: 
                    return true;
            }

            return false;
        }

        private bool ShopIsVisible()
        {
            return PanelController.instance.Panels[0].InView;
        }

        /// <summary>
        /// Defers ExecuteStartGame by one frame after binding.
        /// </summary>
        IEnumerator FreakingWait()
        {
            yield return null;
            ExecuteStartGame();
        }

        public override void ExecuteQuitGame()
        {
            // The game quits without asking in the main game, with no lives left, or from level 59
            // up.
            if (GameModeFinder.IsMainGame || _save.Lives == 0 || _save.Level >= 59)
            {
                base.ExecuteQuitGame();
                return;
            }

            _options = new[]
            {
                Localization.Get("challenge01_exit_ok"), Localization.Get("menu_resetgame_cancelbutton")
            };
    
            // The answer arrives in QuitGame as the label of the pressed button.
            NativeDialogs.Instance.ShowMessageBox(Localization.Get("menu_resetgame_areyousure"),Localization.Get("challenge01_exit") , _options, false, QuitGame);
        }

        void QuitGame(string name)
        {
            // Matches the localized OK label kept in _options; the cancel button does nothing.
            if (name == _options[0])
            {
                base.ExecuteQuitGame();
            }
        }
    }
}
