// Stand-in for the rest of the Unity engine that the game names: editor attributes, Camera, Space,
// Gizmos, GUILayout (labels kept for the host to show) and the empty UnityEngine.UI and
// UnityEngine.SocialPlatforms namespaces.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	public class Camera : Behaviour
	{
	}

	public enum Space
	{
		World,
		Self
	}

	/// <summary>Editor drawing: nothing is drawn here.</summary>
	public static class Gizmos
	{
		public static Color color;

		public static void DrawLine(Vector3 from, Vector3 to)
		{
		}
	}

	/// <summary>Immediate-mode labels; the host reads what the last OnGUI pass drew.</summary>
	public static class GUILayout
	{
		public static readonly List<string> Labels = new List<string>();

		public static void Label(string text)
		{
			Labels.Add(text);
		}
	}
}

namespace UnityEngine.UI
{
	/// <summary>Marks the namespace, so the game's using lines find it.</summary>
	internal static class NamespaceMarker
	{
	}
}

namespace UnityEngine.SocialPlatforms
{
	internal static class NamespaceMarker
	{
	}
}
