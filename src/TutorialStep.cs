/// <summary>
/// Three tutorial steps whose values are 0, 1 and 2 in order.
/// </summary>
public enum TutorialStep
{
	First,
	Lives,
	Bombs
}
