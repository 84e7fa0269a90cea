// Stand-in for uFrame's dependency container (GameManager.Container) and its [Inject] attribute.
// One container for the whole run: RegisterInstance lives for the run, RegisterViewModel and
// RegisterController belong to the scene that made them and go when another scene loads.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
public class InjectAttribute : Attribute
{
	public string Name { get; private set; }

	public InjectAttribute()
	{
	}

	public InjectAttribute(string name)
	{
		Name = name;
	}
}

public class GameContainer
{
	class Registration
	{
		public Type Type;
		public string Name;
		public object Instance;
		public bool SceneOnly;
	}

	readonly List<Registration> _registrations = new List<Registration>();

	public GameContainer()
	{
		Engine.SceneUnloading += () => _registrations.RemoveAll(r => r.SceneOnly);
	}

	void Add(Type type, object instance, string name, bool sceneOnly)
	{
		_registrations.RemoveAll(r => r.Type == type && r.Name == name);
		_registrations.Add(new Registration { Type = type, Name = name, Instance = instance, SceneOnly = sceneOnly });
	}

	public void RegisterInstance<T>(T instance, string name = null, bool injectNow = true)
	{
		Add(typeof(T), instance, name, false);
		if (injectNow) Inject(instance);
	}

	public void RegisterViewModel<T>(T viewModel, string identifier) where T : ViewModel
	{
		Add(typeof(T), viewModel, identifier, true);
	}

	public void RegisterController<T>(T controller) where T : Controller
	{
		Add(typeof(T), controller, null, true);
	}

	public T Resolve<T>(string name = null)
	{
		return (T)Resolve(typeof(T), name);
	}

	/// <summary>
	/// A registration made for the type under the name, else any registered instance of the type
	/// under the name; with no name an unnamed registration for the type comes first. Null when none.
	/// </summary>
	public object Resolve(Type type, string name = null)
	{
		var match = name != null
			? _registrations.LastOrDefault(r => r.Type == type && r.Name == name)
			  ?? _registrations.LastOrDefault(r => r.Name == name && type.IsInstanceOfType(r.Instance))
			: _registrations.LastOrDefault(r => r.Type == type && r.Name == null)
			  ?? _registrations.LastOrDefault(r => r.Type == type)
			  ?? _registrations.LastOrDefault(r => type.IsInstanceOfType(r.Instance));
		return match == null ? null : match.Instance;
	}

	/// <summary>Fills the [Inject] members of every registered object and of the scene's behaviours.</summary>
	public void InjectAll()
	{
		foreach (var r in _registrations.ToArray()) Inject(r.Instance);
		foreach (var behaviour in UnityEngine.Object.FindObjectsOfType(typeof(MonoBehaviour))) Inject(behaviour);
	}

	/// <summary>Sets each [Inject] property and field that has a registration; the others stay as they are.</summary>
	public void Inject(object target)
	{
		if (target == null) return;
		const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		for (var t = target.GetType(); t != null && t != typeof(object); t = t.BaseType)
		{
			foreach (var member in t.GetMembers(flags | BindingFlags.DeclaredOnly))
			{
				var attribute = member.GetCustomAttribute<InjectAttribute>();
				if (attribute == null) continue;
				var property = member as PropertyInfo;
				var field = member as FieldInfo;
				if (property != null && property.CanWrite)
				{
					var value = Resolve(property.PropertyType, attribute.Name);
					if (value != null) property.SetValue(target, value);
				}
				else if (field != null)
				{
					var value = Resolve(field.FieldType, attribute.Name);
					if (value != null) field.SetValue(target, value);
				}
			}
		}
	}
}
