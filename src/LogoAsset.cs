/*
 * ScriptableObject holding one logo's data and exposing its fields through ILogoAsset.
 */
using Assets.LogoMania.Components.Scripts.Logos;
using UnityEngine;

[System.Serializable]
public class LogoAsset : ScriptableObject, ILogoAsset
{
	public string Nombre;
	/// <summary>
	/// LogosDownloader builds the bundle path from its first five characters.
	/// </summary>
	public string Carpeta;
	public Vector2 MissingMarker;
	/// <summary>
	/// Checked against Unity's cache to skip bundles already downloaded.
	/// </summary>
	public int Version;
	public bool ChallengeType;

	public string GetNombre()
	{
		return Nombre;
	}

	public string GetCarpeta()
	{
		return Carpeta;
	}

	public Vector2 GetMissingMarker()
	{
		return MissingMarker;
	}

	public int GetVersion()
	{
		return Version;
	}

	public bool isChallengeType
	{
		get { return ChallengeType; }
	}
}
