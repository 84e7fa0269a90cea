using System.Collections;
using System.Globalization;
using Assets.LogoMania.Components.Scripts.Bundles.Downloaders;
using Assets.LogoMania.Components.Scripts.Logos;
using UnityEngine;

namespace Assets.LogoMania.Components.Scripts.Bundles
{
	/// <summary>
	/// The bundles scene's view: reads the logo lists shipped with the game, registers the challenge
	/// list, lets LogosDownloader update and register the main list, then goes on to initialization.
	/// It lives on across scenes, where the game finds it.
	/// </summary>
	public class AssetBundleDownloader : BundleSystemElementViewBase
	{
		private LogoAsset[] _logoAssets;

		public override void Awake()
		{
			base.Awake();
			DontDestroyOnLoad(gameObject);
		}

		public override void AfterBind()
		{
			base.AfterBind();
			StartCoroutine(LoadLogos());
		}

		private IEnumerator LoadLogos()
		{
			yield return StartCoroutine(ReadBuiltInList("Challenge01Logos"));
			GameManager.Container.RegisterInstance<ILogoAsset[]>(_logoAssets, "Challenge01Logos");

			yield return StartCoroutine(ReadBuiltInList("LogoAssets"));
			yield return StartCoroutine(new LogosDownloader(this, _logoAssets).Download());

			ExecuteGoToInitialization();
		}

		/// <summary>
		/// A list bundle holds the count as the text "LogoNumber" and the logos as "0", "1", ...
		/// </summary>
		private IEnumerator ReadBuiltInList(string name)
		{
			var www = new WWW(BundlePaths.GetStreamingPath(name));
			yield return www;

			var bundle = www.assetBundle;
			var number = (TextAsset)bundle.Load("LogoNumber", typeof(TextAsset));
			_logoAssets = new LogoAsset[int.Parse(number.text)];
			for (int i = 0; i < _logoAssets.Length; i++)
			{
				_logoAssets[i] = (LogoAsset)bundle.Load(i.ToString(CultureInfo.InvariantCulture));
			}
		}
	}
}
