// Stand-in for Unity's assets and loading: Resources (files under <assets>/Resources), TextAsset, blank textures,
// AssetBundle (a folder on disk), WWW (file:// reads, http(s):// GETs on a background thread), Ping.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		readonly byte[] data;

		public TextAsset(string text) : this(Encoding.UTF8.GetBytes(text ?? "")) { }

		internal TextAsset(byte[] data) { this.data = data; }

		public byte[] bytes => data;
		public string text => new UTF8Encoding(false).GetString(data).TrimStart('\uFEFF');

		/// The file named name plus any extension (or name itself) in folder, as a TextAsset.
		internal static TextAsset FromFolder(string folder, string name)
		{
			var path = Path.Combine(folder, name);
			var dir = Path.GetDirectoryName(path);
			if (!Directory.Exists(dir)) return null;
			var file = File.Exists(path) ? path : Directory.GetFiles(dir, Path.GetFileName(path) + ".*").Where(f => !f.EndsWith(".meta")).OrderBy(f => f).FirstOrDefault();
			return file == null ? null : new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileNameWithoutExtension(file) };
		}
	}

	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	public class Texture2D : Texture { }

	public class Sprite : Object
	{
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite();
	}

	public static class Resources
	{
		public static Object Load(string path) => Load<Object>(path);

		/// Text files under <assetsPath>/Resources (any extension); null when absent.
		public static T Load<T>(string path) where T : Object =>
			typeof(T).IsAssignableFrom(typeof(TextAsset)) ? TextAsset.FromFolder(Path.Combine(UnityHost.assetsPath ?? ".", "Resources"), path) as T : null;

		public static ResourceRequest LoadAsync<T>(string path) where T : Object => new ResourceRequest { asset = Load<T>(path), isDone = true };

		public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation { isDone = true };
	}

	/// A bundle is a folder: its assets are the files in it.
	public class AssetBundle : Object
	{
		readonly string folder;

		internal AssetBundle(string folder)
		{
			this.folder = folder;
			name = Path.GetFileName(folder);
		}

		/// The file <name>.* as a TextAsset; a blank prefab named name when a GameObject is asked for and no file is there.
		public T LoadAsset<T>(string name) where T : Object
		{
			if (typeof(T).IsAssignableFrom(typeof(TextAsset)) && TextAsset.FromFolder(folder, name) is TextAsset t) return t as T;
			return typeof(T) == typeof(GameObject) ? UnityHost.CreatePrefab(name) as T : null;
		}

		public void Unload(bool unloadAllLoadedObjects) => destroyed = true;
	}

	public class WWW : CustomYieldInstruction
	{
		static readonly HttpClient http = new HttpClient();
		volatile bool done;
		byte[] data;
		AssetBundle bundle;

		public string url { get; }
		public string error { get; private set; }
		public bool isDone => done;
		public float progress => done ? 1f : 0f;
		public byte[] bytes => data;
		public string text => data == null ? null : new UTF8Encoding(false).GetString(data).TrimStart('\uFEFF');
		/// The bundle when the URL names a folder, else null.
		public AssetBundle assetBundle => bundle;
		public override bool keepWaiting => !done;

		public WWW(string url)
		{
			this.url = url;
			if (url.StartsWith("http://") || url.StartsWith("https://"))
			{
				Task.Run(Get);
				return;
			}
			var path = url.StartsWith("file://") ? url.Substring(7) : url;
			if (OperatingSystem.IsWindows() && path.Length > 2 && path[0] == '/' && path[2] == ':') path = path.Substring(1);
			if (Directory.Exists(path))
			{
				bundle = new AssetBundle(path);
				data = new byte[0];
			}
			else if (File.Exists(path)) data = File.ReadAllBytes(path);
			else error = "Couldn't open file " + path;
			done = true;
		}

		async Task Get()
		{
			try
			{
				using var response = await http.GetAsync(url);
				var body = await response.Content.ReadAsByteArrayAsync();
				if (response.IsSuccessStatusCode) data = body;
				else error = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (Exception e)
			{
				error = e.Message;
			}
			done = true;
		}
	}

	/// Loopback addresses answer at once in 0 ms; others report -1 (no reply).
	public sealed class Ping
	{
		public Ping(string address)
		{
			ip = address;
			time = IPAddress.TryParse(address, out var a) && IPAddress.IsLoopback(a) || address == "localhost" ? 0 : -1;
		}

		public string ip { get; }
		public bool isDone => true;
		public int time { get; }

		public void DestroyPing() { }
	}
}
