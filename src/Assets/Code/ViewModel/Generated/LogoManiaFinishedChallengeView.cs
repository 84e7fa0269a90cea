/*
 * When a challenge is finished, it reuses the "LostChallenge" panel and rewrites its labels with
 * the success texts. It also hides the retry button and shows the share button.
 */
namespace Assets.Code.ViewModel.Generated {
	using UnityEngine;
	public class LogoManiaFinishedChallengeView : LogoManiaFinishedChallengeViewViewBase
	{
		public UILabel Congrat;
		public UILabel YouFinished;
		public UILabel MoreChallenges;
		public GameObject TryAgain;
        public GameObject ShareThis;

		public override void StatusChanged (LogoManiaGameState value)
		{
			base.StatusChanged (value);

			if (value == LogoManiaGameState.FinishedChallenge)
			{
				PanelController.instance.EnterPanel("LostChallenge");
				Congrat.text = Localization.Get("game_ok_congratulations");
				YouFinished.text = Localization.Get("challenge01_finished");
				MoreChallenges.text = Localization.Get("challenge01_more_challenges");
				TryAgain.SetActive(false);
			    ShareThis.SetActive(true);
			}
		}
	    public override void Start() {
	        base.Start();
            // The share button is hidden at start, so it is seen only after the FinishedChallenge
            // status has turned it on.
            ShareThis.SetActive(false);
	    }

	}
}
