/*
 * Defines an abstract GoKit tween action and a position tween built on it. The base builds one
 * GoTweenConfig in Awake with delay, ease and begin/complete callbacks, and each OnEnter starts
 * Go.to on the owner's transform with that config. Subclasses clear and set their tween property
 * before calling base.OnEnter. On completion FinishEvent is sent, or the action finishes if no
 * event is set.
 */
using UnityEngine;
using HutongGames.PlayMaker;

namespace HutongGames.PlayMaker.Actions
{
    /// <summary>
    /// Base class for all GoKit based actions.
    /// </summary>
    [ActionCategory("GoKit")]
    [Tooltip("Base")]
    public abstract class GoKitBase : FsmStateAction
    {
        public FsmOwnerDefault TweenGameObject;
        public FsmFloat Time;
        public FsmFloat Delay;
		public GoEaseType EaseCurve;
		public FsmEvent StartEvent;
		public FsmEvent FinishEvent;
		
		protected GoTweenConfig tweenConfig;
		protected GoTween tween;

        public override void Awake()
        {
            // Delay is read once here, so later changes to the Delay variable do not affect this
            // action.
            tweenConfig = new GoTweenConfig().setDelay(Delay.Value);
			tweenConfig.setEaseType(EaseCurve);
			tweenConfig.onBegin(OnBegin);
			tweenConfig.onComplete(OnComplete);
        }

		public override void OnEnter()
		{
			Transform transform = TweenGameObject.GameObject.Value.transform;
			float time = Time.Value;
			tween = Go.to(transform, time, tweenConfig);
		}

		/// <summary>
		/// called when the tween begins
		/// </summary>
		private void OnBegin(AbstractGoTween t)
		{
			if (StartEvent != null)
			{
				Fsm.Event(StartEvent);
			}
		}

		/// <summary>
		/// called when the tween completes
		/// </summary>
		private void OnComplete(AbstractGoTween t)
		{
			if (FinishEvent != null)
			{
				Fsm.Event(FinishEvent);
			}
			else
			{
				Finish();
			}
		}
	}
    
    /// <summary>
    /// Position To
    /// </summary>
    [ActionCategory("GoKit")]
    [Tooltip("Scale To")]
    public class GoKitPositionTo : GoKitBase
    {
        public FsmVector3 Position;
		public Space Space;

        public override void OnEnter()
        {
			tweenConfig.clearProperties();
			// Self tweens localPosition relative to the parent; any other value tweens the world
			// position.
			if (Space == UnityEngine.Space.Self)
			{
            	tweenConfig.localPosition(Position.Value, false);
			}
			else
			{
            	tweenConfig.position(Position.Value, false);
			}
            base.OnEnter();
        }
    }
}
