/*
 * Holds the textures decoded for one logo, plus the asset bundle they came from, so a view can
 * show the finished image and later free all of it. The mode flag fixed at construction picks
 * which texture ShowFullTexture puts on the widget.
 */
using UnityEngine;

namespace Assets.Code.ViewModel.Generated {
    public class LoadedLogoTextures
    {
        private bool _isLogoMania;
        public AssetBundle Bundle;
        public Texture2D FullTexture;
        public Texture2D MainTexture;
        public Texture2D[] Options;

        public LoadedLogoTextures(bool isLogoMania)
        {
            // Four slots, filled by index from the bundle entries "1" to "4"; a slot stays null if
            // its load never ran.
            Options = new Texture2D[4];
            _isLogoMania = isLogoMania;
        }

        public void ShowFullTexture(UITexture uiTex)
        {
            if (_isLogoMania)
            {
                uiTex.mainTexture = FullTexture;
            }
            else
            {
                // Without a full image, answer option 0 is shown instead and the widget is set 964
                // units wide.
                uiTex.mainTexture = Options[0];
                uiTex.width = 964;
            }
        }

        public void DestroyTextures()
        {
            // Destroys the textures, then unloads the bundle, if one loaded, together with its
            // loaded assets.
            Object.Destroy(FullTexture);
            Object.Destroy(MainTexture);
            for (int i = 0; i < Options.Length; i++)
            {
                Object.Destroy(Options[i]);
            }
            if (Bundle != null)
                Bundle.Unload(true);
            Resources.UnloadUnusedAssets();
        }
    }
}
