/*
 * Counts down to the saved lock time as mm:ss, refreshing twice a second for as long as the
 * component runs.
 */
using System;
using System.Collections;
using UnityEngine;

public class SaveGameLockTimerLabelView : SaveGameLockTimerLabelViewViewBase
{
    public override void Start()
    {
        base.Start();
        StartCoroutine(UpdateTimer());
    }

    IEnumerator UpdateTimer()
    {
        while (true)
        {
            var lockTime = SaveGame.LockTime;
            var now = DateTime.Now;
            var remaining = lockTime - now;

            // Only the Minutes and Seconds parts are shown, so hours are dropped: 1h05m30s
            // remaining reads 05:30.
            Label.text = string.Format("{0:D2}:{1:D2}", remaining.Minutes, remaining.Seconds);
            
            yield return new WaitForSeconds(0.5f);
        }
    }
}
