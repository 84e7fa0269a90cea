/*
 * PlayMaker action that takes the next pooled instance of the FX prefab from CFX_SpawnSystem,
 * moves it to the Parent object's position without parenting it, and finishes at once.
 */
using HutongGames.PlayMaker;
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
    [ActionCategory("Cartoon FX")]
    [Tooltip("Play an effect")]
    public class CFXPlay : FsmStateAction
    {
		public FsmGameObject FX;
		public FsmGameObject Parent;
		
        public override void Reset()
        {
            FX = null;
			Parent = null;
        }

        public override void OnEnter()
        {
			GameObject prefabObject = CFX_SpawnSystem.GetNextObject(FX.Value, true);
			prefabObject.transform.position = Parent.Value.transform.position;
            Finish();
        }
    }
}
