/*
 * Sends the configured event name to a PlayMaker state machine when Execute is called.
 */
using UnityEngine;

namespace Assets.LogoMania.Components.Scripts
{
    public class SendFSMEvent : MonoBehaviour
    {
        public PlayMakerFSM FSM;
        public string EventName;

        public void Execute()
        {
            FSM.SendEvent(EventName);
        }
    }
}
