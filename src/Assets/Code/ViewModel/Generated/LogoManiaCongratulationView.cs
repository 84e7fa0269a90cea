/*
 * Enters the "Congratulation" panel when the status becomes Congratulations. On any other status
 * it waits, frame by frame, until the texture loader reports the next logo ready, and only then
 * dismisses the panel.
 */
namespace Assets.Code.ViewModel.Generated {
	using UnityEngine;
	using System.Collections;
	public class LogoManiaCongratulationView : LogoManiaCongratulationViewViewBase
	{
	    public LogoManiaTextureLoadView TextureLoadView;

		public override void StatusChanged ( LogoManiaGameState value )
		{
			base.StatusChanged(value);
            if (value == LogoManiaGameState.Congratulations) {
                PanelController.instance.EnterPanel("Congratulation");
            }
            else
            {
                // A new waiting coroutine starts on each non-Congratulations status change.
                StartCoroutine(WaitForTextureLoadToBeReady());
            }
		}

        private IEnumerator WaitForTextureLoadToBeReady() {
            while(!TextureLoadView.ReadyToContinue) {
                yield return null;
            }
            PanelController.instance.DismissPanel("Congratulation");
        }

	}
}
