// The host: what the Unity player and a touch screen do for the game. It registers the scene
// builders, loads the first scene, runs frames, and turns typed commands into clicks, keys, dialog
// answers and list choices. `look` prints what a player would see.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;

namespace LogoMania.Example
{
	public class Host
	{
		/// <summary>Game seconds run after each command, so tweens and short effects end.</summary>
		public const float SettleSeconds = 1f;

		readonly TextWriter _out;

		public Host(TextWriter output)
		{
			_out = output;
		}

		public bool Quit
		{
			get { return Engine.QuitRequested; }
		}

		/// <summary>A run on the data folder: scenes registered, the bundles scene loaded and settled.</summary>
		public void Start(string dataPath)
		{
			Engine.DataPath = dataPath;
			Scenes.Register();
			Engine.LoadScene("LogoManiaBundles");
			Engine.Run(SettleSeconds);
		}

		public void Execute(string line)
		{
			var parts = line.Split(new[] { ' ' }, 2);
			var rest = parts.Length > 1 ? parts[1].Trim() : "";
			switch (parts[0])
			{
				case "look":
					_out.Write(Look());
					return;
				case "click":
					if (!Click(rest)) _out.WriteLine("nothing to click named " + rest);
					break;
				case "key":
					if (rest != "escape")
					{
						_out.WriteLine("only 'key escape' is known");
						return;
					}
					Input.PressKey(KeyCode.Escape);
					break;
				case "wait":
					float seconds;
					if (!float.TryParse(rest, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds))
					{
						_out.WriteLine("wait takes a number of seconds");
						return;
					}
					Wait(seconds);
					return;
				case "choose":
					if (!NativeDialogs.Instance.Answer(rest)) _out.WriteLine("no open dialog has a button " + rest);
					break;
				case "select":
					var words = rest.Split(new[] { ' ' }, 2);
					if (words.Length < 2 || !Select(words[0], words[1])) _out.WriteLine("no list " + rest);
					break;
				case "quit":
					Application.Quit();
					return;
				default:
					_out.WriteLine("unknown command: " + parts[0]);
					return;
			}
			Engine.Run(SettleSeconds);
		}

		/// <summary>Runs frames paced to the clock, since lock times read the real date.</summary>
		public static void Wait(float seconds)
		{
			var clock = Stopwatch.StartNew();
			float start = Time.time;
			while (Time.time - start < seconds - 1e-4f && !Engine.QuitRequested)
			{
				Engine.Frame();
				var ahead = (Time.time - start) * 1000 - clock.ElapsedMilliseconds;
				if (ahead > 0) Thread.Sleep((int)ahead);
			}
		}

		/// <summary>A touch on the named object: OnPress down and up, then OnClick, as NGUI sends them.</summary>
		public static bool Click(string name)
		{
			var target = Visible().FirstOrDefault(go => go.name == name && Clickable(go));
			if (target == null) return false;
			target.SendMessage("OnPress", true);
			target.SendMessage("OnPress", false);
			target.SendMessage("OnClick");
			return true;
		}

		static bool Clickable(GameObject go)
		{
			var collider = go.GetComponent<Collider>();
			return collider != null && collider.enabled;
		}

		public static bool Select(string name, string value)
		{
			var list = Visible().Select(go => go.GetComponent<UIPopupList>()).FirstOrDefault(l => l != null && l.name == name);
			if (list == null || !list.items.Contains(value)) return false;
			list.value = value;
			return true;
		}

		/// <summary>Panels that slide: those the panel controllers know.</summary>
		static IEnumerable<GameObject> Panels()
		{
			var panels = new List<GameObject>();
			foreach (PanelController controller in UnityEngine.Object.FindObjectsOfType(typeof(PanelController)))
				panels.AddRange(controller.Panels.Select(p => p.PanelGameObject));
			foreach (PanelChanger changer in UnityEngine.Object.FindObjectsOfType(typeof(PanelChanger)))
				panels.AddRange(changer.Panels.Select(p => p.PanelGameObject));
			return panels.Where(p => p != null).Distinct();
		}

		static bool InView(GameObject panel)
		{
			return panel.transform.localPosition.magnitude < 1f;
		}

		/// <summary>Active objects that are neither inside a panel slid out of view nor shrunk to nothing.</summary>
		static List<GameObject> Visible()
		{
			var hidden = new HashSet<GameObject>(Panels().Where(p => !InView(p)));
			var visible = new List<GameObject>();
			foreach (var go in UnityEngine.Object.FindObjectsOfType(typeof(Transform)).Cast<Transform>())
			{
				bool inHidden = go.lossyScale.x < 0.01f || go.lossyScale.y < 0.01f;
				for (var t = go; t != null && !inHidden; t = t.parent) inHidden = hidden.Contains(t.gameObject);
				if (!inHidden) visible.Add(go.gameObject);
			}
			return visible;
		}

		public static string Look()
		{
			var text = new StringWriter();
			text.WriteLine("scene: " + Engine.CurrentScene);
			var panels = Panels().Where(InView).Select(p => p.name).ToArray();
			if (panels.Length > 0) text.WriteLine("panels in view: " + string.Join(", ", panels));
			var visible = Visible();
			var repeated = new HashSet<string>(visible.GroupBy(go => go.name).Where(g => g.Count() > 1).Select(g => g.Key));
			foreach (var go in visible)
			{
				// A name that several objects share is told apart by its parent's, e.g. "Option2/Option".
				var name = repeated.Contains(go.name) && go.transform.parent != null ? go.transform.parent.name + "/" + go.name : go.name;
				var label = go.GetComponent<UILabel>();
				if (label != null && label.enabled && !string.IsNullOrEmpty(label.text)) text.WriteLine("  " + name + ": " + label.text);
				var texture = go.GetComponent<UITexture>();
				if (texture != null && texture.enabled && texture.mainTexture != null) text.WriteLine("  " + name + " shows " + texture.mainTexture.name);
				var sprite = go.GetComponent<UISprite>();
				if (sprite != null && sprite.enabled && !string.IsNullOrEmpty(sprite.spriteName)) text.WriteLine("  " + name + " shows sprite " + sprite.spriteName);
				var slider = go.GetComponent<UISlider>();
				if (slider != null) text.WriteLine("  " + name + " slider at " + slider.value.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture));
			}
			var buttons = visible.Where(Clickable).Select(go => go.name).Distinct().ToArray();
			if (buttons.Length > 0) text.WriteLine("buttons: " + string.Join(", ", buttons));
			if (GUILayout.Labels.Count > 0) text.WriteLine("gui: " + string.Join(" ", GUILayout.Labels));
			var dialog = NativeDialogs.Instance.OpenDialog;
			if (dialog != null) text.WriteLine("dialog: " + dialog.Title + ": " + dialog.Message + string.Concat(dialog.Buttons.Select(b => " [" + b + "]")));
			return text.ToString();
		}
	}
}
