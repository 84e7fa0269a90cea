// Stand-in for the Unity player: scenes built by builders that the host registers by name, a frame
// loop on a fixed time step (Start, Update, coroutines, LateUpdate), and the static services the game
// calls (Application, Time, Input, Screen, PlayerPrefs, Debug). Not part of Unity's API: Engine is
// the host's handle on the loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly Dictionary<string, Action> _builders = new Dictionary<string, Action>();
		static readonly List<Coroutine> _coroutines = new List<Coroutine>();
		static readonly List<Action> _pendingLoads = new List<Action>();

		/// <summary>Seconds of game time a frame advances.</summary>
		public static float Step = 1f / 30f;

		/// <summary>Folder for PlayerPrefs and the download cache.</summary>
		public static string DataPath = "data";

		public static string CurrentScene { get; private set; }
		public static bool QuitRequested { get; internal set; }

		/// <summary>Called for every object the engine destroys, so other stand-ins can drop it.</summary>
		public static event Action<GameObject> OnDestroyed;
		/// <summary>Called when Reset throws the run away, so other stand-ins can forget it too.</summary>
		public static event Action OnReset;
		/// <summary>Called before a scene replaces the current one.</summary>
		public static event Action SceneUnloading;
		/// <summary>Called after a scene is built and awake.</summary>
		public static event Action<string> SceneLoaded;

		public static void RegisterScene(string name, Action builder)
		{
			_builders[name] = builder;
		}

		/// <summary>Throws away every object and coroutine: a new run of the player.</summary>
		public static void Reset()
		{
			foreach (var go in GameObject.all.ToArray()) go.DestroyTree();
			_coroutines.Clear();
			_pendingLoads.Clear();
			Input.pressed.Clear();
			Input.down.Clear();
			CurrentScene = null;
			QuitRequested = false;
			Time.time = 0;
			PlayerPrefs.Reload();
			if (OnReset != null) OnReset();
		}

		/// <summary>Loads a scene now: the old scene's objects go, the builder makes the new ones, and they wake.</summary>
		public static void LoadScene(string name, bool additive = false)
		{
			Action builder;
			if (!_builders.TryGetValue(name, out builder))
				throw new ArgumentException("No scene named " + name);
			if (!additive && SceneUnloading != null) SceneUnloading();
			if (!additive)
				foreach (var go in GameObject.all.ToArray())
					if (go.transform.parent == null && !go.keepOnLoad) go.DestroyTree();
			Console.WriteLine("[scene] " + name);
			CurrentScene = name;
			int first = GameObject.all.Count;
			builder();
			foreach (var go in GameObject.all.Skip(first).ToArray())
				if (go.transform.parent == null) go.Awaken();
			if (SceneLoaded != null) SceneLoaded(name);
		}

		/// <summary>Loads a scene at the end of the frame, as Unity does, then runs the callback.</summary>
		public static void LoadSceneAtEndOfFrame(string name, bool additive, Action loaded)
		{
			_pendingLoads.Add(() =>
			{
				LoadScene(name, additive);
				if (loaded != null) loaded();
			});
		}

		internal static void Activate(GameObject go)
		{
			if (go.transform.parent == null || go.transform.parent.gameObject.awake) go.Awaken();
		}

		internal static void Destroyed(GameObject go)
		{
			if (OnDestroyed != null) OnDestroyed(go);
		}

		static IEnumerable<Behaviour> LiveBehaviours()
		{
			return GameObject.all.ToArray().SelectMany(go => go.components.OfType<Behaviour>().ToArray());
		}

		/// <summary>One frame: Start for new behaviours, Update, coroutines, LateUpdate, OnGUI, then pending scene loads.</summary>
		public static void Frame()
		{
			Time.deltaTime = Step;
			Time.time += Step;
			Input.BeginFrame();
			foreach (var b in LiveBehaviours())
			{
				if (b.started || !b.isActiveAndEnabled) continue;
				b.started = true;
				b.Message("Start");
			}
			foreach (var b in LiveBehaviours())
				if (b.started && b.isActiveAndEnabled) b.Message("Update");
			RunCoroutines();
			foreach (var b in LiveBehaviours())
				if (b.started && b.isActiveAndEnabled) b.Message("LateUpdate");
			GUILayout.Labels.Clear();
			foreach (var b in LiveBehaviours())
				if (b.started && b.isActiveAndEnabled) b.Message("OnGUI");
			Input.EndFrame();
			while (_pendingLoads.Count > 0)
			{
				var load = _pendingLoads[0];
				_pendingLoads.RemoveAt(0);
				load();
			}
		}

		/// <summary>Runs frames until the given seconds of game time have passed.</summary>
		public static void Run(float seconds)
		{
			float end = Time.time + seconds;
			while (Time.time < end - 1e-4f && !QuitRequested) Frame();
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine { routine = routine, owner = owner };
			Advance(co);
			if (!co.done) _coroutines.Add(co);
			return co;
		}

		internal static void StopCoroutinesOf(object owner)
		{
			foreach (var co in _coroutines.ToArray())
				if (co.owner == owner || co.owner.gameObject == owner || (owner is GameObject && IsUnder(co.owner.gameObject, (GameObject)owner)))
				{
					co.done = true;
					_coroutines.Remove(co);
				}
		}

		static bool IsUnder(GameObject go, GameObject root)
		{
			for (var t = go.transform; t != null; t = t.parent)
				if (t.gameObject == (object)root) return true;
			return false;
		}

		static void RunCoroutines()
		{
			foreach (var co in _coroutines.ToArray())
			{
				if (co.done) continue;
				if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy)
				{
					co.done = true;
					continue;
				}
				if (!Ready(co)) continue;
				Advance(co);
			}
			_coroutines.RemoveAll(c => c.done);
		}

		static bool Ready(Coroutine co)
		{
			var wait = co.waitingFor;
			if (wait == null) return true;
			if (wait is WaitForSeconds) return Time.time >= co.resumeAt - 1e-4f;
			if (wait is Coroutine) return ((Coroutine)wait).done;
			if (wait is WWW) return ((WWW)wait).isDone;
			return true;
		}

		static void Advance(Coroutine co)
		{
			bool more;
			try
			{
				more = co.routine.MoveNext();
			}
			catch (Exception e)
			{
				Console.WriteLine("[log] exception in a coroutine of " + co.owner.GetType().Name + ": " + e);
				more = false;
			}
			if (!more)
			{
				co.done = true;
				return;
			}
			var current = co.routine.Current;
			if (current is IEnumerator) current = StartCoroutine(co.owner, (IEnumerator)current);
			co.waitingFor = current;
			if (current is WaitForSeconds) co.resumeAt = Time.time + ((WaitForSeconds)current).seconds;
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

		/// <summary>The host gives a key; GetKeyDown answers true for it during the next frame.</summary>
		public static void PressKey(KeyCode key)
		{
			pressed.Add(key);
		}

		internal static void BeginFrame()
		{
			down.UnionWith(pressed);
			pressed.Clear();
		}

		internal static void EndFrame()
		{
			down.Clear();
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return down.Contains(key);
		}
	}

	public enum SystemLanguage
	{
		English,
		Spanish
	}

	public static class Application
	{
		public static int targetFrameRate = -1;
		public static SystemLanguage systemLanguage = SystemLanguage.English;

		public static string streamingAssetsPath
		{
			get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); }
		}

		public static void LoadLevel(string name)
		{
			Engine.LoadSceneAtEndOfFrame(name, false, null);
		}

		public static void Quit()
		{
			Console.WriteLine("[scene] quit");
			Engine.QuitRequested = true;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("[url] " + url);
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen
	{
		public static int width = 720;
		public static int height = 1280;
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	/// <summary>Saved values, kept as a JSON file in the data folder and written on every change.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> _values;

		static string FilePath
		{
			get { return Path.Combine(Engine.DataPath, "PlayerPrefs.json"); }
		}

		static Dictionary<string, object> Values
		{
			get
			{
				if (_values == null) Reload();
				return _values;
			}
		}

		internal static void Reload()
		{
			_values = File.Exists(FilePath)
				? JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(FilePath))
				: new Dictionary<string, object>();
		}

		static void Set(string key, object value)
		{
			Values[key] = value;
			Save();
		}

		public static void Save()
		{
			Directory.CreateDirectory(Engine.DataPath);
			File.WriteAllText(FilePath, JsonConvert.SerializeObject(Values, Formatting.Indented));
		}

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			object value;
			return Values.TryGetValue(key, out value) && (value is long || value is int) ? Convert.ToInt32(value) : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value);
		}

		public static string GetString(string key, string defaultValue = "")
		{
			object value;
			return Values.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			Set(key, value);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine("[log] " + message);
		}
	}
}
