using UnityEngine;
using UniExtensions;
using System;
//DO NOT CHANGE LINES ABOVE THIS LINE

/// <summary>
/// Provides settings for the LogoManiaTutorial level
/// </summary>
[System.Serializable]
public sealed class LogoManiaTutorialSettings 
{
	/// <summary>
	/// The scenes to load at the required time
	/// </summary>
	/// <rules>
	/// This array must not contain and empty strings or duplicates scenes.
	/// you should not use the same scene across different levels when combining
	/// two levels together like the main menu and gallery
	/// </rules>
    public string[] _Scenes;
}
