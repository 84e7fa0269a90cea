// Stand-in for NGUI's Localization: reads Resources/Localization.txt (CSV: "KEY,English,Spanish",
// then one row per key) the first time it is needed and answers Get(key) in the current language.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public static class Localization
{
	static bool _loaded;
	static string[] _languages;
	static readonly Dictionary<string, string[]> _values = new Dictionary<string, string[]>();
	static string _language;

	/// <summary>The languages of the file's first row; null when there is no file.</summary>
	public static string[] knownLanguages
	{
		get
		{
			Load();
			return _languages;
		}
	}

	public static string language
	{
		get
		{
			Load();
			return _language;
		}
		set
		{
			Load();
			_language = value;
		}
	}

	/// <summary>The text of the key in the current language; the key itself when it has none.</summary>
	public static string Get(string key)
	{
		Load();
		string[] row;
		int index = _languages == null ? -1 : System.Array.IndexOf(_languages, _language);
		if (index < 0 || !_values.TryGetValue(key, out row) || index >= row.Length || row[index] == "") return key;
		return row[index];
	}

	static void Load()
	{
		if (_loaded) return;
		_loaded = true;
		var asset = Resources.Load("Localization") as TextAsset;
		if (asset == null) return;
		var rows = ParseCsv(asset.text);
		if (rows.Count == 0) return;
		_languages = rows[0].GetRange(1, rows[0].Count - 1).ToArray();
		if (_language == null && _languages.Length > 0) _language = _languages[0];
		for (int i = 1; i < rows.Count; i++)
			if (rows[i].Count > 0 && rows[i][0] != "")
				_values[rows[i][0]] = rows[i].GetRange(1, rows[i].Count - 1).ToArray();
	}

	/// <summary>Rows of fields; a quoted field may hold commas, line breaks and doubled quotes.</summary>
	static List<List<string>> ParseCsv(string text)
	{
		var rows = new List<List<string>>();
		var row = new List<string>();
		var field = new StringBuilder();
		bool quoted = false;
		for (int i = 0; i < text.Length; i++)
		{
			char c = text[i];
			if (quoted)
			{
				if (c != '"') field.Append(c);
				else if (i + 1 < text.Length && text[i + 1] == '"') field.Append(text[++i]);
				else quoted = false;
			}
			else if (c == '"') quoted = true;
			else if (c == ',')
			{
				row.Add(field.ToString());
				field.Clear();
			}
			else if (c == '\n' || c == '\r')
			{
				if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
				row.Add(field.ToString());
				field.Clear();
				if (row.Count > 1 || row[0] != "") rows.Add(row);
				row = new List<string>();
			}
			else field.Append(c);
		}
		row.Add(field.ToString());
		if (row.Count > 1 || row[0] != "") rows.Add(row);
		return rows;
	}
}
