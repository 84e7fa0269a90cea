// Stand-in for PlayMaker, the visual state machine plug-in: PlayMakerFSM holds states of actions and
// event transitions; entering a state runs its actions' OnEnter, and Finish fires FINISHED.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace HutongGames.PlayMaker
{
	[AttributeUsage(AttributeTargets.Class)]
	public class ActionCategoryAttribute : Attribute
	{
		public ActionCategoryAttribute(string category)
		{
		}
	}

	[AttributeUsage(AttributeTargets.All)]
	public class TooltipAttribute : Attribute
	{
		public TooltipAttribute(string text)
		{
		}
	}

	/// <summary>Base of the FSM variables; an action's unset variable fields get an empty one when added to a state.</summary>
	public abstract class NamedVariable
	{
	}

	public class FsmFloat : NamedVariable
	{
		public float Value;

		public static implicit operator FsmFloat(float value)
		{
			return new FsmFloat { Value = value };
		}
	}

	public class FsmBool : NamedVariable
	{
		public bool Value;
	}

	public class FsmString : NamedVariable
	{
		public string Value;

		public static implicit operator FsmString(string value)
		{
			return new FsmString { Value = value };
		}
	}

	public class FsmVector2 : NamedVariable
	{
		public Vector2 Value;
	}

	public class FsmVector3 : NamedVariable
	{
		public Vector3 Value;

		public static implicit operator FsmVector3(Vector3 value)
		{
			return new FsmVector3 { Value = value };
		}
	}

	public class FsmGameObject : NamedVariable
	{
		public GameObject Value;

		public static implicit operator FsmGameObject(GameObject value)
		{
			return new FsmGameObject { Value = value };
		}
	}

	/// <summary>The FSM's own GameObject, unless one is given.</summary>
	public class FsmOwnerDefault
	{
		readonly UnityEngine.GameObject _specified;
		internal Fsm fsm;

		public FsmOwnerDefault()
		{
		}

		public FsmOwnerDefault(UnityEngine.GameObject gameObject)
		{
			_specified = gameObject;
		}

		public FsmGameObject GameObject
		{
			get { return new FsmGameObject { Value = _specified ?? (fsm == null ? null : fsm.GameObject) }; }
		}
	}

	public class FsmEvent
	{
		public string Name { get; private set; }

		public FsmEvent(string name)
		{
			Name = name;
		}
	}

	public class FsmStateAction
	{
		internal FsmState state;
		internal bool awake;
		internal bool finished;

		public Fsm Fsm { get; internal set; }

		/// <summary>Editor defaults; not called at run time.</summary>
		public virtual void Reset()
		{
		}

		/// <summary>Called once, the first time the action's state is entered, before OnEnter.</summary>
		public virtual void Awake()
		{
		}

		public virtual void OnEnter()
		{
		}

		/// <summary>Marks the action done; when every action of the active state is done, FINISHED fires.</summary>
		public void Finish()
		{
			finished = true;
			Fsm.CheckFinished(state);
		}
	}

	public class FsmState
	{
		internal readonly Dictionary<string, string> transitions = new Dictionary<string, string>();

		public string Name { get; private set; }
		public FsmStateAction[] Actions { get; private set; }

		internal FsmState(string name, FsmStateAction[] actions)
		{
			Name = name;
			Actions = actions;
		}
	}

	public class Fsm
	{
		readonly List<FsmState> _states = new List<FsmState>();
		bool _entering;

		public GameObject GameObject { get; private set; }
		public FsmState ActiveState { get; private set; }

		internal Fsm(GameObject owner)
		{
			GameObject = owner;
		}

		public GameObject GetOwnerDefaultTarget(FsmOwnerDefault ownerDefault)
		{
			return ownerDefault.GameObject.Value;
		}

		internal void AddState(string name, FsmStateAction[] actions)
		{
			var state = new FsmState(name, actions);
			foreach (var action in actions)
			{
				action.Fsm = this;
				action.state = state;
				Bind(action);
			}
			_states.Add(state);
		}

		/// <summary>Gives unset variable fields an empty variable, and owner defaults their FSM.</summary>
		void Bind(FsmStateAction action)
		{
			for (var type = action.GetType(); type != typeof(FsmStateAction); type = type.BaseType)
				foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (field.FieldType == typeof(FsmOwnerDefault))
					{
						var owner = (FsmOwnerDefault)field.GetValue(action);
						if (owner == null) field.SetValue(action, owner = new FsmOwnerDefault());
						owner.fsm = this;
					}
					else if (typeof(NamedVariable).IsAssignableFrom(field.FieldType) && field.GetValue(action) == null)
						field.SetValue(action, Activator.CreateInstance(field.FieldType));
				}
		}

		internal void AddTransition(string fromState, string eventName, string toState)
		{
			Find(fromState).transitions[eventName] = toState;
			Find(toState);
		}

		FsmState Find(string name)
		{
			var state = _states.FirstOrDefault(s => s.Name == name);
			if (state == null) throw new ArgumentException("No FSM state named " + name);
			return state;
		}

		internal void Start()
		{
			if (ActiveState == null && _states.Count > 0) Enter(_states[0]);
		}

		public void Event(FsmEvent fsmEvent)
		{
			Event(fsmEvent.Name);
		}

		internal void Event(string eventName)
		{
			Start();
			string target;
			if (ActiveState != null && ActiveState.transitions.TryGetValue(eventName, out target)) Enter(Find(target));
		}

		void Enter(FsmState state)
		{
			ActiveState = state;
			foreach (var action in state.Actions) action.finished = false;
			_entering = true;
			try
			{
				foreach (var action in state.Actions)
				{
					if (!action.awake)
					{
						action.awake = true;
						action.Awake();
					}
					action.OnEnter();
					if (ActiveState != state) return;
				}
			}
			finally
			{
				_entering = false;
			}
			CheckFinished(state);
		}

		internal void CheckFinished(FsmState state)
		{
			if (_entering || ActiveState != state || state.Actions.Any(a => !a.finished)) return;
			Event("FINISHED");
		}
	}
}

/// <summary>A state machine on a GameObject: the first added state is entered on Start.</summary>
public class PlayMakerFSM : MonoBehaviour
{
	HutongGames.PlayMaker.Fsm _fsm;

	public HutongGames.PlayMaker.Fsm Fsm
	{
		get { return _fsm ?? (_fsm = new HutongGames.PlayMaker.Fsm(gameObject)); }
	}

	public string ActiveStateName
	{
		get { return Fsm.ActiveState == null ? null : Fsm.ActiveState.Name; }
	}

	public void AddState(string name, params HutongGames.PlayMaker.FsmStateAction[] actions)
	{
		Fsm.AddState(name, actions);
	}

	public void AddTransition(string fromState, string eventName, string toState)
	{
		Fsm.AddTransition(fromState, eventName, toState);
	}

	void Start()
	{
		Fsm.Start();
	}

	public void SendEvent(string eventName)
	{
		Fsm.Event(eventName);
	}
}

namespace HutongGames.PlayMaker.Actions
{
	/// <summary>
	/// Host-side action, for the scene builders: sends a Unity message to a GameObject's behaviours,
	/// as scenes wire a method to run when a state is entered.
	/// </summary>
	public class SendMessage : FsmStateAction
	{
		public FsmOwnerDefault GameObject;
		public FsmString MethodName;

		public override void OnEnter()
		{
			Fsm.GetOwnerDefaultTarget(GameObject).SendMessage(MethodName.Value);
			Finish();
		}
	}
}
