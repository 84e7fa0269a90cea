// Stand-in for the parts of UniRx that uFrame's generated code uses: Unit, and DisposeWith, which
// ends a subscription when a GameObject is destroyed.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UniRx
{
	public struct Unit
	{
		public static readonly Unit Default = new Unit();
	}

	public static class DisposableExtensions
	{
		static readonly List<KeyValuePair<GameObject, IDisposable>> _owned = new List<KeyValuePair<GameObject, IDisposable>>();

		static DisposableExtensions()
		{
			Engine.OnDestroyed += go =>
			{
				foreach (var pair in _owned.ToArray())
				{
					if ((object)pair.Key != go) continue;
					_owned.Remove(pair);
					pair.Value.Dispose();
				}
			};
		}

		public static IDisposable DisposeWith(this IDisposable disposable, GameObject gameObject)
		{
			_owned.Add(new KeyValuePair<GameObject, IDisposable>(gameObject, disposable));
			return disposable;
		}
	}
}

public sealed class Subscription : IDisposable
{
	Action _dispose;

	public Subscription(Action dispose)
	{
		_dispose = dispose;
	}

	public void Dispose()
	{
		if (_dispose != null) _dispose();
		_dispose = null;
	}
}
