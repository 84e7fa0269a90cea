// Stand-in for the Unity engine's assets and downloads (ScriptableObject, TextAsset, Texture,
// Texture2D, AssetBundle, WWW, Caching, Resources). An asset bundle here is a JSON file:
// { "entry": { "type": "LogoAsset", ...fields } | { "text": "..." } | { "bytes": "<base64>" } }.
// WWW reads files, or fetches http URLs through System.Net.Http (which honours http_proxy), and
// keeps one cached copy per URL and version in the data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
	public class ScriptableObject : Object
	{
	}

	public class TextAsset : Object
	{
		/// <summary>Where each byte array came from, so a texture made from it can say which image it shows.</summary>
		internal static readonly ConditionalWeakTable<byte[], string> sources = new ConditionalWeakTable<byte[], string>();

		public string text { get; internal set; }
		public byte[] bytes { get; internal set; }

		public TextAsset()
		{
		}

		public TextAsset(string text)
		{
			this.text = text;
			bytes = Encoding.UTF8.GetBytes(text);
		}
	}

	public enum FilterMode
	{
		Point,
		Bilinear,
		Trilinear
	}

	public class Texture : Object
	{
		public int width;
		public int height;
		public FilterMode filterMode;
		public int anisoLevel;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			name = "";
		}

		/// <summary>Reads a PNG's width and height from its header; false for anything else.</summary>
		public bool LoadImage(byte[] data)
		{
			// Reads only a PNG header, so width and height change but no pixels are kept, and JPEG
			// data gives false; Unity decodes both PNG and JPEG into the texture's pixels.
			if (data == null || data.Length < 24 || data[0] != 0x89 || data[1] != (byte)'P') return false;
			width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
			height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
			string source;
			// Unity's LoadImage leaves the texture's name alone; this stub names the texture after
			// the bundle entry its bytes came from.
			if (TextAsset.sources.TryGetValue(data, out source)) name = source;
			return true;
		}
	}

	public class AssetBundle : Object
	{
		readonly JObject _entries;

		internal AssetBundle(string name, JObject entries)
		{
			this.name = name;
			_entries = entries;
		}

		public Object Load(string name)
		{
			JToken token;
			if (destroyed || !_entries.TryGetValue(name, out token)) return null;
			var entry = (JObject)token;
			if (entry["type"] != null)
			{
				var type = AppDomain.CurrentDomain.GetAssemblies()
					.Select(a => a.GetType((string)entry["type"]))
					.First(t => t != null);
				var asset = (Object)Activator.CreateInstance(type);
				JsonConvert.PopulateObject(entry.ToString(), asset);
				asset.name = name;
				return asset;
			}
			var text = new TextAsset { name = name };
			if (entry["text"] != null)
			{
				text.text = (string)entry["text"];
				text.bytes = Encoding.UTF8.GetBytes(text.text);
			}
			else
			{
				text.bytes = Convert.FromBase64String((string)entry["bytes"]);
				text.text = Encoding.UTF8.GetString(text.bytes);
				TextAsset.sources.AddOrUpdate(text.bytes, this.name + "/" + name);
			}
			return text;
		}

		public Object Load(string name, Type type)
		{
			var asset = Load(name);
			return type.IsInstanceOfType(asset) ? asset : null;
		}

		public void Unload(bool unloadAllLoadedObjects)
		{
			// The argument is ignored here: in Unity, true also destroys the objects already
			// loaded from the bundle, while here they live on.
			destroyed = true;
		}
	}

	public static class Caching
	{
		internal static string PathFor(string url, int version)
		{
			using (var sha = SHA1.Create())
			{
				var hash = BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(url))).Replace("-", "");
				return Path.Combine(Engine.DataPath, "cache", hash + "." + version);
			}
		}

		public static bool IsVersionCached(string url, int version)
		{
			return File.Exists(PathFor(url, version));
		}
	}

	public static class Resources
	{
		/// <summary>Reads a file shipped in the Resources folder beside the program, as a TextAsset.</summary>
		public static Object Load(string path)
		{
			var folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			var file = Directory.Exists(folder)
				? Directory.GetFiles(folder).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == path)
				: null;
			return file == null ? null : new TextAsset(File.ReadAllText(file)) { name = path };
		}

		/// <summary>
		/// Empty here; Unity frees the assets that nothing references any more.
		/// </summary>
		public static void UnloadUnusedAssets()
		{
		}
	}

	public class WWW : IDisposable
	{
		readonly string _url;
		readonly string _cacheFile;
		Task<byte[]> _download;
		byte[] _bytes;
		string _error;
		AssetBundle _bundle;

		public WWW(string url) : this(url, null)
		{
		}

		WWW(string url, string cacheFile)
		{
			_url = url;
			_cacheFile = cacheFile;
			if (cacheFile != null && File.Exists(cacheFile))
			{
				_bytes = File.ReadAllBytes(cacheFile);
				return;
			}
			if (url.StartsWith("http://") || url.StartsWith("https://"))
			{
				_download = new HttpClient { Timeout = TimeSpan.FromSeconds(20) }.GetByteArrayAsync(url);
				return;
			}
			var path = url.StartsWith("file://") ? url.Substring(7) : url;
			if (File.Exists(path)) Keep(File.ReadAllBytes(path));
			else _error = "Couldn't open file " + path;
		}

		public static WWW LoadFromCacheOrDownload(string url, int version)
		{
			return new WWW(url, Caching.PathFor(url, version));
		}

		void Keep(byte[] bytes)
		{
			_bytes = bytes;
			if (_cacheFile == null) return;
			Directory.CreateDirectory(Path.GetDirectoryName(_cacheFile));
			File.WriteAllBytes(_cacheFile, bytes);
		}

		public string url
		{
			get { return _url; }
		}

		public bool isDone
		{
			get
			{
				if (_download == null) return true;
				if (!_download.IsCompleted) return false;
				if (_download.Status == TaskStatus.RanToCompletion) Keep(_download.Result);
				else _error = _download.Exception == null ? "Request timed out" : _download.Exception.GetBaseException().Message;
				_download = null;
				return true;
			}
		}

		public string error
		{
			get { return isDone ? _error : null; }
		}

		public byte[] bytes
		{
			get { return isDone ? _bytes : null; }
		}

		public string text
		{
			get { return bytes == null ? "" : Encoding.UTF8.GetString(bytes); }
		}

		public AssetBundle assetBundle
		{
			get
			{
				if (_bundle != null || bytes == null) return _bundle;
				try
				{
					_bundle = new AssetBundle(Path.GetFileNameWithoutExtension(_url), JObject.Parse(text));
				}
				catch (JsonException)
				{
					_bundle = null;
				}
				return _bundle;
			}
		}

		public void Dispose()
		{
		}
	}
}
