/*
 * On a press down, starts the roulette spin and its sound, then disables this object's collider
 * for ten seconds so that repeat presses are ignored.
 */
using System.Collections;
using UnityEngine;

namespace Assets.LogoMania.Components.Scripts
{
	public class RouletteClick : MonoBehaviour
	{
		public RouletteUnlockGameView RouletteView;

		public void OnPress(bool isDown)
		{
			if (isDown == false)
			{
				return;
			}
			
			RouletteView.StartSpinning();
			
			AudioController.Play("fx_ruleta");
			
			// Re-enabled by ReenableCollider after ten seconds.
			collider.enabled = false;

			StartCoroutine(ReenableCollider());
		}
		
		private IEnumerator ReenableCollider()
		{
			yield return new WaitForSeconds(10);
			
			collider.enabled = true;
		}
	}
}
