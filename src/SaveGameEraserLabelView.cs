/// <summary>
/// Writes the eraser count to the bound label on every change.
/// </summary>
public class SaveGameEraserLabelView : SaveGameEraserLabelViewViewBase
{
    public override void ErasersChanged(int value)
    {
        base.ErasersChanged(value);
        Label.text = value.ToString();
    }
}
