/// <summary>
/// State of a LogoMania round. Start is the value before the game begins; no view acts on it.
/// </summary>
public enum LogoManiaGameState
{
	Start,
	Playing,
	Congratulations,
	Locked,
	UnlockGame,
	LevelUp,
	FinishedGame,
	LostChallenge,
	FinishedChallenge
}
