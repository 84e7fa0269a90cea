/*
 * Shows the 1-based level number half a second after each change; rapid changes each start their
 * own delay, and each delay writes its own value.
 */
using System.Collections;
using UnityEngine;

public class SaveGameLevelNumberLabelView : SaveGameLevelNumberLabelViewViewBase
{
    public override void LevelChanged(int value)
    {
        base.LevelChanged(value);
        StartCoroutine(WaitForChange(value));
    }

    private IEnumerator WaitForChange(int value)
    {
        yield return new WaitForSeconds(0.5f);
        Label.text = (value + 1).ToString();
    }
}
