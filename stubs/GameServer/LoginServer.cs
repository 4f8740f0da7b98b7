// Stand-in for the login server's getServerState.php / updateServerState.php: the server list and each identifier's logins,
// kept in a file of the data folder across starts.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace GameServerStandIn
{
	static class LoginServer
	{
		class Account
		{
			public int lastLoginId { get; set; }
			public List<int> loginedIdList { get; set; } = new List<int>();
		}

		static Dictionary<string, Account> accounts;
		static string file;

		// The accounts kept in dataPath (none kept when it is null).
		public static void Reset(string dataPath)
		{
			file = dataPath == null ? null : Path.Combine(dataPath, "loginServer.json");
			accounts = file != null && File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, Account>>(File.ReadAllText(file)) : new Dictionary<string, Account>();
		}

		static Account Get(JsonNode request)
		{
			string id = (string)request["identifier"] ?? string.Empty;
			Account a;
			if (!accounts.TryGetValue(id, out a))
			{
				accounts[id] = a = new Account();
			}
			return a;
		}

		// {identifier, language, version} -> the servers, this identifier's logins and a notice.
		public static JsonNode GetServerState(JsonNode request)
		{
			bool chinese = (string)request["language"] == "chinese";
			JsonObject param = State(Get(request), chinese);
			param["msgGonggao"] = new JsonObject
			{
				["isShowGonggao"] = true,
				["title"] = chinese ? "公告" : "Notice",
				["content"] = chinese ? "欢迎来到地狱勇士！" : "Welcome to Hell Warriors!",
			};
			return new JsonObject { ["isOk"] = true, ["param"] = param };
		}

		// {identifier, serverId} -> records the login.
		public static JsonNode UpdateServerState(JsonNode request)
		{
			Account a = Get(request);
			int serverId = (int)request["serverId"];
			a.lastLoginId = serverId;
			if (!a.loginedIdList.Contains(serverId))
			{
				a.loginedIdList.Add(serverId);
			}
			if (file != null)
			{
				File.WriteAllText(file, JsonSerializer.Serialize(accounts));
			}
			return new JsonObject { ["isOk"] = true, ["param"] = State(a, true) };
		}

		static JsonObject State(Account a, bool chinese)
		{
			var servers = new JsonArray();
			// three servers, the last one closed
			for (int id = 1; id <= 3; id++)
			{
				servers.Add(new JsonObject
				{
					["id"] = id,
					["ip"] = GameServer.address,
					["serverName"] = GameServer.appName,
					["name"] = chinese ? id + "区" : "Server " + id,
					["descr"] = id < 3 ? "" : (chinese ? "维护中" : "Maintenance"),
					["isNew"] = id == 2,
					["isOpened"] = id < 3,
				});
			}
			var logined = new JsonArray();
			foreach (int id in a.loginedIdList)
			{
				logined.Add(id);
			}
			return new JsonObject { ["msgServers"] = servers, ["lastLoginId"] = a.lastLoginId, ["loginedIdList"] = logined };
		}
	}
}
