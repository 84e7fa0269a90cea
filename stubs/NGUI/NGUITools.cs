// Stand-in for NGUI's helpers: NGUITools, NGUIMath (widget bounds) and EventDelegate (callbacks
// held by buttons and lists).
using System.Collections.Generic;
using UnityEngine;

public static class NGUITools
{
	public static Camera FindCameraForLayer(int layer)
	{
		// Returns any camera in the scene and ignores the layer, unlike NGUI, which picks a camera
		// whose culling mask includes that layer.
		return Object.FindObjectOfType<Camera>();
	}
}

public static class NGUIMath
{
	/// <summary>Bounds of every widget under the transform (itself included), in its local space.</summary>
	public static Bounds CalculateRelativeWidgetBounds(Transform root)
	{
		bool any = false;
		var bounds = new Bounds(Vector3.zero, Vector3.zero);
		foreach (var widget in root.GetComponentsInChildren<UIWidget>(true))
		{
			float w = widget.width / 2f, h = widget.height / 2f;
			foreach (var corner in new[] { new Vector3(-w, -h), new Vector3(w, -h), new Vector3(-w, h), new Vector3(w, h) })
			{
				var p = corner;
				for (var t = widget.transform; t != root; t = t.parent)
					p = t.localPosition + t.localRotation * Vector3.Scale(t.localScale, p);
				if (!any) bounds = new Bounds(p, Vector3.zero);
				else bounds.Encapsulate(p);
				any = true;
			}
		}
		return bounds;
	}
}

public class EventDelegate
{
	public delegate void Callback();

	readonly Callback _callback;

	public EventDelegate(Callback callback)
	{
		_callback = callback;
	}

	public void Execute()
	{
		if (_callback != null) _callback();
	}

	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		foreach (var d in list.ToArray()) d.Execute();
	}

	public static void Add(List<EventDelegate> list, Callback callback)
	{
		list.Add(new EventDelegate(callback));
	}
}
