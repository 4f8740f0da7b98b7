// Stand-in for Unity's player: boots the game (the boot scene's GameRoot), runs the frame loop and
// reads typed commands: click <path>, drag <path> <path>, text <path> <value>, touch, wait <seconds>, show, quit.
// It also starts the game's servers (the GameServer stand-in) on the addresses DebugSetting names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using FairyGUI;
using GameServerStandIn;
using UnityEngine;

namespace UnityPlayer
{
	public class Player
	{
		const float maxSettle = 30f;

		readonly TextWriter output;
		List<string> onScreen = new List<string>();
		// the windows of the last look, and those that opened since the last command
		Dictionary<string, Window> lastWindows = new Dictionary<string, Window>();
		HashSet<string> openedNow = new HashSet<string>();
		static bool serverRunning;

		static Player()
		{
			UnityHost.onReset += ResetGame;
		}

		// A fresh engine and game, PlayerPrefs and persistent data in dataPath (a new temp folder if null);
		// fresh servers too, unless servers is false (then nothing answers).
		public Player(TextWriter output, string dataPath = null, bool servers = true)
		{
			this.output = output;
			UnityHost.Reset();
			UnityHost.assetsPath = Path.Combine(RepoRoot(), "src", "Assets");
			StopServers();
			UnityHost.dataPath = dataPath ?? Path.Combine(Path.GetTempPath(), "HellWarriors-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(UnityHost.dataPath);
			if (servers)
			{
				DebugSetting.ChannelConfiguration urls = DebugSetting.Instance.CurChannelConfiguration;
				GameServer.Start(urls.loginUrl, urls.resUpdateUrl, Path.Combine(UnityHost.assetsPath, "StreamingAssets"), UnityHost.dataPath);
				serverRunning = true;
			}
			Scenes.HookUp();
			new GameObject("GameRoot").AddComponent<GameRoot>();
			Settle();
		}

		public static void StopServers()
		{
			if (serverRunning)
			{
				GameServer.Stop();
				serverRunning = false;
			}
		}

		// The game's statics that outlive a boot: UpdateManager's behaviour (made in its static constructor),
		// the runtime data and the table db.
		static void ResetGame()
		{
			const BindingFlags flags = BindingFlags.Static | BindingFlags.Instance | BindingFlags.NonPublic;
			if (!(typeof(UpdateManager).GetField("managerMono", flags).GetValue(null) as UpdateManagerMonoBehaviour))
			{
				typeof(UpdateManager).GetMethod("Init", flags).Invoke(null, null);
			}
			((System.Collections.IDictionary)typeof(DataManager).GetField("dataDict", flags).GetValue(DataManager.Instance)).Clear();
			typeof(DbManager).GetField("conn", flags).SetValue(DbManager.Instance, null);
		}

		public static string RepoRoot()
		{
			string dir = AppContext.BaseDirectory;
			while (dir != null && !File.Exists(Path.Combine(dir, "HellWarriors.sln")))
			{
				dir = Path.GetDirectoryName(dir);
			}
			return dir ?? Directory.GetCurrentDirectory();
		}

		// Runs one command line; false once the game should stop.
		public bool Run(string line)
		{
			string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
			{
				return true;
			}
			switch (words[0])
			{
				case "click":
				case "text":
					GObject obj = words.Length > 1 ? Find(words[1]) : null;
					if (obj == null)
					{
						output.WriteLine("? no " + (words.Length > 1 ? words[1] : "path"));
						return true;
					}
					// an exception in the game's handler is logged and play goes on, as in Unity's player
					try
					{
						if (words[0] == "click")
						{
							// a tap: touch begin, a frame, touch end and click
							Stage.inst.Touch(obj, true);
							Frame();
							Stage.inst.Touch(obj, false);
						}
						else if (obj is GTextInput input)
						{
							input.ReplaceText(words.Length > 2 ? words[2] : string.Empty);
						}
						else
						{
							obj.text = words.Length > 2 ? words[2] : string.Empty;
						}
					}
					catch (Exception e)
					{
						Debug.LogException(e);
					}
					break;
				case "drag":
					GObject from = words.Length > 2 ? Find(words[1]) : null, to = words.Length > 2 ? Find(words[2]) : null;
					if (from == null || to == null)
					{
						output.WriteLine("? drag <path> <path>");
						return true;
					}
					// touch begin on the first, a frame, the touch moves onto the second (a draggable object starts
					// its drag), a frame, touch end there (the drop)
					try
					{
						Stage.inst.Touch(from, true);
						Frame();
						Stage.inst.TouchMove(to);
						Frame();
						Stage.inst.Touch(to, false);
					}
					catch (Exception e)
					{
						Debug.LogException(e);
					}
					break;
				case "wait":
					double seconds;
					if (words.Length < 2 || !double.TryParse(words[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds))
					{
						output.WriteLine("? wait <seconds>");
						return true;
					}
					// whole frames, counted (a sum of frame times drifts over a long wait)
					for (long n = (long)Math.Ceiling(seconds / UnityHost.frameTime - 1e-3); n > 0; n--)
					{
						Frame();
					}
					break;
				case "show":
					foreach (Window win in Windows())
					{
						output.WriteLine(win.name);
						Print(win.contentPane, "  ", "");
					}
					break;
				case "touch":
					bool touched = false;
					try
					{
						touched = words.Length > 1 && Scenes.Touch(line.Trim().Substring(6).Trim());
					}
					catch (Exception e)
					{
						Debug.LogException(e);
						touched = true;
					}
					if (!touched)
					{
						output.WriteLine("? touch <x> <y> | touch <object>");
						return true;
					}
					break;
				case "quit":
					return false;
				default:
					output.WriteLine("? " + words[0]);
					return true;
			}
			Settle();
			return !UnityHost.quitRequested;
		}

		// Runs frames until nothing is pending (at most maxSettle seconds of game time), a little wall time
		// each, so that what waits on a server (HTTP, Photon) gets its answer within the game time it waits.
		void Settle()
		{
			Report();
			for (float t = 0; UnityHost.IsBusy && t < maxSettle; t += UnityHost.frameTime)
			{
				Frame();
				System.Threading.Thread.Sleep(2);
			}
			openedNow.Clear();
		}

		// A frame of the game, then of the servers (what falls due by the game's clock).
		void Frame()
		{
			UnityHost.Frame();
			if (serverRunning)
			{
				GameServer.Tick();
			}
			Report();
		}

		// Prints the windows that opened (+) or closed (-) since the last look; a window that closes
		// during the command that opened it (a toast) prints its texts first, since no `show` can see it.
		void Report()
		{
			List<string> now = new List<string>();
			Dictionary<string, Window> wins = new Dictionary<string, Window>();
			foreach (Window win in Windows())
			{
				now.Add(win.name);
				wins[win.name] = win;
			}
			foreach (string name in onScreen)
			{
				if (!now.Contains(name))
				{
					if (openedNow.Contains(name))
					{
						Print(lastWindows[name].contentPane, "  ", "");
					}
					output.WriteLine("- " + name);
				}
			}
			foreach (string name in now)
			{
				if (!onScreen.Contains(name))
				{
					output.WriteLine("+ " + name);
					openedNow.Add(name);
				}
			}
			onScreen = now;
			lastWindows = wins;
		}

		static List<Window> Windows()
		{
			List<Window> list = new List<Window>();
			foreach (GObject child in GRoot.inst.GetChildren())
			{
				if (child is Window win && win.contentPane != null)
				{
					list.Add(win);
				}
			}
			return list;
		}

		// A shown window's name, then child names (a list item by its index), joined by '/'.
		public static GObject Find(string path)
		{
			string[] names = path.Split('/');
			GObject obj = Windows().Find(w => w.name == names[0]);
			obj = obj == null ? null : ((Window)obj).contentPane;
			for (int i = 1; i < names.Length && obj != null; i++)
			{
				GComponent com = obj as GComponent;
				int index;
				obj = com == null ? null
					: int.TryParse(names[i], out index) ? (index < com.numChildren ? com.GetChildAt(index) : null)
					: com.GetChild(names[i]);
			}
			return obj;
		}

		void Print(GComponent com, string indent, string path)
		{
			if (com == null)
			{
				return;
			}
			for (int i = 0; i < com.numChildren; i++)
			{
				GObject child = com.GetChildAt(i);
				if (!child.visible)
				{
					continue;
				}
				string childPath = path + (com is GList ? i.ToString() : child.name);
				string text = child.text;
				if (!string.IsNullOrEmpty(text) && !(child is GTextField && child.name == "title" && com.text == text))
				{
					output.WriteLine(indent + childPath + ": " + text);
				}
				Print(child as GComponent, indent, childPath + "/");
			}
		}
	}

	static class Program
	{
		static int Main(string[] args)
		{
			string data = UnityHost.dataPath;
			TextReader input = Console.In;
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] == "--data" && i + 1 < args.Length)
				{
					data = args[++i];
				}
				else if (args[i] == "--user" && i + 1 < args.Length)
				{
					UserManager.userId = args[++i];
				}
				else
				{
					input = File.OpenText(args[i]);
				}
			}
			Player player = new Player(Console.Out, data);
			string line;
			while ((line = input.ReadLine()) != null && player.Run(line))
			{
			}
			Player.StopServers();
			return 0;
		}
	}
}
