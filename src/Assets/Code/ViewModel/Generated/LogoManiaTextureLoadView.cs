/*
 * Loads the textures of the current logo from an asset bundle each time play starts. It puts the
 * main texture on screen, plus the four option textures ordered by LogoManiaGame.LogoOrder, then
 * raises ReadyToContinue, which the congratulation view polls. At Congratulations it shows the
 * full image. The current and previous LoadedLogoTextures are both kept, so a logo's textures are
 * destroyed only one level after it was shown. Challenge mode reads a streaming bundle. The main
 * game reads a local streaming bundle, or an online one from level 99 on.
 */
namespace Assets.Code.ViewModel.Generated
{
    using Assets.LogoMania.Components.Scripts;
    using Assets.LogoMania.Components.Scripts.Bundles;
    using Assets.LogoMania.Components.Scripts.Logos;
    using UnityEngine;
    using System.Collections;

    public class LogoManiaTextureLoadView : LogoManiaTextureLoadViewViewBase
    {
        public UITexture MainTexture;
        public UITexture FullTexture;
        public UITexture[] OptionTextures;
        
        public bool ReadyToContinue;

        /// <summary>
        /// Set on UnlockGame, so the next Playing status skips reloading the logo that is already
        /// on screen.
        /// </summary>
        private bool _returningFromRoulette = false;
        private LoadedLogoTextures _currentLogo;
        private LoadedLogoTextures _previousLogo;

        public override void Awake()
        {
            base.Awake();
            FindObjectOfType<AssetBundleDownloader>();
        }

        public override void StatusChanged(LogoManiaGameState value)
        {
            base.StatusChanged(value);


            if (value == LogoManiaGameState.Playing)
            {
                if (_returningFromRoulette)
                {
                    _returningFromRoulette = false;
                    return;
                }

                LevelReady();
            }

            if (value == LogoManiaGameState.UnlockGame)
            {
                _returningFromRoulette = true;
            }

            if (value == LogoManiaGameState.Congratulations)
            {
                // Cleared here and set again at the end of LoadResources for the next logo, so the
                // congratulation panel stays until new textures are in place.
                ReadyToContinue = false;
                // Frees the logo from the level before this one; the current logo moves into that
                // slot and stays visible under the full image.
                if (_previousLogo != null)
                {
                    _previousLogo.DestroyTextures();
                }
                _previousLogo = _currentLogo;
                _currentLogo.ShowFullTexture(FullTexture);
                return;
            }
        }

        public void LevelReady()
        {
            var logo = LogoManiaGame.ActualLogo;
           

            StartCoroutine(LoadResources(logo));
        }

        private IEnumerator LoadResources(ILogoAsset logo)
        {
            // The mode flag decides whether ShowFullTexture later uses the "com" image (main game)
            // or option 0 (challenge).
            _currentLogo = new LoadedLogoTextures(GameModeFinder.IsMainGame);

            yield return StartCoroutine(LoadResource(logo));

            MainTexture.mainTexture = _currentLogo.MainTexture;
            // Widget i gets option LogoOrder[i], the same mapping LogoManiaOptionView uses for its
            // OptionNumber, so each button shows the option it reports. For example, LogoOrder[0]
            // = 2 puts option texture 2 on the first widget.
            for (int i = 0; i < OptionTextures.Length; i++)
            {
                var order = LogoManiaGame.LogoOrder[i];
                OptionTextures[i].mainTexture = _currentLogo.Options[order];
            }
            // Also reached after a download error, because the error path ends the inner coroutine
            // without throwing; the textures then stay null.
            ReadyToContinue = true;
        }

        void SendToDownload(string buttonName)
        {
            // Compares the pressed button's localized label, so it depends on the dialog showing
            // exactly the "shop_go" text.
            if (buttonName == Localization.Get("shop_go"))
            {
                Destroy(GameObject.Find("BundleLoader"));
                Application.LoadLevel("LogoManiaBundles");
            }
            else
            {
                ExecuteQuitGame();
            }
        }

        private IEnumerator LoadResource(ILogoAsset logoAsset)
        {
            if (GameModeFinder.IsChallenge)
            {
                yield return StartCoroutine(LoadChallenge01Resource(logoAsset));
            }
            else
            {
                yield return StartCoroutine(LoadMainGameResource(logoAsset));
            }

            // Runs after either loader has finished, including after an error.
            Resources.UnloadUnusedAssets();
        }

