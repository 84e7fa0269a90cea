/*
 * Drives one answer button. Its fixed slot (LocalOrder) is mapped through LogoManiaGame.LogoOrder
 * to the option number it stands for when play starts. The button plays an eraser effect when that
 * option is erased, and an error effect when it is clicked wrongly.
 */
namespace Assets.Code.ViewModel.Generated {
	using UnityEngine;
	using System.Collections;
	
	public class LogoManiaOptionView : LogoManiaOptionViewViewBase
	{
	    public int LocalOrder = 0;
		public int OptionNumber = 0;
	    public GameObject Explosion;
	    public GameObject Eraser;
	    public string ErrorAudio;
	    public string EraserAudio;
	    
	    public bool Initialized;

		public override void StatusChanged(LogoManiaGameState value)
		{
			base.StatusChanged(value);

			if( value != LogoManiaGameState.Playing )
				return;

			// For example, LocalOrder 2 with LogoOrder {3,0,1,2} gives OptionNumber 1.
			OptionNumber = LogoManiaGame.LogoOrder[LocalOrder];
            Initialized = true;
		}

	    public override void NameChanged(string value)
	    {
	        base.NameChanged(value);
            StartCoroutine(NameChangedWaitUntilReady());
	    }

        /// <summary>
        /// A name change can arrive before the Playing status has set Initialized, so the remap
        /// waits for it, then reads the same LogoOrder entry again.
        /// </summary>
        private IEnumerator NameChangedWaitUntilReady()
        {
            while(!Initialized) {
                yield return null;
            }
            OptionNumber = LogoManiaGame.LogoOrder[LocalOrder];
        }

	    public override void ErasedOptionChanged ( int value )
	    {
	        base.ErasedOptionChanged(value);
            // Erasures before initialization are ignored, because OptionNumber may still hold its
            // inspector default.
            if(!Initialized) {
                return;
            }
	        if (OptionNumber == value)
	        {
	            Explode(Eraser, EraserAudio);
	        }
	    }

        private void Explode(GameObject explosion, string audioId)
        {
            var goSpawned = CFX_SpawnSystem.GetNextObject(explosion, true);
            // With no spawned object available, neither the effect nor the sound plays.
            if (goSpawned == null)
            {
                return;
            }

            goSpawned.transform.position = transform.position;
            AudioController.Play(audioId);
        }
	    
	    public void ClickAnswer()
	    {
			if( LogoManiaGame.Status != LogoManiaGameState.Playing )
				return;

	        ExecuteChooseAnswer(OptionNumber);

            // The choice is sent first. Only option number 0 gets no error effect, so option 0 is
            // the one treated as correct here.
            if (OptionNumber != 0)
			{
	            Explode(Explosion, ErrorAudio);
			}
	    }
	}
}
