/*
 * On click, posts a LogoMania feed story. A player who is not logged in is sent through FB.Login
 * first, and the story is posted from the login callback.
 */
using UnityEngine;
using Facebook;

public class EndChallengeShareOnFB : MonoBehaviour {
		
	private void OnClick()
	{
		if (!FB.IsLoggedIn)
		{
			FB.Login(string.Empty, WaitForLogin);

			return;
		}

		FBFeed();
	}
	
	private static void FBFeed()
	{
		FB.Feed(
			string.Empty,
			"https://play.google.com/store/apps/details?id=com.peltara.logomania",
			"LogoMania",
			string.Empty,
			string.Format(Localization.Get("fb_share_challenge01_main")),
			"http://assets.example/logomania-icon-1.png",
			string.Empty,
			"LogoMania",
			"https://play.google.com/store/apps/details?id=com.peltara.logomania");
	}

	/// <summary>
	/// Posts whatever the login result is.
	/// </summary>
	private void WaitForLogin(FBResult result)
	{
		FBFeed();
	}
}
