/*
 * Deactivates its own GameObject whenever Disable is called.
 */
using UnityEngine;

namespace Assets.LogoMania.Components.Scripts
{
	public class DisableAfterTween : MonoBehaviour {
	
		public void Disable() {
			gameObject.SetActive(false);
		}
	}
}
