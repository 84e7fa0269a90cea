/*
 * PlayMaker action that reports the named checkpoint to the TestFlight plugin and finishes
 * immediately.
 */
using HutongGames.PlayMaker;
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory("TestFlight")]
    [Tooltip("Pass a TestFlight checkpoint")]
    public class PassCheckpoint : FsmStateAction
    {
		public FsmString CheckPointName;
		
        public override void OnEnter()
        {
			TestFlightPlugin.PassCheckpoint(CheckPointName.Value);
            Finish();
        }
    }
}