        private IEnumerator LoadChallenge01Resource(ILogoAsset logoAsset)
        {
            // Substring(13, 2) needs the folder string to be at least 15 characters long, or it
            // throws.
            var assetName = string.Format("Challenge01{0}", logoAsset.GetCarpeta().Substring(13,2));
            var url = BundlePaths.GetStreamingPath(assetName);
            
            DebugTools.Log("Intentando cargar {0}", url);
            // The version argument lets a cached bundle of the same version be reused instead of
            // fetched again.
            using (WWW www = WWW.LoadFromCacheOrDownload(url, logoAsset.GetVersion()))
            {
                yield return www;
                // On an error the logo keeps empty textures and the loading ends, so the game goes on.
                if (www.error != null)
                {
                    Debug.Log("Error downloading logo");
                    yield break;
                }

                _currentLogo.Bundle = www.assetBundle;
                _currentLogo.MainTexture = LoadAssetIntoImage(www, "sin");
                _currentLogo.Options[0] = LoadAssetIntoImage(www, "1");
                _currentLogo.Options[1] = LoadAssetIntoImage(www, "2");
                _currentLogo.Options[2] = LoadAssetIntoImage(www, "3");
                _currentLogo.Options[3] = LoadAssetIntoImage(www, "4");
            }
        }

        private IEnumerator LoadMainGameResource(ILogoAsset logoAsset)
        {
            var save = GameManager.Container.Resolve<SaveGameViewModel>("SaveGame");
            string url;
            // From level 99 the bundle comes from the online path. If that version is not cached,
            // the user is asked to go download it, but the dialog does not stop the load below.
            if (save.Level >= 99)
            {
                url = BundlePaths.GetOnlinePath(logoAsset.GetCarpeta().Substring(0, 5));
                if (!Caching.IsVersionCached(url, logoAsset.GetVersion()))
                {
                    var options = new[] { Localization.Get("shop_go"), Localization.Get("menu_resetgame_cancelbutton") };
                    NativeDialogs.Instance.ShowMessageBox(Localization.Get("menu_resetgame_areyousure"), Localization.Get("bundle_download_logos"), options, false, there => SendToDownload(there));
                }
            }
            else
            {

                // Local path: streaming assets, then the platform folder, then the platform name
                // plus the first five characters of the folder string, plus ".unity3d".
                url = Application.streamingAssetsPath + "/" + BundlePlatform.Platform + "/" +
                          BundlePlatform.Platform + logoAsset.GetCarpeta().Substring(0, 5) + ".unity3d";
                DebugTools.Log("Intentando cargar: {0}", url);
            }

            using (WWW www = WWW.LoadFromCacheOrDownload(url, logoAsset.GetVersion()))
            {
                yield return www;
                
                if (www.error != null)
                {
                    Debug.Log("Error downloading logo");
                    yield break;
                }

                _currentLogo.Bundle = www.assetBundle;
                _currentLogo.MainTexture = LoadAssetIntoImage(www, "sin");
                // Only the main game loads the "com" full image; challenge logos leave FullTexture
                // null.
                _currentLogo.FullTexture = LoadAssetIntoImage(www, "com");
                _currentLogo.Options[0] = LoadAssetIntoImage(www, "1");
                _currentLogo.Options[1] = LoadAssetIntoImage(www, "2");
                _currentLogo.Options[2] = LoadAssetIntoImage(www, "3");
                _currentLogo.Options[3] = LoadAssetIntoImage(www, "4");
            }
         }

        /// <summary>
        /// Bundle entries are raw image bytes stored as TextAssets. LoadImage decodes them and
        /// resizes the 256x256 placeholder texture to the image's real size.
        /// </summary>
        private Texture2D LoadAssetIntoImage(WWW www, string resourceName)
        {
            var image = (TextAsset)www.assetBundle.Load(resourceName);
            var texture = new Texture2D(256, 256);
            texture.LoadImage(image.bytes);
            texture.anisoLevel = 1;
            texture.filterMode = FilterMode.Bilinear;
            return texture;
        }

        /// <summary>
        /// Unloads both kept bundles, together with their loaded assets, when the view is disabled.
        /// </summary>
        void OnDisable()
        {
            if (_currentLogo != null && _currentLogo.Bundle != null)
            {
                _currentLogo.Bundle.Unload(true);
            }

            if (_previousLogo != null && _previousLogo.Bundle != null)
            {
                _previousLogo.Bundle.Unload(true);
            }
        }
    }
}
