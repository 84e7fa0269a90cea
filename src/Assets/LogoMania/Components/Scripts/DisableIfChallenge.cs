using UnityEngine;
using Assets.LogoMania.Components.Scripts;

namespace Assets.LogoMania.Components.Scripts
{
	public class DisableIfChallenge : MonoBehaviour {
	
		/// <summary>
		/// Runs in Start, once the scene manager has set the mode; deactivating stops Start from running
		/// on this object's components that have not started yet.
		/// </summary>
		public void Start() {
			if(GameModeFinder.IsChallenge)
			{
				gameObject.SetActive(false);
			}
		}
	}
}
