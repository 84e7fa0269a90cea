/// <summary>
/// The screen side a panel enters from and leaves to.
/// </summary>
public enum PanelPositions
{
	BOTTOM,
	LEFT,
	RIGHT,
	TOP
}
