using System;
using UnityEngine;

/// <summary>
/// What the tutorial's first step changes when it ends.
/// </summary>
[Serializable]
public class TutorialMainViewFirstStepOptions
{
	public GameObject MissingMarker;
	public PlayMakerFSM NextFSM;
	public UITexture LogoTex;
	public Texture ConTex;
	public GameObject Particles;
	public Transform Logo;
}
