using UnityEngine;
using Assets.LogoMania.Components.Scripts;

namespace Assets.LogoMania.Components.Scripts
{
	public class DisableIfChallenge : MonoBehaviour {
	
		/// <summary>
		/// Deactivating in Awake stops Start from running on this object's components.
		/// </summary>
		public void Start() {
			if(GameModeFinder.IsChallenge)
			{
				gameObject.SetActive(false);
			}
		}
	}
}
