using System;
using Assets.LogoMania.Components.Scripts;
using UnityEngine;

/// <summary>
/// Serialized by Unity so the mode and scene list can be set in the inspector.
/// </summary>
[Serializable]
public sealed class LogoManiaGameSettings 
{
	public GameMode Mode;
	public String[] _Scenes;

}
