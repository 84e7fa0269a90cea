/*
 * Every property can be read and written except UserId, which is read-only; the counts, lives and
 * erasers are plain ints with no range kept here, and LockTime has the same type as IDateTime.Now.
 */
namespace Assets.LogoMania.Components.Scripts.Save
{
	/// <summary>
	/// The player's saved progress and settings.
	/// </summary>
	public interface ISave
	{
		int Level { get; set; }
		int Lives { get; set; }
		int Erasers { get; set; }
		System.DateTime LockTime { get; set; }
		bool DisabledOption1 { get; set; }
		bool DisabledOption2 { get; set; }
		bool DisabledOption3 { get; set; }
		bool FinishedTutorial { get; set; }
		bool ShouldLevelUp { get; set; }
		int GameKOs { get; set; }
		int Challenge01KOs { get; set; }
		bool SoundEnabled { get; set; }
		string UserId { get; }
	}
}
