// Small helpers the scene builders share to make what a Unity scene holds: objects under a parent,
// components with their inspector values, labels, textures, buttons, sliding panels and a UI root.
// Art is blank: a texture slot starts empty, a sprite is only its size.
using System;
using UnityEngine;

namespace LogoMania.Example
{
	public static class SceneKit
	{
		public static GameObject Obj(string name, GameObject parent = null, bool active = true)
		{
			var go = new GameObject(name);
			if (parent != null) go.transform.parent = parent.transform;
			if (!active) go.SetActive(false);
			return go;
		}

		/// <summary>Adds a component and sets its inspector values before the scene wakes.</summary>
		public static T Add<T>(GameObject go, Action<T> inspector = null) where T : Component
		{
			var component = go.AddComponent<T>();
			if (inspector != null) inspector(component);
			return component;
		}

		/// <summary>The UI root with its camera; every other object of the scene's UI goes under it.</summary>
		public static GameObject Root()
		{
			var root = Obj("UI Root");
			Add<UIRoot>(root, r => r.manualHeight = 1280);
			Add<Camera>(Obj("Camera", root));
			return root;
		}

		public static UILabel Label(string name, GameObject parent, string text = "")
		{
			return Add<UILabel>(Obj(name, parent), l => l.text = text);
		}

		public static UITexture Texture(string name, GameObject parent)
		{
			return Add<UITexture>(Obj(name, parent), t =>
			{
				t.width = 512;
				t.height = 512;
			});
		}

		/// <summary>A touchable object: a collider, a blank sprite for its size and, if given, a click action.</summary>
		public static GameObject Button(string name, GameObject parent, EventDelegate.Callback onClick = null, bool active = true)
		{
			var go = Obj(name, parent, active);
			Add<BoxCollider>(go);
			Add<UISprite>(go, s => s.height = 120);
			var button = Add<UIButton>(go);
			if (onClick != null) button.onClick.Add(new EventDelegate(onClick));
			return go;
		}

		/// <summary>A panel of blank art, sized so the panel controllers can slide it off screen.</summary>
		public static GameObject Panel(string name, GameObject parent)
		{
			var go = Obj(name, parent);
			Add<UISprite>(go, s =>
			{
				s.width = 680;
				s.height = 1000;
			});
			return go;
		}

		/// <summary>The scene's GameManager, made last so that it starts the scene manager after every object is awake.</summary>
		public static void StartScene()
		{
			Add<GameManager>(Obj("_GameManager"));
		}
	}
}
