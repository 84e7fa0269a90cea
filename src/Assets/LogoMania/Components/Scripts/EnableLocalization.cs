/*
 * On Awake, sets the UI language to the system language name, or to English when
 * Localization.knownLanguages has no exact match.
 */
using UnityEngine;

namespace Assets.LogoMania.Components.Scripts
{
	public class EnableLocalization : MonoBehaviour
	{
		public string EditorLocalization;

		public void Awake ()
		{
			SetLocale(Application.systemLanguage.ToString());
		}

		private static void SetLocale (string locale)
		{
			DebugTools.Log("Locale: {0}", locale);
			
			if (!LocaleExists(locale))
			{
				Localization.language = "English";
			}
			else
			{
				Localization.language = locale;
			}
		}

		private static bool LocaleExists (string locale)
		{
			var knownLanguages = Localization.knownLanguages;
			
			foreach (var knownLanguage in knownLanguages)
			{
				// Exact, case-sensitive comparison, so the system name "Spanish" matches only a
				// known language spelled "Spanish".
				if (knownLanguage == locale)
				{
					return true;
				}
			}
			
			return false;
		}
	}
}
