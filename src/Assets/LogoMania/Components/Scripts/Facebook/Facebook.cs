/*
 * Implements IFacebook by starting Facebook SDK initialization with an empty completion callback.
 */
namespace Assets.LogoMania.Components.Scripts.Facebook
{
	public class Facebook : IFacebook {		
		public void Initialize()
		{
			FB.Init (OnInitComplete);
		}

		private void OnInitComplete ()
		{
		}
	}
}
