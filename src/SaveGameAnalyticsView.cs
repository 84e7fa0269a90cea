/*
 * Records the last seen erasers and lives values from the save-game bindings. For each value, the
 * first change notification is ignored, the second seeds the stored value, and later ones
 * overwrite it. Level changes are passed to the base only.
 */
using UnityEngine;

public class SaveGameAnalyticsView : SaveGameAnalyticsViewViewBase
{
    private bool _initializedErasers;
    private bool _initializedLives;

    /// <summary>
    /// -1 marks that no value has been recorded yet.
    /// </summary>
    private int previousErasers = -1;
    private int previousLives = -1;

    public override void ErasersChanged(int value)
    {
        base.ErasersChanged(value);

        if (!_initializedErasers)
        {
            _initializedErasers = true;
            return;
        }

        if (previousErasers == -1)
        {
            previousErasers = value;
            return;
        }

        previousErasers = value;
    }

    public override void LivesChanged(int value)
    {
        base.LivesChanged(value);
        if (!_initializedLives)
        {
            _initializedLives = true;
            return;
        }
        
        if (previousLives == -1)
        {
            previousLives = value;
            return;
        }

        previousLives = value;
    }

    public override void LevelChanged(int value)
    {
        base.LevelChanged(value);
    }
}
