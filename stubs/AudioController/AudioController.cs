// Stand-in for the AudioController plug-in: sounds and music print instead of playing, and the global
// volume the game sets is kept.
using System;

public static class AudioController
{
	static float _globalVolume = 1f;

	public static void Play(string audioId)
	{
		Console.WriteLine("[audio] play " + audioId + (_globalVolume > 0 ? "" : " (muted)"));
	}

	public static void PlayMusic(string audioId)
	{
		Console.WriteLine("[audio] music " + audioId + (_globalVolume > 0 ? "" : " (muted)"));
	}

	public static void SetGlobalVolume(float volume)
	{
		_globalVolume = volume;
		Console.WriteLine(volume > 0 ? "[audio] sound on" : "[audio] sound off");
	}
}
