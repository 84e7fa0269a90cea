/*
 * Ties notifications to app focus and lock time. ClearNotifications runs on Awake and when the app
 * resumes. On pause, LockTimeNotification is called with the saved lock time, followed by
 * TimedNotifications. Every lock time change also calls LockTimeNotification.
 */
using System;

public class SaveGameNotificationsView : SaveGameNotificationsViewViewBase
{
    public override void Awake()
    {
        base.Awake();
        ClearNotifications();
    }

    void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            LockTimeNotification(SaveGame.LockTime);
            TimedNotifications();
        }
        else
        {
            ClearNotifications();
        }
    }


    public override void Bind()
    {
        base.Bind();
    }

    void ClearNotifications()
    {
    }

    public override void LockTimeChanged(DateTime lockTime)
    {
        base.LockTimeChanged(lockTime);
        LockTimeNotification(lockTime);
    }

    void LockTimeNotification(DateTime lockTime)
    {
    }

    void TimedNotifications()
    {
    }
}
