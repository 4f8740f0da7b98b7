// Stand-in game server: summons, the recharge list and paid orders (push 102), the event chests and resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using ExitGames.Client.Photon;
using HellWarriors.Enum;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using UnityEngine;

namespace GameServerStandIn
{
	static partial class Game
	{
		// DictRecharge.propId of the monthly card (ShangchengView), its vip level.
		const int yuekaPropId = 6, yuekaVipLevel = 1;
		static readonly System.Random random = new System.Random();
		static DbManager tables;

		// The server's tables: the chinese table db the client ships.
		static DbManager Tables
		{
			get
			{
				if (tables == null)
				{
					string sql = Directory.GetFiles(GameServer.streamingAssetsPath, "db.sql", SearchOption.AllDirectories).First(f => f.Contains("chinese"));
					tables = new DbManager();
					tables.ChangeDb(new TextAsset(File.ReadAllText(sql)));
				}
				return tables;
			}
		}

		static DictPlayer DictPlayerOf(int vipLevel)
		{
			return Tables.Get<DictPlayer>("select * from DictPlayer where vipLevel = " + vipLevel);
		}

		// A new player's event chests and resources: those of the first chapter, each once.
		internal static void InitShop(Player p)
		{
			int chapter = p.msg.openedMaxChapterId;
			p.huodong.buyBaoxiangIdList = Tables.GetList<DictHuodongBaoxiang>("select * from DictHuodongBaoxiang where dictChapterId = " + chapter).ConvertAll(b => b.id);
			p.huodong.buyZiyuanIdList = Tables.GetList<DictHuodongZiyuan>("select * from DictHuodongZiyuan where dictChapterId = " + chapter).ConvertAll(z => z.id);
			p.huodong.buyBaoxiangRemainTimesArray = Enumerable.Repeat(1, 8).ToArray();
			p.huodong.buyZiyuanRemainTimesArray = Enumerable.Repeat(1, 8).ToArray();
			if (p.userId == "player1")
			{
				p.SetProp(EnumProp.yuanlisuipian, 25);
			}
		}

		// The yuanli summon countdown, refreshTimes = summons left; a renewed countdown brings back the times and new heroes.
		internal static MsgCountDownTimeUp YuanliCd(Player p)
		{
			MsgCountDownTimeUp cd = p.Cd("yuanliZhaohuan");
			if (cd.refreshTimes != p.yuanliRenewal)
			{
				DictPlayer dictPlayer = DictPlayerOf(p.msg.vipLevel);
				DictChapter chapter = Tables.Get<DictChapter>(p.msg.openedMaxChapterId);
				p.yuanliRenewal = cd.refreshTimes;
				p.yuanliTimes = dictPlayer.maxYuanliZhaohuanTimes;
				List<int> gens = p.msg.yuanliZhaohuanHeroGenList = new List<int>();
				for (int i = 0; i < dictPlayer.yuanliZhaohuanYongbingCount; i++)
				{
					gens.Add(PickGen(new[] { chapter.yuanliZhaohuanGenGroupId }, gens).id);
				}
			}
			cd.refreshTimes = p.yuanliTimes;
			return cd;
		}

		static OperationResponse Fail()
		{
			return new OperationResponse { ReturnCode = 1 };
		}

		// A refusal the player sees: push 103 with the text id.
		static bool Refused(Player p, bool refuse, EnumLanguageTextId text)
		{
			if (refuse)
			{
				Push(p, EventCode.Tishi, (int)text, "refused: " + text);
			}
			return refuse;
		}

		static bool HeroesFull(Player p)
		{
			return Refused(p, p.msg.heroDict.Count >= DictPlayerOf(p.msg.vipLevel).maxHeroCount, EnumLanguageTextId.chaochuyongbingshangxian);
		}

		static MsgPlayerUpdate Take(Player p, int propId, int count)
		{
			return new MsgPlayerUpdate { propUpdateList = new List<MsgPropUpdate> { p.SetProp(propId, p.PropCount(propId) - count) } };
		}

