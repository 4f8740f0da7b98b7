// Stand-in game server's operations: one handler per op code, answering with the keys the client's request reads.
using System;
using System.Collections.Generic;
using ExitGames.Client.Photon;
using HellWarriors.Enum;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;

namespace GameServerStandIn
{
	static partial class Game
	{
		delegate OperationResponse Op(Player p, Dictionary<byte, object> param);

		static readonly Dictionary<byte, Op> ops = new Dictionary<byte, Op>
		{
			{ OperationRequestCode.ServerTime, ServerTime },
			{ OperationRequestCode.SetNewPlayer, SetNewPlayer },
			{ OperationRequestCode.CreateMineLevel, CreateMineLevel },
			{ OperationRequestCode.OpenMineLevelTile, OpenMineLevelTile },
			{ OperationRequestCode.OverMineLevel, OverMineLevel },
			{ OperationRequestCode.Jiegu, Jiegu },
			{ OperationRequestCode.ChangeGroup, ChangeGroup },
			{ OperationRequestCode.UpgradeHeroLevel, UpgradeHeroLevel },
			{ OperationRequestCode.UpgradeHeroJuexing, UpgradeHeroJuexing },
			{ OperationRequestCode.UpgradeHeroTupo, UpgradeHeroTupo },
			{ OperationRequestCode.UpgradeHeroQianghua, UpgradeHeroQianghua },
			{ OperationRequestCode.UpdateGroupHero, UpdateGroupHero },
			{ OperationRequestCode.BuyWeizhi, BuyWeizhi },
			{ OperationRequestCode.Ronghe, Ronghe },
			{ OperationRequestCode.Zhuanhuan, Zhuanhuan },
			{ OperationRequestCode.MianbaoAddCdTimeUp, MianbaoAddCdTimeUp },
			{ OperationRequestCode.VipEndTimeUp, (p, param) => Ok(Proto(p.Cd("yueka")), p.msg.vipLevel) },
			{ OperationRequestCode.WuxianLevelTimeUp, (p, param) => Ok(Proto(p.Cd("wuxianLevel"))) },
			{ OperationRequestCode.YuanliZhaohuanTimeUp, YuanliZhaohuanTimeUp },
			{ OperationRequestCode.YuanliZhaohuan, YuanliZhaohuan },
			{ OperationRequestCode.Choujiang, Choujiang },
			{ OperationRequestCode.GetRecharge, GetRecharge },
			{ OperationRequestCode.BuyHuodongBaoxiang, BuyHuodongBaoxiang },
			{ OperationRequestCode.BuyHuodongZiyuan, BuyHuodongZiyuan },
			{ OperationRequestCode.BuyJinbiTimesRefreshTimeUp, (p, param) => Ok(Proto(p.Cd("buyJinbiTimes"))) },
			{ OperationRequestCode.BuyMianbaoTimesRefreshTimeUp, (p, param) => Ok(Proto(p.Cd("buyMianbaoTimes"))) },
			{ OperationRequestCode.BuyHuodongBaoxiangRefreshTimeUp, (p, param) => Ok(Proto(p.Cd("huodongBaoxiang")), Proto(p.huodong.buyBaoxiangIdList)) },
			{ OperationRequestCode.BuyHuodongZiyuanRefreshTimeUp, (p, param) => Ok(Proto(p.Cd("huodongZiyuan")), Proto(p.huodong.buyZiyuanIdList)) },
			{ OperationRequestCode.PvpRankTimeUp, PvpRankTimeUp },
			{ OperationRequestCode.PvpRankCdTimeUp, PvpRankCdTimeUp },
			{ OperationRequestCode.PvpRank, PvpRank },
			{ OperationRequestCode.PvpRankFight, PvpRankFight },
			{ OperationRequestCode.JingjichangDuihuan, JingjichangDuihuan },
			{ OperationRequestCode.BuyProp, BuyProp },
			{ OperationRequestCode.BuyJinbi, BuyJinbi },
			{ OperationRequestCode.BuyMianbao, BuyMianbao },
			{ OperationRequestCode.Cheats, Cheats },
			{ OperationRequestCode.Duihuanma, Duihuanma },
			{ OperationRequestCode.OpenEmail, OpenEmail },
		};

