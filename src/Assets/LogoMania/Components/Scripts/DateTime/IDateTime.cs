namespace DateTimeUtility
{
	/// <summary>
	/// The clock the game reads lock times against.
	/// </summary>
	public interface IDateTime
	{
		System.DateTime Now { get; }
	}
}