		// A DictHeroGen of the groups, by weight, one not in `except` while there is one.
		static DictHeroGen PickGen(int[] groups, List<int> except = null)
		{
			List<DictHeroGen> gens = Tables.GetList<DictHeroGen>("select * from DictHeroGen where genGroupId in (" + string.Join(",", groups) + ") order by id");
			if (except != null && gens.Exists(g => !except.Contains(g.id)))
			{
				gens.RemoveAll(g => except.Contains(g.id));
			}
			int r = random.Next(gens.Sum(g => g.weight));
			return gens.FirstOrDefault(g => (r -= g.weight) < 0) ?? gens[0];
		}

		// count heroes, the first `special` of them from the special groups.
		static List<MsgHeroUpdate> GenHeroes(Player p, int count, int special, int[] specialGroups, int[] otherGroups)
		{
			var list = new List<MsgHeroUpdate>();
			for (int i = 0; i < count; i++)
			{
				list.Add(p.AddHero(PickGen(i < special ? specialGroups : otherGroups).dictHeroId, -1));
			}
			return list;
		}

		// {2: DictHeroGen id of the list} -> 2 countdown (summons left), 3 gen list, 4 PU (the hero, the fragments spent).
		static OperationResponse YuanliZhaohuan(Player p, Dictionary<byte, object> param)
		{
			int genId = (int)param[ParameterCode.value];
			MsgCountDownTimeUp cd = YuanliCd(p);
			DictHeroGen gen = Tables.Get<DictHeroGen>(genId);
			if (gen == null || !p.msg.yuanliZhaohuanHeroGenList.Contains(genId))
			{
				return Fail();
			}
			int cost = Tables.Get<DictHero>(gen.dictHeroId).yuanliZhaohuanCost;
			if (Refused(p, p.yuanliTimes <= 0, EnumLanguageTextId.zhaohuanCishuBuzu)
				|| Refused(p, p.PropCount(EnumProp.yuanlisuipian) < cost, EnumLanguageTextId.yuanlisuipianBuzu) || HeroesFull(p))
			{
				return Fail();
			}
			MsgPlayerUpdate pu = Take(p, EnumProp.yuanlisuipian, cost);
			pu.heroUpdateList = new List<MsgHeroUpdate> { p.AddHero(gen.dictHeroId, -1) };
			cd.refreshTimes = --p.yuanliTimes;
			return Ok(Proto(cd), Proto(p.msg.yuanliZhaohuanHeroGenList), Proto(pu));
		}

		// -> 2 countdown, 3 gen list.
		static OperationResponse YuanliZhaohuanTimeUp(Player p, Dictionary<byte, object> param)
		{
			return Ok(Proto(YuanliCd(p)), Proto(p.msg.yuanliZhaohuanHeroGenList));
		}

		// {2: DictChoujiang id} -> 2 PU (the heroes, the diamonds spent).
		static OperationResponse Choujiang(Player p, Dictionary<byte, object> param)
		{
			DictChoujiang c = Tables.Get<DictChoujiang>((int)param[ParameterCode.value]);
			if (c == null)
			{
				return Fail();
			}
			if (Refused(p, p.PropCount(EnumProp.zuanshi) < c.choujiangCost, EnumLanguageTextId.zuanshiBuzu) || HeroesFull(p))
			{
				return Fail();
			}
			MsgPlayerUpdate pu = Take(p, EnumProp.zuanshi, c.choujiangCost);
			pu.heroUpdateList = GenHeroes(p, c.allTimes, c.specialTimes, c.specialHeroGenGroupArray, c.otherHeroGenGroupArray);
			return Ok(Proto(pu));
		}

		// -> 2 the recharge list (DictRecharge rows).
		static OperationResponse GetRecharge(Player p, Dictionary<byte, object> param)
		{
			return Ok(Proto(Tables.GetList<DictRecharge>("select * from DictRecharge order by id").ConvertAll(r => new MsgDictRecharge
			{
				id = r.id, name = r.name, descr = r.descr, propId = r.propId, propCount = r.propCount, firstAddCount = r.firstAddCount,
				firstDescr = r.firstDescr, productId = r.productId, currencyType = r.currencyType, price = r.price, rmb = r.rmb, propRate = r.propRate,
			})));
		}