		static readonly object gate = new object();
		static Dictionary<string, Player> players;

		public static void Reset()
		{
			players = new Dictionary<string, Player>();
			board = null;
		}

		public static OperationResponse OnOperation(ServerPeer peer, OperationRequest request)
		{
			lock (gate)
			{
				OperationResponse res = Answer(peer, request);
				res.Parameters = res.Parameters ?? new Dictionary<byte, object>();
				return res;
			}
		}

		static OperationResponse Answer(ServerPeer peer, OperationRequest request)
		{
			if (request.OperationCode == OperationRequestCode.LoginServer)
			{
				return Login(peer, request.Parameters);
			}
			var p = peer.state as Player;
			Op op;
			if (p == null || !ops.TryGetValue(request.OperationCode, out op))
			{
				return new OperationResponse { ReturnCode = 1, DebugMessage = p == null ? "not logged in" : "unknown operation " + request.OperationCode };
			}
			return op(p, request.Parameters ?? new Dictionary<byte, object>());
		}

		public static void OnDisconnect(ServerPeer peer)
		{
			lock (gate)
			{
				Drop(peer);
			}
		}

		static void Drop(ServerPeer peer)
		{
			var p = peer.state as Player;
			if (p != null && p.peer == peer)
			{
				p.peer = null;
			}
		}

		// Values under keys 2, 3, 4... in order.
		static OperationResponse Ok(params object[] values)
		{
			var param = new Dictionary<byte, object>();
			for (int i = 0; i < values.Length; i++)
			{
				param[(byte)(ParameterCode.value + i)] = values[i];
			}
			return new OperationResponse { ReturnCode = ReturnCode.Success, Parameters = param };
		}

		static byte[] Proto(object msg)
		{
			return ProtocolUtil.Serialize(msg);
		}

		static void Push(Player p, byte code, params object[] values)
		{
			if (p.peer != null)
			{
				p.peer.SendEvent(new EventData { Code = code, Parameters = Ok(values).Parameters });
			}
		}

		// {2: user id[, 3: client majorVersion]} -> 2 MsgPlayer, 3 MsgMineLevel, 4 recharge records (none), 5 MsgHuodong[, 6 client version still served].
		static OperationResponse Login(ServerPeer peer, Dictionary<byte, object> param)
		{
			string userId = (string)param[ParameterCode.value];
			Player p;
			if (!players.TryGetValue(userId, out p))
			{
				players[userId] = p = Player.Create(userId);
			}
			peer.state = p;
			p.peer = peer;
			OperationResponse res = Ok(Proto(p.LoginMsg()), Proto(p.mineLevel), null, Proto(p.huodong));
			if (param.ContainsKey(ParameterCode.value2))
			{
				res.Parameters[(byte)6] = (int)param[ParameterCode.value2] >= GameServer.MajorVersion();
			}
			return res;
		}

		// Push 101 to each player online whose mail refresh time has come: a fresh countdown and the mail list.
		internal static void Tick()
		{
			lock (gate)
			{
				foreach (Player p in players.Values)
				{
					if (p.peer != null && p.Due("emailRefresh"))
					{
						Push(p, EventCode.EmailRefresh, Proto(p.Cd("emailRefresh")), Proto(p.msg.emailList));
					}
				}
			}
		}

		static OperationResponse ServerTime(Player p, Dictionary<byte, object> param)
		{
			return Ok(new DateTimeOffset(GameServer.Now).ToUnixTimeMilliseconds());
		}

