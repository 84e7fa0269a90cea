/*
 * Exposes the saved lives count as text for debug editing; the setter parses with int.Parse, which
 * throws on non-numeric input.
 */
using UnityEngine;

public class SaveGameDebugView : SaveGameDebugViewViewBase
{
    public string DebugLives
    {
        get
        {
            return SaveGame.Lives.ToString();
        }
        set
        {
            var int32 = int.Parse(value);
            SaveGame.Lives = int32;
        }
    }
}
