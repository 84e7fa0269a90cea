// Stand-in for uFrame's model layer: ViewModel, Controller, P<T> properties, commands, the
// serializer stream and the generated-code attributes. A view model built with (controller, true)
// creates its properties (Bind) and wires its commands; executing a command calls the controller
// method and then every subscriber.
using System;
using System.Collections.Generic;
using UniRx;
using UnityEngine;

public class ViewModel
{
	public ViewModel()
	{
	}

	public ViewModel(Controller controller, bool initialize = true)
	{
		Controller = controller;
		if (!initialize) return;
		Bind();
		WireCommands(controller);
	}

	public Controller Controller { get; set; }
	public string Identifier { get; set; }

	public virtual void Bind()
	{
	}

	protected virtual void WireCommands(Controller controller)
	{
	}

	public virtual void Write(ISerializerStream stream)
	{
	}

	public virtual void Read(ISerializerStream stream)
	{
	}

	public virtual void Unbind()
	{
	}

	protected virtual void FillProperties(List<ViewModelPropertyInfo> list)
	{
	}

	protected virtual void FillCommands(List<ViewModelCommandInfo> list)
	{
	}
}

public abstract class Controller
{
	public GameContainer Container { get; set; }

	public abstract ViewModel CreateEmpty();

	public virtual ViewModel Create()
	{
		return CreateEmpty();
	}

	public virtual void Initialize(ViewModel viewModel)
	{
	}
}

/// <summary>A view model property: setting Value notifies every binding.</summary>
public class P<T>
{
	T _value;
	event Action<T> Changed;

	public P(ViewModel owner, string propertyName)
	{
		Owner = owner;
		PropertyName = propertyName;
	}

	public ViewModel Owner { get; private set; }
	public string PropertyName { get; private set; }

	public T Value
	{
		get { return _value; }
		set
		{
			_value = value;
			if (Changed != null) Changed(value);
		}
	}

	public IDisposable Subscribe(Action<T> onChange)
	{
		Changed += onChange;
		return new Subscription(() => Changed -= onChange);
	}
}

public interface ICommand
{
	void Execute();
}

public interface ICommandWith<TArgument>
{
	void Execute(TArgument argument);
}

/// <summary>Shared part of the commands: subscribers run after the controller method.</summary>
public abstract class CommandBase
{
	event Action<Unit> Executed;

	public IDisposable Subscribe(Action<Unit> onExecuted)
	{
		Executed += onExecuted;
		return new Subscription(() => Executed -= onExecuted);
	}

	protected void Notify()
	{
		if (Executed != null) Executed(Unit.Default);
	}
}

public class CommandWithSender<TSender> : CommandBase, ICommand
{
	readonly TSender _sender;
	readonly Action<TSender> _action;

	public CommandWithSender(TSender sender, Action<TSender> action)
	{
		_sender = sender;
		_action = action;
	}

	public void Execute()
	{
		_action(_sender);
		Notify();
	}
}

public class CommandWithSenderAndArgument<TSender, TArgument> : CommandBase, ICommandWith<TArgument>
{
	readonly TSender _sender;
	readonly Action<TSender, TArgument> _action;

	public CommandWithSenderAndArgument(TSender sender, Action<TSender, TArgument> action)
	{
		_sender = sender;
		_action = action;
	}

	public void Execute(TArgument argument)
	{
		_action(_sender, argument);
		Notify();
	}
}

public class ViewModelPropertyInfo
{
	/// <summary>
	/// The element, collection, enum and computed flags are dropped in this stub and only the
	/// property is kept. uFrame's ViewModelPropertyInfo keeps those flags and exposes them.
	/// </summary>
	public ViewModelPropertyInfo(object property, bool isElementProperty, bool isCollectionProperty, bool isEnum, bool isComputed)
	{
		Property = property;
	}

	public object Property { get; private set; }
}

public class ViewModelCommandInfo
{
	public ViewModelCommandInfo(string name, object command)
	{
		Name = name;
		Command = command;
	}

	public string Name { get; private set; }
	public object Command { get; private set; }
	public Type ParameterType { get; set; }
}

public interface ISerializerStream
{
	bool DeepSerialize { get; }
	void SerializeInt(string name, int value);
	int DeserializeInt(string name);
	void SerializeBool(string name, bool value);
	bool DeserializeBool(string name);
	void SerializeString(string name, string value);
	string DeserializeString(string name);
	void SerializeVector2(string name, Vector2 value);
	Vector2 DeserializeVector2(string name);
	void SerializeObject(string name, ViewModel value);
	T DeserializeObject<T>(string name) where T : ViewModel, new();
}

/// <summary>Keeps serialized values by key, so a view model's Write and Read round-trip.</summary>
public class SerializerStream : ISerializerStream
{
	readonly Dictionary<string, object> _values = new Dictionary<string, object>();

	public bool DeepSerialize { get; set; }

	T Get<T>(string name)
	{
		object value;
		return _values.TryGetValue(name, out value) ? (T)value : default(T);
	}

	public void SerializeInt(string name, int value) { _values[name] = value; }
	public int DeserializeInt(string name) { return Get<int>(name); }
	public void SerializeBool(string name, bool value) { _values[name] = value; }
	public bool DeserializeBool(string name) { return Get<bool>(name); }
	public void SerializeString(string name, string value) { _values[name] = value; }
	public string DeserializeString(string name) { return Get<string>(name); }
	public void SerializeVector2(string name, Vector2 value) { _values[name] = value; }
	public Vector2 DeserializeVector2(string name) { return Get<Vector2>(name); }

	public void SerializeObject(string name, ViewModel value)
	{
		if (value == null)
		{
			_values[name] = null;
			return;
		}
		var nested = new SerializerStream { DeepSerialize = DeepSerialize };
		value.Write(nested);
		_values[name] = nested;
	}

	public T DeserializeObject<T>(string name) where T : ViewModel, new()
	{
		var nested = Get<SerializerStream>(name);
		if (nested == null) return null;
		var viewModel = new T();
		viewModel.Bind();
		viewModel.Read(nested);
		return viewModel;
	}
}

[AttributeUsage(AttributeTargets.Class)]
public class DiagramInfoAttribute : Attribute
{
	public DiagramInfoAttribute(string diagramName)
	{
	}
}

[AttributeUsage(AttributeTargets.Field | AttributeTargets.Method | AttributeTargets.Property)]
public class UFGroupAttribute : Attribute
{
	public UFGroupAttribute(string name)
	{
	}
}

[AttributeUsage(AttributeTargets.Field)]
public class UFToggleGroupAttribute : Attribute
{
	public UFToggleGroupAttribute(string name)
	{
	}
}

[AttributeUsage(AttributeTargets.Field)]
public class UFRequireInstanceMethodAttribute : Attribute
{
	public UFRequireInstanceMethodAttribute(string methodName)
	{
	}
}

namespace UniExtensions
{
	/// <summary>Marks the namespace, so the generated code's using lines find it.</summary>
	internal static class NamespaceMarker
	{
	}
}

namespace UniExtensions.Internal
{
	internal static class NamespaceMarker
	{
	}
}
