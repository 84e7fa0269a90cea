// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform, Collider): a plain scene graph that the stand-in player loop in Engine.cs
// drives. No rendering, physics or editor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string _name;
		internal bool destroyed;

		public virtual string name
		{
			get { return _name; }
			set { _name = value; }
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return o != null;
		}

		public override bool Equals(object other)
		{
			return other is Object ? this == (Object)other : ReferenceEquals(other, null) && destroyed;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return name + " (" + GetType().Name + ")";
		}

		/// <summary>
		/// Destroy acts at once in this stub: OnDisable and OnDestroy run and the object reads as
		/// null before the call returns. Unity instead delays the actual destruction until after
		/// the current Update loop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj == null) return;
			var go = obj as GameObject;
			if (go != null)
			{
				go.DestroyTree();
				return;
			}
			var component = obj as Component;
			if (component != null)
			{
				component.gameObject.RemoveComponent(component);
				return;
			}
			obj.destroyed = true;
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			var go = obj as GameObject ?? (obj is Component ? ((Component)obj).gameObject : null);
			if (go != null) go.transform.root.gameObject.keepOnLoad = true;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return (T)FindObjectOfType(typeof(T));
		}

		public static Object FindObjectOfType(Type type)
		{
			return FindObjectsOfType(type).FirstOrDefault();
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			var found = new List<Object>();
			foreach (var go in GameObject.all.ToArray())
			{
				if (!go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) found.Add(go);
				found.AddRange(go.components.Where(type.IsInstanceOfType));
			}
			return found.ToArray();
		}

		public static Object Instantiate(Object original)
		{
			var go = original as GameObject;
			if (go != null) return go.Clone(null);
			var component = original as Component;
			if (component != null)
			{
				var copy = component.gameObject.Clone(null);
				return copy.GetComponent(component.GetType());
			}
			return (Object)original.MemberwiseClone();
		}

	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool keepOnLoad;
		bool _activeSelf = true;
		bool _awake;

		public int layer;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			components.Add(new Transform { gameObject = this });
			all.Add(this);
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return _activeSelf; }
		}

		public bool activeInHierarchy
		{
			get
			{
				if (destroyed || !_activeSelf) return false;
				var parent = transform.parent;
				return parent == null || parent.gameObject.activeInHierarchy;
			}
		}

		public void SetActive(bool value)
		{
			if (_activeSelf == value) return;
			if (!value)
			{
				foreach (var b in BehavioursInTree()) if (b.isActiveAndEnabled) b.Message("OnDisable");
				_activeSelf = false;
				Engine.StopCoroutinesOf(this);
				return;
			}
			_activeSelf = true;
			if (activeInHierarchy) Engine.Activate(this);
		}

		internal IEnumerable<Behaviour> BehavioursInTree()
		{
			foreach (var b in components.OfType<Behaviour>().ToArray()) yield return b;
			foreach (Transform child in transform.children.ToArray())
				foreach (var b in child.gameObject.BehavioursInTree()) yield return b;
		}

		/// <summary>Awake (first time) and OnEnable for this object and its active children.</summary>
		internal void Awaken()
		{
			if (!activeInHierarchy) return;
			bool first = !_awake;
			_awake = true;
			foreach (var b in components.OfType<Behaviour>().ToArray())
			{
				if (first) b.Message("Awake");
				if (b.enabled && activeInHierarchy) b.Message("OnEnable");
			}
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Awaken();
		}

		internal bool awake
		{
			get { return _awake; }
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>
		/// AddComponent here only creates the component and maybe sends Awake and OnEnable. Unity
		/// also adds the components named by RequireComponent and refuses a second component under
		/// DisallowMultipleComponent, and this stub does neither.
		/// </summary>
		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			var behaviour = component as Behaviour;
			if (behaviour != null && _awake && activeInHierarchy)
			{
				behaviour.Message("Awake");
				behaviour.Message("OnEnable");
			}
			return component;
		}

		internal void RemoveComponent(Component component)
		{
			var behaviour = component as Behaviour;
			if (behaviour != null)
			{
				if (behaviour.isActiveAndEnabled) behaviour.Message("OnDisable");
				behaviour.Message("OnDestroy");
			}
			components.Remove(component);
			component.destroyed = true;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public T GetComponentInChildren<T>()
		{
			return GetComponentsInChildren<T>().FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>()
		{
			return GetComponentsInChildren<T>(false);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			var found = new List<T>();
			Collect(found, includeInactive);
			return found.ToArray();
		}

		void Collect<T>(List<T> found, bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy) return;
			found.AddRange(components.OfType<T>());
			foreach (Transform child in transform.children) child.gameObject.Collect(found, includeInactive);
		}

		/// <summary>
		/// A message that no behaviour defines is skipped silently in this stub. Unity's
		/// SendMessage uses RequireReceiver by default and logs an error when nothing receives the
		/// message.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (var b in components.OfType<MonoBehaviour>().ToArray()) b.Message(methodName);
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (var b in components.OfType<MonoBehaviour>().ToArray()) b.Message(methodName, value);
		}

		/// <summary>
		/// The argument is compared with each object's whole name only. Unity's GameObject.Find
		/// also accepts a slash-separated path and walks down the hierarchy by it.
		/// </summary>
		public static GameObject Find(string name)
		{
			return all.FirstOrDefault(go => go.name == name && go.activeInHierarchy);
		}

		internal void DestroyTree()
		{
			if (destroyed) return;
			foreach (Transform child in transform.children.ToArray()) child.gameObject.DestroyTree();
			foreach (var b in components.OfType<Behaviour>().ToArray())
			{
				if (b.isActiveAndEnabled) b.Message("OnDisable");
				if (_awake) b.Message("OnDestroy");
			}
			Engine.StopCoroutinesOf(this);
			destroyed = true;
			foreach (var c in components) c.destroyed = true;
			if (transform.parent != null) transform.parent.children.Remove(transform);
			all.Remove(this);
			Engine.Destroyed(this);
		}

		internal GameObject Clone(Transform parent)
		{
			var copy = new GameObject(name + (parent == null ? "(Clone)" : ""));
			copy.layer = layer;
			copy._activeSelf = _activeSelf;
			copy.transform.CopyFrom(transform);
			if (parent != null) copy.transform.parent = parent;
			foreach (var component in components.Skip(1))
			{
				var c = (Component)Activator.CreateInstance(component.GetType());
				// Every instance field declared below Component is copied by reflection, private
				// and non-serialized fields included, and reference-typed fields end up shared.
				// Unity's Instantiate copies only serialized fields.
				for (var t = component.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						f.SetValue(c, f.GetValue(component));
				c.gameObject = copy;
				c.destroyed = false;
				copy.components.Add(c);
			}
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Clone(copy.transform);
			if (parent == null) Engine.Activate(copy);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Collider collider
		{
			get { return GetComponent<Collider>(); }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public T GetComponentInChildren<T>()
		{
			return gameObject.GetComponentInChildren<T>();
		}

		public T[] GetComponentsInChildren<T>()
		{
			return gameObject.GetComponentsInChildren<T>();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			return gameObject.GetComponentsInChildren<T>(includeInactive);
		}
	}

	public class Behaviour : Component
	{
		bool _enabled = true;
		internal bool started;

		public bool enabled
		{
			get { return _enabled; }
			set
			{
				if (_enabled == value) return;
				bool wasActive = isActiveAndEnabled;
				_enabled = value;
				if (!gameObject.awake) return;
				if (wasActive && !value) Message("OnDisable");
				if (!wasActive && isActiveAndEnabled) Message("OnEnable");
			}
		}

		public bool isActiveAndEnabled
		{
			get { return _enabled && !destroyed && gameObject.activeInHierarchy; }
		}

		static readonly Dictionary<string, MethodInfo> _messages = new Dictionary<string, MethodInfo>();

		/// <summary>Calls a Unity message (Awake, Start, OnClick...) by name, public or not, if the class has it.</summary>
		internal bool Message(string methodName, params object[] args)
		{
			var key = GetType().FullName + "." + methodName + "/" + args.Length;
			MethodInfo method;
			if (!_messages.TryGetValue(key, out method))
			{
				for (var t = GetType(); method == null && t != null && t != typeof(Behaviour); t = t.BaseType)
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
				_messages[key] = method;
			}
			if (method == null) return false;
			object result;
			try
			{
				result = method.Invoke(this, args);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine("[log] exception in " + GetType().Name + "." + methodName + ": " + e.InnerException);
				return true;
			}
			var routine = result as IEnumerator;
			if (routine != null && this is MonoBehaviour) ((MonoBehaviour)this).StartCoroutine(routine);
			return true;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.StartCoroutine(this, routine);
		}

		public void StopAllCoroutines()
		{
			Engine.StopCoroutinesOf(this);
		}

	}

	public sealed class Coroutine
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal object waitingFor;
		internal float resumeAt;
		internal bool done;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform _parent;

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		internal void CopyFrom(Transform other)
		{
			localPosition = other.localPosition;
			localRotation = other.localRotation;
			localScale = other.localScale;
		}

		public Transform parent
		{
			get { return _parent; }
			// The parent setter keeps the local position, rotation and scale, so the world
			// placement moves with the new parent. Unity's parent property acts as SetParent with
			// worldPositionStays true and adjusts the local values so the world placement stays
			// put.
			set
			{
				if (_parent != null) _parent.children.Remove(this);
				_parent = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Transform root
		{
			get { return parent == null ? this : parent.root; }
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public Transform FindChild(string name)
		{
			return children.FirstOrDefault(c => c.name == name);
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToList().GetEnumerator();
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * Vector3.Scale(parent.lossyScale, localPosition); }
			set
			{
				if (parent == null)
				{
					localPosition = value;
					return;
				}
				var local = Quaternion.Inverse(parent.rotation) * (value - parent.position);
				var scale = parent.lossyScale;
				localPosition = new Vector3(Div(local.x, scale.x), Div(local.y, scale.y), Div(local.z, scale.z));
			}
		}

		static float Div(float a, float b)
		{
			return b == 0 ? 0 : a / b;
		}

		public Vector3 lossyScale
		{
			get { return parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

	}
}
