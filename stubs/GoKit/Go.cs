// Stand-in for GoKit, the tween library: Go.to with a GoTweenConfig moves, scales or rotates a
// transform over game time (driven each frame by a hidden behaviour), then calls onBegin/onComplete.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Only five ease types exist here, while GoKit's own enum offers many more.
/// </summary>
public enum GoEaseType
{
	Linear,
	BackIn,
	BackOut,
	ElasticOut,
	ExpoOut
}

public static class Go
{
	static readonly List<GoTween> _tweens = new List<GoTween>();
	static GoDriver _driver;

	public static GoTween to(object target, float duration, GoTweenConfig config)
	{
		if (_driver == null)
		{
			var go = new GameObject("GoKit");
			_driver = go.AddComponent<GoDriver>();
			UnityEngine.Object.DontDestroyOnLoad(go);
		}
		var tween = new GoTween(target, duration, config);
		_tweens.Add(tween);
		return tween;
	}

	internal static void Advance(float deltaTime)
	{
		foreach (var tween in _tweens.ToArray())
		{
			// Only Component targets are driven here: any other target, or a destroyed one, is
			// dropped on the next frame, whereas GoKit tweens named properties on any object by
			// reflection.
			var target = tween.target as Component;
			if (target == null || !tween.Advance(deltaTime)) _tweens.Remove(tween);
		}
	}

	/// <summary>Advances every running tween each frame.</summary>
	class GoDriver : MonoBehaviour
	{
		void Update()
		{
			Advance(Time.deltaTime);
		}
	}
}

public static class GoTransformExtensions
{
	public static GoTween scaleTo(this Transform transform, float duration, Vector3 endValue, bool isRelative)
	{
		return Go.to(transform, duration, new GoTweenConfig().scale(endValue, isRelative));
	}
}

/// <summary>
/// Only the four transform kinds below can be tweened, unlike GoKit's config, which also tweens
/// other properties by name, such as floats, vectors and colours.
/// </summary>
public class GoTweenConfig
{
	internal enum Kind
	{
		LocalPosition,
		Position,
		Scale,
		Rotation
	}

	internal class Property
	{
		public Kind kind;
		public Vector3 value;
		public bool isRelative;
	}

	internal readonly List<Property> properties = new List<Property>();
	internal float delay;
	internal GoEaseType easeType;
	internal Action<AbstractGoTween> begin;
	internal Action<AbstractGoTween> complete;

	/// <summary>A property set again replaces the earlier setting of the same kind.</summary>
	GoTweenConfig Set(Kind kind, Vector3 value, bool isRelative)
	{
		properties.RemoveAll(p => p.kind == kind);
		properties.Add(new Property { kind = kind, value = value, isRelative = isRelative });
		return this;
	}

	public GoTweenConfig localPosition(Vector3 endValue, bool isRelative = false)
	{
		return Set(Kind.LocalPosition, endValue, isRelative);
	}

	public GoTweenConfig position(Vector3 endValue, bool isRelative = false)
	{
		return Set(Kind.Position, endValue, isRelative);
	}

	/// <summary>Tweens localScale.</summary>
	public GoTweenConfig scale(Vector3 endValue, bool isRelative = false)
	{
		return Set(Kind.Scale, endValue, isRelative);
	}

	/// <summary>Tweens the Euler angles of localRotation.</summary>
	public GoTweenConfig rotation(Vector3 endValue, bool isRelative = false)
	{
		return Set(Kind.Rotation, endValue, isRelative);
	}

	public GoTweenConfig clearProperties()
	{
		properties.Clear();
		return this;
	}

	public GoTweenConfig setEaseType(GoEaseType easeType)
	{
		this.easeType = easeType;
		return this;
	}

	public GoTweenConfig setDelay(float seconds)
	{
		delay = seconds;
		return this;
	}

	public GoTweenConfig onBegin(Action<AbstractGoTween> onBegin)
	{
		begin = onBegin;
		return this;
	}

	public GoTweenConfig onComplete(Action<AbstractGoTween> onComplete)
	{
		complete = onComplete;
		return this;
	}
}

public abstract class AbstractGoTween
{
	public GoEaseType easeType;
}

public class GoTween : AbstractGoTween
{
	readonly float _duration;
	readonly float _delay;
	readonly GoTweenConfig.Property[] _properties;
	readonly Vector3[] _from;
	readonly Vector3[] _to;
	readonly Action<AbstractGoTween> _begin;
	readonly Action<AbstractGoTween> _complete;
	float _elapsed;
	bool _begun;

	public object target { get; private set; }

	internal GoTween(object target, float duration, GoTweenConfig config)
	{
		this.target = target;
		_duration = duration;
		_delay = config.delay;
		_properties = config.properties.ToArray();
		_from = new Vector3[_properties.Length];
		_to = new Vector3[_properties.Length];
		easeType = config.easeType;
		_begin = config.begin;
		_complete = config.complete;
	}

	/// <summary>Moves the tween on; false once it has ended.</summary>
	internal bool Advance(float deltaTime)
	{
		_elapsed += deltaTime;
		if (_elapsed < _delay) return true;
		var transform = (Transform)target;
		if (!_begun)
		{
			_begun = true;
			for (int i = 0; i < _properties.Length; i++)
			{
				_from[i] = Read(transform, _properties[i].kind);
				_to[i] = _properties[i].isRelative ? _from[i] + _properties[i].value : _properties[i].value;
			}
			if (_begin != null) _begin(this);
		}
		float t = _duration <= 0 ? 1 : Math.Min(1f, (_elapsed - _delay) / _duration);
		float eased = t >= 1 ? 1 : Ease(easeType, t);
		for (int i = 0; i < _properties.Length; i++)
			Write(transform, _properties[i].kind, t >= 1 ? _to[i] : _from[i] + (_to[i] - _from[i]) * eased);
		if (t < 1) return true;
		if (_complete != null) _complete(this);
		return false;
	}

	static Vector3 Read(Transform transform, GoTweenConfig.Kind kind)
	{
		switch (kind)
		{
			case GoTweenConfig.Kind.LocalPosition: return transform.localPosition;
			case GoTweenConfig.Kind.Position: return transform.position;
			case GoTweenConfig.Kind.Scale: return transform.localScale;
			default: return transform.localRotation.eulerAngles;
		}
	}

	static void Write(Transform transform, GoTweenConfig.Kind kind, Vector3 value)
	{
		switch (kind)
		{
			case GoTweenConfig.Kind.LocalPosition: transform.localPosition = value; break;
			case GoTweenConfig.Kind.Position: transform.position = value; break;
			case GoTweenConfig.Kind.Scale: transform.localScale = value; break;
			default: transform.localRotation = Quaternion.Euler(value); break;
		}
	}

	static float Ease(GoEaseType type, float t)
	{
		const float back = 1.70158f;
		switch (type)
		{
			case GoEaseType.BackIn:
				return t * t * ((back + 1) * t - back);
			case GoEaseType.BackOut:
				t -= 1;
				return t * t * ((back + 1) * t + back) + 1;
			case GoEaseType.ElasticOut:
				return (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * (2 * Math.PI) / 0.3) + 1);
			case GoEaseType.ExpoOut:
				return (float)(1 - Math.Pow(2, -10 * t));
			default:
				return t;
		}
	}
}
