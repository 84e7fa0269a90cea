/*
 * Scales every direct child of a parent to one target scale, staggering their starts. Awake
 * snapshots the children and gives each one a config whose delay grows by DelayBetweenTweens;
 * OnEnter then starts one Go.to per child with the current Scale and Time. Only the first config
 * raises StartEvent and only the last raises FinishEvent. GoKitScaleTo is the single-object
 * variant built on GoKitBase.
 */
using UnityEngine;
using HutongGames.PlayMaker;

namespace HutongGames.PlayMaker.Actions
{
    /// <summary>
    /// Scales each child of a parent in sequence.
    /// </summary>
    [ActionCategory("GoKit")]
    [Tooltip("Base")]
    public class GoKitScaleSequenceTo : FsmStateAction
    {
        public FsmOwnerDefault TweenGameObjectParent;
        public FsmVector3 Scale;
        public FsmFloat Time;
        public FsmFloat InitialDelay;
        public FsmFloat DelayBetweenTweens;
		public GoEaseType EaseCurve;
		public FsmEvent StartEvent;
		public FsmEvent FinishEvent;
        
        private Transform[] _transforms;
		private GoTweenConfig[] _tweenConfigs;

        public override void Awake()
        {
            GameObject aGameObject = TweenGameObjectParent.GameObject.Value;
			Transform transform = aGameObject.transform;
			// Children are captured once in Awake, so children added or removed later are not
			// tweened.
			_transforms = new Transform[transform.childCount];
			for (int i=0; i<_transforms.Length; i++)
			{
				_transforms[i] = transform.GetChild(i);
			}
			
			_tweenConfigs = new GoTweenConfig[_transforms.Length];
			float initialDelay = InitialDelay.Value;
			
			GoTweenConfig finalTween = new GoTweenConfig();
			
			for (int i=0; i<_transforms.Length; i++)
			{
				_tweenConfigs[i] = new GoTweenConfig().setDelay(initialDelay);
				_tweenConfigs[i].setEaseType(EaseCurve);
				// Example: InitialDelay 0.5 and DelayBetweenTweens 0.2 give delays of 0.5, 0.7 and
				// 0.9 for three children.
				initialDelay += DelayBetweenTweens.Value;
				finalTween = _tweenConfigs[i];
			}
			
			// Set up start and finish events
			_tweenConfigs[0].onBegin(OnBegin);
			finalTween.onComplete(OnComplete);
        }

		/// <summary>
		/// called when the first tween begins
		/// </summary>
		private void OnBegin(AbstractGoTween t)
		{
			if (StartEvent != null)
			{
				Fsm.Event(StartEvent);
			}
			else if (FinishEvent == null)
			{
				Finish();
			}
		}

		/// <summary>
		/// called when the last tween completes
		/// </summary>
		private void OnComplete(AbstractGoTween t)
		{
			if (FinishEvent != null)
			{
				Fsm.Event(FinishEvent);
			}
		}

		public override void OnEnter()
		{
			float time = Time.Value;
			for (int i=0; i<_transforms.Length; i++)
			{
				GoTweenConfig aConfig = _tweenConfigs[i];
            	aConfig.clearProperties().scale(Scale.Value, false);
				Go.to(_transforms[i], time, aConfig);
			}
		}
	}
	
    /// <summary>
    /// Scale To
    /// </summary>
    [ActionCategory("GoKit")]
    [Tooltip("Scale To")]
    public class GoKitScaleTo : GoKitBase
    {
        public FsmVector3 Scale;

        public override void OnEnter()
        {
            tweenConfig.clearProperties().scale(Scale.Value, false);
            base.OnEnter();
        }
    }
}