		// {2: DictHuodongBaoxiang id} -> 2 PU (the heroes, the diamonds spent), 3 times left by baoxiangType.
		static OperationResponse BuyHuodongBaoxiang(Player p, Dictionary<byte, object> param)
		{
			int id = (int)param[ParameterCode.value];
			DictHuodongBaoxiang b = Tables.Get<DictHuodongBaoxiang>(id);
			int[] left = p.huodong.buyBaoxiangRemainTimesArray;
			if (b == null || !p.huodong.buyBaoxiangIdList.Contains(id))
			{
				return Fail();
			}
			if (Refused(p, left[b.baoxiangType] <= 0, EnumLanguageTextId.unableToRepeatBuy)
				|| Refused(p, p.PropCount(EnumProp.zuanshi) < b.cost, EnumLanguageTextId.zuanshiBuzu) || HeroesFull(p))
			{
				return Fail();
			}
			MsgPlayerUpdate pu = Take(p, EnumProp.zuanshi, b.cost);
			pu.heroUpdateList = GenHeroes(p, b.allTimes, b.specialTimes, b.specialHeroGenGroupArray, b.otherHeroGenGroupArray);
			left[b.baoxiangType]--;
			return Ok(Proto(pu), Proto(left));
		}

		// {2: DictHuodongZiyuan id} -> 2 PU (the props, the diamonds spent), 3 times left by ziyuanType.
		static OperationResponse BuyHuodongZiyuan(Player p, Dictionary<byte, object> param)
		{
			int id = (int)param[ParameterCode.value];
			DictHuodongZiyuan z = Tables.Get<DictHuodongZiyuan>(id);
			int[] left = p.huodong.buyZiyuanRemainTimesArray;
			if (z == null || !p.huodong.buyZiyuanIdList.Contains(id))
			{
				return Fail();
			}
			if (Refused(p, left[z.ziyuanType] <= 0, EnumLanguageTextId.unableToRepeatBuy)
				|| Refused(p, p.PropCount(EnumProp.zuanshi) < z.cost, EnumLanguageTextId.zuanshiBuzu))
			{
				return Fail();
			}
			MsgPlayerUpdate pu = Take(p, EnumProp.zuanshi, z.cost);
			pu.propUpdateList.Add(p.SetProp(z.propId, p.PropCount(z.propId) + z.count));
			left[z.ziyuanType]--;
			return Ok(Proto(pu), Proto(left));
		}

		// The billing platform's notice of a paid order {identifier, rechargeId, orderId} (POST pay.php):
		// the goods (first purchase: plus firstAddCount; the monthly card: vip level) go to the player by push 102.
		internal static JsonNode Recharge(JsonNode request)
		{
			lock (gate)
			{
				Player p;
				DictRecharge r = Tables.Get<DictRecharge>((int)request["rechargeId"]);
				if (!players.TryGetValue((string)request["identifier"] ?? string.Empty, out p) || r == null)
				{
					return new JsonObject { ["isOk"] = false };
				}
				int[] times = p.msg.rechargeTimesArray;
				var msg = new MsgRechrge { rechargeId = r.id, orderId = (string)request["orderId"], playerUpdate = new MsgPlayerUpdate { propUpdateList = new List<MsgPropUpdate>() } };
				if (r.propId == yuekaPropId)
				{
					p.yuanliTimes += DictPlayerOf(yuekaVipLevel).maxYuanliZhaohuanTimes - DictPlayerOf(p.msg.vipLevel).maxYuanliZhaohuanTimes;
					p.msg.vipLevel = yuekaVipLevel;
					msg.yueka = new MsgYueka
					{
						vipLevel = yuekaVipLevel,
						yuekaTimeUp = new MsgCountDownTimeUp { refreshTimes = r.propCount, waitingTime = p.Cd("yueka").waitingTime },
						wuxianLevelTimeUp = p.Cd("wuxianLevel"),
						yuanlizhaohuanTimeUp = YuanliCd(p),
						pvpRankTimpUp = ArenaRefreshCd(p, RivalOf(p)),
					};
				}
				else
				{
					msg.playerUpdate.propUpdateList.Add(p.SetProp(r.propId, p.PropCount(r.propId) + r.propCount + (times[r.id] == 0 ? r.firstAddCount : 0)));
				}
				times[r.id]++;
				msg.rechargeTimesArray = times;
				Push(p, EventCode.Recharge, Proto(msg));
				return new JsonObject { ["isOk"] = true };
			}
		}
	}
}
