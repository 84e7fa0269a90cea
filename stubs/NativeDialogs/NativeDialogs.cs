// Stand-in for the NativeDialogs plug-in (the phone's native message box): a box prints and stays
// open until the host or a test answers it with one of its button texts.
using System;
using System.Collections.Generic;
using System.Linq;

public class NativeDialogs
{
	public sealed class MessageBox
	{
		public string Title { get; internal set; }
		public string Message { get; internal set; }
		public string[] Buttons { get; internal set; }
		internal Action<string> callback;
	}

	static readonly NativeDialogs _instance = new NativeDialogs();
	readonly List<MessageBox> _open = new List<MessageBox>();

	static NativeDialogs()
	{
		UnityEngine.Engine.OnReset += () => _instance._open.Clear();
	}

	public static NativeDialogs Instance
	{
		get { return _instance; }
	}

	public void ShowMessageBox(string title, string message, string[] buttons, bool cancelable, Action<string> callback)
	{
		var box = new MessageBox
		{
			Title = title,
			Message = message,
			Buttons = buttons ?? new string[0],
			callback = callback
		};
		_open.Add(box);
		var oneLine = (message ?? "").Replace("\r", "").Replace('\n', ' ');
		Console.WriteLine("[dialog] " + title + ": " + oneLine + string.Concat(box.Buttons.Select(b => " [" + b + "]")));
	}

	/// <summary>Host side: the box on top (the last one shown and not yet answered), or null.</summary>
	public MessageBox OpenDialog
	{
		get { return _open.Count == 0 ? null : _open[_open.Count - 1]; }
	}

	/// <summary>Host side: presses a button of the open box, which closes and reports that text to the game.</summary>
	public bool Answer(string buttonText)
	{
		var box = OpenDialog;
		if (box == null || !box.Buttons.Contains(buttonText)) return false;
		_open.Remove(box);
		if (box.callback != null) box.callback(buttonText);
		return true;
	}
}
