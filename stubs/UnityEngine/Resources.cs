// Stand-in for the game engine's asset loading and web requests (UnityEngine Resources, TextAsset, WWW): reads the Resources folder beside the game, and file:// or loopback http:// addresses; headless, for this project's build, start and tests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		readonly byte[] _bytes;
		internal TextAsset(byte[] data) { _bytes = data; }
		public string text { get { return WWW.Decode(_bytes); } }
		public override string ToString() { return text; }
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
		public static string Root { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

		static readonly string[] audioExt = { ".wav", ".ogg", ".mp3", ".aif", ".aiff" };
		static readonly string[] imageExt = { ".png", ".jpg", ".jpeg", ".tga", ".psd", ".gif", ".bmp" };

		static Type KindOf(string file)
		{
			string e = Path.GetExtension(file).ToLowerInvariant();
			if (audioExt.Contains(e)) return typeof(AudioClip);
			if (imageExt.Contains(e)) return typeof(Texture2D);
			return typeof(TextAsset);
		}

		static Object LoadFile(string file)
		{
			if (cache.TryGetValue(file, out var o) && Object.Alive(o)) return o;
			string name = Path.GetFileNameWithoutExtension(file);
			Type k = KindOf(file);
			if (k == typeof(AudioClip)) o = AudioClip.FromFile(file);
			else if (k == typeof(Texture2D)) o = Texture2D.FromFile(file);
			else o = new TextAsset(File.ReadAllBytes(file));
			o.name = name;
			cache[file] = o;
			return o;
		}

		// Files at Resources/<path>.<any extension>, matched without regard to case.
		static IEnumerable<string> Candidates(string path)
		{
			path = (path ?? "").Replace('\\', '/').Trim('/');
			string dir = Root;
			var parts = path.Split('/');
			for (int i = 0; i < parts.Length - 1; i++)
			{
				if (!Directory.Exists(dir)) return new string[0];
				string sub = Directory.GetDirectories(dir).FirstOrDefault(d => string.Equals(Path.GetFileName(d), parts[i], StringComparison.OrdinalIgnoreCase));
				if (sub == null) return new string[0];
				dir = sub;
			}
			if (!Directory.Exists(dir)) return new string[0];
			string last = parts[parts.Length - 1];
			return Directory.GetFiles(dir).Where(f => string.Equals(Path.GetFileNameWithoutExtension(f), last, StringComparison.OrdinalIgnoreCase)).OrderBy(f => f, StringComparer.Ordinal);
		}

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		public static Object Load(string path, Type systemTypeInstance)
		{
			foreach (var f in Candidates(path))
				if (systemTypeInstance.IsAssignableFrom(KindOf(f))) return LoadFile(f);
			return null;
		}

		public static T[] LoadAll<T>(string path) where T : Object { return LoadAll(path, typeof(T)).Cast<T>().ToArray(); }
		public static Object[] LoadAll(string path, Type systemTypeInstance)
		{
			var r = new List<Object>();
			string dir = Path.Combine(Root, (path ?? "").Replace('\\', '/').Trim('/'));
			if (Directory.Exists(dir))
				foreach (var f in Directory.GetFiles(dir, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
					if (systemTypeInstance.IsAssignableFrom(KindOf(f))) r.Add(LoadFile(f));
			foreach (var f in Candidates(path))
				if (systemTypeInstance.IsAssignableFrom(KindOf(f)) && !r.Contains(LoadFile(f))) r.Add(LoadFile(f));
			return r.ToArray();
		}

		/// <summary>
		/// Only the cache entry is dropped, so the next Load makes a new object from the file. The
		/// unloaded object itself stays usable, whereas the engine frees the asset.
		/// </summary>
		public static void UnloadAsset(Object assetToUnload)
		{
			foreach (var k in cache.Where(kv => ReferenceEquals(kv.Value, assetToUnload)).Select(kv => kv.Key).ToArray()) cache.Remove(k);
		}
	}

	public class WWW : CustomYieldInstruction, IDisposable
	{
		static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
		readonly Task task;
		byte[] _bytes;
		string _error;
		public Dictionary<string, string> responseHeaders = new Dictionary<string, string>();

		public WWW(string url) : this(url, (byte[])null) { }
		public WWW(string url, byte[] postData) : this(url, postData, null) { }
		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			Uri uri;
			if (!Uri.TryCreate(url, UriKind.Absolute, out uri)) { _error = "Malformed URL: " + url; task = Task.CompletedTask; return; }
			if (uri.IsFile)
			{
				try { _bytes = File.ReadAllBytes(uri.LocalPath); }
				catch (Exception e) { _error = "Couldn't open file " + uri.LocalPath + " (" + e.GetType().Name + ")"; }
				task = Task.CompletedTask;
				return;
			}
			// Runs and tests reach only this machine: any other host is refused without a connection.
			if ((uri.Scheme != "http" && uri.Scheme != "https") || !uri.IsLoopback) { _error = "Cannot connect to destination host (only this machine is reachable)"; task = Task.CompletedTask; return; }
			task = Task.Run(async () =>
			{
				try
				{
					var req = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, uri);
					if (postData != null) { req.Content = new ByteArrayContent(postData); req.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded"); }
					if (headers != null) foreach (var h in headers) if (!req.Headers.TryAddWithoutValidation(h.Key, h.Value) && req.Content != null) req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
					using (var resp = await http.SendAsync(req).ConfigureAwait(false))
					{
						_bytes = await resp.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
						foreach (var h in resp.Headers) responseHeaders[h.Key.ToUpperInvariant()] = string.Join(",", h.Value);
						if (!resp.IsSuccessStatusCode) _error = (int)resp.StatusCode + " " + resp.ReasonPhrase;
					}
				}
				catch (Exception e) { _error = e.InnerException != null ? e.InnerException.Message : e.Message; }
			});
		}

		internal static string Decode(byte[] b)
		{
			if (b == null) return "";
			string s = Encoding.UTF8.GetString(b);
			return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
		}

		internal void WaitForCompletion() { try { task.Wait(TimeSpan.FromSeconds(35)); } catch (AggregateException) { } }
		public bool isDone { get { return task.IsCompleted; } }
		public override bool keepWaiting { get { return !isDone; } }
		public string error { get { return isDone ? _error : null; } }
		public string text { get { return isDone ? Decode(_bytes) : ""; } }
		/// <summary>
		/// Does nothing, so a request still running is not cancelled, unlike the engine's WWW,
		/// which aborts it.
		/// </summary>
		public void Dispose() { }
	}
}
