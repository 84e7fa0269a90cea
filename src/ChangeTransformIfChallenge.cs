/*
 * In challenge mode, Start replaces the local position, scale and rotation with the values set in
 * the Inspector.
 */
using UnityEngine;
using Assets.LogoMania.Components.Scripts;

public class ChangeTransformIfChallenge : MonoBehaviour
{
	public Vector3 ChallengePosition;
	public Vector3 ChallengeScale;
	public Vector3 ChallengeRotation;

	public void Start()
	{
		if (GameModeFinder.IsChallenge)
		{
			var transform = GetComponent<Transform>();
			transform.localPosition = ChallengePosition;
			transform.localScale = ChallengeScale;
			// ChallengeRotation holds Euler angles in degrees.
			transform.localRotation = Quaternion.Euler(ChallengeRotation);
		}
	}
}
