using UnityEngine;

namespace Assets.LogoMania.Components.Scripts.Logos
{
	/// <summary>
	/// One logo of a list: its name, bundle folder, marker of the missing part and bundle version.
	/// </summary>
	public interface ILogoAsset
	{
		string GetNombre();
		string GetCarpeta();
		Vector2 GetMissingMarker();
		int GetVersion();
		bool isChallengeType { get; }
	}
}
