// Stand-in for the game's servers (not the real server, none of its rules): the login server and the
// resource-update server over HTTP, and the Photon game server, all on loopback, players kept in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
using ExitGames.Client.Photon;

namespace GameServerStandIn
{
	public static class GameServer
	{
		public const string appName = "HellWarriors";

		static HttpListener http;
		static PhotonServer photon;
		internal static string streamingAssetsPath;
		static readonly object gate = new object();

		// The game server's "host:port", as the server list gives it.
		public static string address;
		static DateTime started;

		// Now by the game's clock (the engine's time, which the host's frames advance), from the start's wall clock on.
		internal static DateTime Now => started.AddSeconds(UnityEngine.Time.realtimeSinceStartupAsDouble);

		// loginUrl/resUpdateUrl: the http://127.0.0.1:<port>/ bases the client's settings name; the game server takes a free port.
		// The login server keeps its accounts in dataPath.
		public static void Start(string loginUrl, string resUpdateUrl, string streamingAssets, string dataPath)
		{
			streamingAssetsPath = streamingAssets;
			started = DateTime.UtcNow.AddSeconds(-UnityEngine.Time.realtimeSinceStartupAsDouble);
			Game.Reset();
			LoginServer.Reset(dataPath);
			photon = new PhotonServer(appName, Game.OnOperation);
			photon.onDisconnect = Game.OnDisconnect;
			address = "127.0.0.1:" + photon.Start();
			http = new HttpListener();
			foreach (string url in new HashSet<string> { Prefix(loginUrl), Prefix(resUpdateUrl) })
			{
				http.Prefixes.Add(url);
			}
			http.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		// What falls due by the game's clock: the host calls it every frame.
		public static void Tick()
		{
			Game.Tick();
		}

		public static void Stop()
		{
			http.Close();
			photon.Stop();
		}

		static string Prefix(string url)
		{
			return url.EndsWith("/") ? url : url + "/";
		}

		static void Serve()
		{
			try
			{
				while (true)
				{
					HttpListenerContext c = http.GetContext();
					ThreadPool.QueueUserWorkItem(_ => Answer(c));
				}
			}
			catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException)
			{
			}
		}

		static void Answer(HttpListenerContext c)
		{
			string path = c.Request.Url.AbsolutePath;
			byte[] body = null;
			try
			{
				if (c.Request.HttpMethod == "POST")
				{
					JsonNode request = JsonNode.Parse(new StreamReader(c.Request.InputStream).ReadToEnd());
					JsonNode answer;
					lock (gate)
					{
						answer = path.EndsWith("/getServerState.php") ? LoginServer.GetServerState(request)
							: path.EndsWith("/updateServerState.php") ? LoginServer.UpdateServerState(request)
							: path.EndsWith("/pay.php") ? Game.Recharge(request) : null;
					}
					if (answer != null)
					{
						body = Encoding.UTF8.GetBytes(answer.ToJsonString());
						c.Response.ContentType = "application/json";
					}
				}
				else
				{
					body = UpdateFile(path);
				}
			}
			catch (JsonException)
			{
				c.Response.StatusCode = 400;
			}
			if (body == null && c.Response.StatusCode == 200)
			{
				c.Response.StatusCode = 404;
			}
			if (body != null)
			{
				c.Response.OutputStream.Write(body, 0, body.Length);
			}
			c.Response.Close();
		}

		// The update server serves the shipped StreamingAssets: GET .../<platform>/<file>.
		static byte[] UpdateFile(string path)
		{
			string[] parts = path.Trim('/').Split('/');
			if (parts.Length < 2 || Array.IndexOf(parts, "..") >= 0)
			{
				return null;
			}
			string file = Path.Combine(streamingAssetsPath, parts[parts.Length - 2], parts[parts.Length - 1]);
			return File.Exists(file) ? File.ReadAllBytes(file) : null;
		}

		// majorVersion of the shipped version.txt of a platform (0 when absent).
		internal static int MajorVersion()
		{
			foreach (string dir in Directory.Exists(streamingAssetsPath) ? Directory.GetDirectories(streamingAssetsPath) : new string[0])
			{
				string file = Path.Combine(dir, "version.txt");
				if (File.Exists(file))
				{
					return JsonNode.Parse(File.ReadAllText(file))["majorVersion"].GetValue<int>();
				}
			}
			return 0;
		}
	}
}
