/*
 * On Start, asks AudioController to play the track named in Music.
 */
using UnityEngine;

public class PlayMusic : MonoBehaviour
{
	public string Music;

	void Start()
	{
		AudioController.PlayMusic(Music);
	}
}
