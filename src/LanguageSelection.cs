/*
 * Fills the UIPopupList on the same object with the known localization languages, selects the
 * current language, and writes each later pick back to Localization.language.
 */
using UnityEngine;

/// <summary>
/// Language selection list -- put this on the list together with UIPopupList.
/// </summary>

[RequireComponent(typeof(UIPopupList))]
[AddComponentMenu("NGUI/Interaction/Language Selection")]
public class LanguageSelection : MonoBehaviour
{
	UIPopupList mList;

	void Start ()
	{
		mList = GetComponent<UIPopupList>();

		// With no known languages, the popup keeps its existing items, but the change handler
		// below is still added.
		if (Localization.knownLanguages != null)
		{
			mList.items.Clear();

			for (int i = 0, imax = Localization.knownLanguages.Length; i < imax; ++i)
				mList.items.Add( Localization.knownLanguages[i] );

			mList.value = Localization.language;
		}
		EventDelegate.Add(mList.onChange, OnChange);
	}

	void OnChange ()
	{
		Localization.language = UIPopupList.current.value;
	}
}
