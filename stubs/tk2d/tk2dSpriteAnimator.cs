// Stand-in for 2D Toolkit's sprite animator: playing a clip shows no frames; the clip completes
// after a short time of game time and the animator then reports it through AnimationCompleted.
using System;
using System.Collections;
using UnityEngine;

public class tk2dSpriteAnimationClip
{
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	/// <summary>Game time a clip takes to play.</summary>
	const float ClipSeconds = 0.5f;

	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;

	public void Play(string name)
	{
		StopAllCoroutines();
		StartCoroutine(PlayClip(new tk2dSpriteAnimationClip()));
	}

	public void StopAndResetFrame()
	{
		StopAllCoroutines();
	}

	IEnumerator PlayClip(tk2dSpriteAnimationClip clip)
	{
		yield return new WaitForSeconds(ClipSeconds);
		if (AnimationCompleted != null) AnimationCompleted(this, clip);
	}
}