		// {2: name, 3: DictHeroPreset id} -> 2 hero groups, 3 PU (the preset's hero), 4 name. A bad name gets push 103.
		static OperationResponse SetNewPlayer(Player p, Dictionary<byte, object> param)
		{
			string name = ((string)param[ParameterCode.value] ?? string.Empty).Trim();
			DictHeroPreset preset = Tables.Get<DictHeroPreset>((int)param[ParameterCode.value2]);
			if (name.Length == 0 || !string.IsNullOrEmpty(p.msg.name) || preset == null)
			{
				Push(p, EventCode.Tishi, (int)EnumLanguageTextId.nameBuhefa, "SetNewPlayer refused: " + name);
				return new OperationResponse { ReturnCode = 1 };
			}
			p.msg.name = name;
			var pu = new MsgPlayerUpdate { heroUpdateList = new List<MsgHeroUpdate> { p.AddHero(preset.dictHeroId, 0) } };
			p.FillEmptyGroups();
			return Ok(Proto(p.Groups()), Proto(pu), name);
		}

		// {2: DictMineLevel id} -> 2 MsgMineLevel (all tiles closed but the entrance), 3 PU (one bread) or the endless levels' countdown (keys left).
		static OperationResponse CreateMineLevel(Player p, Dictionary<byte, object> param)
		{
			int id = (int)param[ParameterCode.value];
			bool wuxian = id >= Player.wuxianLevelFirstId;
			long bread = p.PropCount(EnumProp.mianbao);
			if (wuxian ? p.Cd("wuxianLevel").refreshTimes <= 0 : bread <= 0)
			{
				Push(p, EventCode.Tishi, (int)(wuxian ? EnumLanguageTextId.yaoshiBuzu : EnumLanguageTextId.mianbaoBuzu), "no bread or key");
				return new OperationResponse { ReturnCode = 1 };
			}
			int entrance = Player.levelWidth / 2;
			var tiles = new int[Player.levelWidth * Player.levelHeight];
			for (int i = 0; i < tiles.Length; i++)
			{
				tiles[i] = Player.levelTileId;
			}
			MsgMineLevel last = p.mineLevel;
			p.mineLevel = new MsgMineLevel
			{
				dictMineLevelId = id,
				levelType = (int)(wuxian ? EnumGameLevelType.wuxian : EnumGameLevelType.putong),
				tileIdArray = tiles,
				tileIndex = entrance,
				openedIndexList = new List<int> { entrance },
				depth = 0,
			};
			NewLevel(p, p.mineLevel, last);
			// an endless level takes one of the keys (the countdown's refreshTimes)
			p.timesLeft["wuxianLevel"] -= wuxian ? 1 : 0;
			object third = wuxian ? Proto(p.Cd("wuxianLevel"))
				: Proto(new MsgPlayerUpdate { propUpdateList = new List<MsgPropUpdate> { p.SetProp(EnumProp.mianbao, bread - 1) } });
			return Ok(Proto(p.mineLevel), third);
		}

		// {2: group index}; the client reads no answer.
		static OperationResponse ChangeGroup(Player p, Dictionary<byte, object> param)
		{
			int index = (int)param[ParameterCode.value];
			if (index >= 0 && index < p.msg.heroGroups.Count)
			{
				p.msg.curGroupIndex = index;
			}
			return Ok();
		}

		// -> 2 fresh countdown, 3 PU: one more bread, up to the cap, when the countdown has run out (been renewed).
		static OperationResponse MianbaoAddCdTimeUp(Player p, Dictionary<byte, object> param)
		{
			long bread = p.PropCount(EnumProp.mianbao);
			var pu = new MsgPlayerUpdate { propUpdateList = new List<MsgPropUpdate>() };
			MsgCountDownTimeUp cd = p.Cd("mianbaoAddCd");
			if (cd.refreshTimes != p.mianbaoRenewal && bread < Player.mianbaoMax)
			{
				pu.propUpdateList.Add(p.SetProp(EnumProp.mianbao, bread + 1));
			}
			p.mianbaoRenewal = cd.refreshTimes;
			return Ok(Proto(cd), Proto(pu));
		}
	}
}
