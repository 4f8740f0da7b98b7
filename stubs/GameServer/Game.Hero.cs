// Stand-in game server's hero ops: level-up, awakening, breakthrough, strengthening, lineup, slots, fusion, conversion.
// Costs and attributes come from the shipped table db through the game's own HeroUtil.
using System;
using System.Collections.Generic;
using System.Linq;
using ExitGames.Client.Photon;
using HellWarriors.Enum;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;

namespace GameServerStandIn
{
	static partial class Game
	{
		static readonly Random rng = new Random();

		// {2: hero id, 3: more} -> 2 MsgUpgradeHero, 3 PU (hero, gold): one level, or as many as the gold pays (10 at most).
		static OperationResponse UpgradeHeroLevel(Player p, Dictionary<byte, object> param)
		{
			MsgHero hero = p.msg.heroDict[(long)param[ParameterCode.value]];
			DictHero dict = DbManager.Instance.Get<DictHero>(hero.dictId);
			int count = 0, cost = 0, fight;
			if ((bool)param[ParameterCode.value2])
			{
				count = HeroUtil.GetHeroMaxUpgradeLevelCount(p.msg.propDict, hero, out cost, out fight);
			}
			else if (hero.level < dict.maxLevel)
			{
				count = 1;
				cost = HeroUtil.GetDictHeroLevel(hero.juexingTimes, hero.level, dict.upgradeGroupId).costGold;
			}
			if (count == 0 || p.PropCount(EnumProp.gold) < cost)
			{
				return Refuse(p, EnumLanguageTextId.jinbiBuzu);
			}
			hero.level += count;
			return Upgraded(p, hero, true, count, new List<int[]> { new[] { EnumProp.gold, cost } });
		}

		// {2: hero id} -> 2 MsgUpgradeHero, 3 PU: at the top level, the next awakening (level back to its start level).
		static OperationResponse UpgradeHeroJuexing(Player p, Dictionary<byte, object> param)
		{
			MsgHero hero = p.msg.heroDict[(long)param[ParameterCode.value]];
			DictHero dict = DbManager.Instance.Get<DictHero>(hero.dictId);
			DictHeroJuexing now = HeroUtil.GetDictHeroJuexing(hero.juexingTimes, dict.upgradeGroupId);
			DictHeroJuexing next = HeroUtil.GetDictHeroJuexing(hero.juexingTimes + 1, dict.upgradeGroupId);
			if (hero.level != dict.maxLevel || now == null || next == null)
			{
				return Refuse(p, EnumLanguageTextId.cailiaoBuzu);
			}
			List<int[]> cost = new List<int[]>(now.costPropList ?? new List<int[]>()) { new[] { EnumProp.gold, now.costGold } };
			if (!Enough(p, cost))
			{
				return Refuse(p, EnumLanguageTextId.cailiaoBuzu);
			}
			hero.juexingTimes++;
			hero.level = next.startLevel;
			return Upgraded(p, hero, true, 0, cost);
		}

		// {2: hero id} -> 2 MsgUpgradeHero, 3 PU: the breakthrough due at this strengthening count.
		static OperationResponse UpgradeHeroTupo(Player p, Dictionary<byte, object> param)
		{
			MsgHero hero = p.msg.heroDict[(long)param[ParameterCode.value]];
			DictHero dict = DbManager.Instance.Get<DictHero>(hero.dictId);
			DictHeroTupo tupo = HeroUtil.GetDictHeroTupo(hero.tupoTimes, hero.qianghuaTimes, dict.upgradeGroupId);
			if (tupo == null || hero.tupoTimes >= dict.maxTupoTimes || !Enough(p, tupo.costPropList))
			{
				return Refuse(p, EnumLanguageTextId.cailiaoBuzu);
			}
			hero.tupoTimes++;
			return Upgraded(p, hero, true, 0, tupo.costPropList);
		}

		// {2: hero id, 3: added rate} -> 2 MsgUpgradeHero, 3 PU: the materials (and the added rate's diamonds) go
		// either way; it succeeds with chenggonglv + added rate percent.
		static OperationResponse UpgradeHeroQianghua(Player p, Dictionary<byte, object> param)
		{
			MsgHero hero = p.msg.heroDict[(long)param[ParameterCode.value]];
			int addRate = (int)param[ParameterCode.value2];
			DictHero dict = DbManager.Instance.Get<DictHero>(hero.dictId);
			DictHeroQianghua now = HeroUtil.GetDictHeroQianghua(hero.qianghuaTimes, dict.upgradeGroupId);
			DictHeroQianghuaRate rate = DbManager.Instance.Get<DictHeroQianghuaRate>("select * from DictHeroQianghuaRate where addRate = " + addRate);
			if (now == null || rate == null || hero.qianghuaTimes >= dict.maxQianghuaTimes || HeroUtil.CheckHeroQianghuaState(hero, dict) != 0)
			{
				return Refuse(p, EnumLanguageTextId.cailiaoBuzu);
			}
			List<int[]> cost = new List<int[]>(now.costPropList ?? new List<int[]>()) { new[] { EnumProp.zuanshi, rate.costZuanshi } };
			if (!Enough(p, cost))
			{
				return Refuse(p, EnumLanguageTextId.cailiaoBuzu);
			}
			bool success = rng.Next(100) < now.chenggonglv + addRate;
			if (success)
			{
				hero.qianghuaTimes++;
			}
			return Upgraded(p, hero, success, 0, cost);
		}

		// {2: group index, 3: MsgGroupHeroUpdate list} -> 2 group index, 3 MsgHeroGroup, 4 PU (group fights).
		// ADD puts a hero in at its index, REPLACE sets the slot, DRAG takes it out; an empty or overfull group is refused.
		static OperationResponse UpdateGroupHero(Player p, Dictionary<byte, object> param)
		{
			int index = (int)param[ParameterCode.value];
			List<MsgGroupHeroUpdate> updates = ProtocolUtil.Deserialize<List<MsgGroupHeroUpdate>>((byte[])param[ParameterCode.value2]) ?? new List<MsgGroupHeroUpdate>();
			List<long> ids = new List<long>(p.msg.heroGroups[index].heroIdList);
			foreach (MsgGroupHeroUpdate u in updates)
			{
				if (!p.msg.heroDict.ContainsKey(u.heroId))
				{
					return Refuse(p, EnumLanguageTextId.weixuanzeyongbing);
				}
				switch (u.updateMode)
				{
					case UpdateMode.ADD:
						ids.Remove(u.heroId);
						ids.Insert(Math.Min(Math.Max(u.heroIndex, 0), ids.Count), u.heroId);
						break;
					case UpdateMode.REPLACE:
						if (u.heroIndex < 0 || u.heroIndex >= ids.Count)
						{
							return Refuse(p, EnumLanguageTextId.weixuanzeyongbing);
						}
						ids[u.heroIndex] = u.heroId;
						break;
					case UpdateMode.DRAG:
						ids.Remove(u.heroId);
						break;
				}
			}
			if (ids.Count == 0)
			{
				return Refuse(p, EnumLanguageTextId.zhenrongbunengkong);
			}
			if (ids.Count > p.msg.maxGroupHeroCount || new HashSet<long>(ids).Count != ids.Count)
			{
				return Refuse(p, EnumLanguageTextId.chaochuyongbingshangxian);
			}
			p.msg.heroGroups[index].heroIdList = ids;
			p.msg.curGroupIndex = index;
			var pu = new MsgPlayerUpdate { groupFights = GroupFights(p) };
			return Ok(index, Proto(p.msg.heroGroups[index]), Proto(pu));
		}

		// {} -> 2 PU (the cost), 3 new lineup size: opens the next slot for the DictGroupHeroCount row's props.
		static OperationResponse BuyWeizhi(Player p, Dictionary<byte, object> param)
		{
			DictGroupHeroCount row = DbManager.Instance.Get<DictGroupHeroCount>(p.msg.maxGroupHeroCount + 1);
			if (row == null || !Enough(p, row.costPropList))
			{
				return Refuse(p, EnumLanguageTextId.cailiaoBuzu);
			}
			var pu = new MsgPlayerUpdate { propUpdateList = Spend(p, row.costPropList) };
			p.msg.maxGroupHeroCount = row.heroCount;
			return Ok(Proto(pu), p.msg.maxGroupHeroCount);
		}

		// {2: first hero, 3: second hero} -> 2 PU, 3 the second's talent index taken: the second hero (in no group)
		// is used up for the first's rongheCost diamonds, and the first's lowest talent goes up one level.
		static OperationResponse Ronghe(Player p, Dictionary<byte, object> param)
		{
			MsgHero first, second;
			if (!Pair(p, param, out first, out second) || InGroup(p, second.id))
			{
				return Refuse(p, EnumLanguageTextId.weixuanzeyongbing);
			}
			var cost = new List<int[]> { new[] { EnumProp.zuanshi, DbManager.Instance.Get<DictHero>(first.dictId).rongheCost } };
			if (!Enough(p, cost))
			{
				return Refuse(p, EnumLanguageTextId.zuanshiBuzu);
			}
			int minIndex, taken;
			HeroUtil.GetHeroTianfuMin(first, out minIndex);
			taken = Array.IndexOf(second.tianfuLevelArray, HeroUtil.GetHeroTianfuMax(second));
			first.tianfuLevelArray[minIndex]++;
			p.msg.heroDict.Remove(second.id);
			var pu = new MsgPlayerUpdate
			{
				propUpdateList = Spend(p, cost),
				heroUpdateList = new List<MsgHeroUpdate> { Calc(first), new MsgHeroUpdate { updateMode = (int)EnumDataUpdateMode.remove, hero = second } },
			};
			return Ok(Proto(pu), taken);
		}

		// {2: first hero, 3: second hero} -> 2 PU: the two swap level, awakening, strengthening and breakthrough
		// for the higher zhuanhuanCost in diamonds.
		static OperationResponse Zhuanhuan(Player p, Dictionary<byte, object> param)
		{
			MsgHero a, b;
			if (!Pair(p, param, out a, out b))
			{
				return Refuse(p, EnumLanguageTextId.weixuanzeyongbing);
			}
			int price = Math.Max(DbManager.Instance.Get<DictHero>(a.dictId).zhuanhuanCost, DbManager.Instance.Get<DictHero>(b.dictId).zhuanhuanCost);
			var cost = new List<int[]> { new[] { EnumProp.zuanshi, price } };
			if (!Enough(p, cost))
			{
				return Refuse(p, EnumLanguageTextId.zuanshiBuzu);
			}
			int level = a.level, juexing = a.juexingTimes, qianghua = a.qianghuaTimes, tupo = a.tupoTimes;
			a.level = b.level; a.juexingTimes = b.juexingTimes; a.qianghuaTimes = b.qianghuaTimes; a.tupoTimes = b.tupoTimes;
			b.level = level; b.juexingTimes = juexing; b.qianghuaTimes = qianghua; b.tupoTimes = tupo;
			var pu = new MsgPlayerUpdate { propUpdateList = Spend(p, cost), heroUpdateList = new List<MsgHeroUpdate> { Calc(a), Calc(b) }, groupFights = GroupFights(p) };
			return Ok(Proto(pu));
		}

		// Refused: push 103 with the reason, no answer the client acts on.
		static OperationResponse Refuse(Player p, EnumLanguageTextId reason)
		{
			Push(p, EventCode.Tishi, (int)reason, reason.ToString());
			return new OperationResponse { ReturnCode = 1 };
		}

		static OperationResponse Upgraded(Player p, MsgHero hero, bool success, int levels, List<int[]> cost)
		{
			var pu = new MsgPlayerUpdate { propUpdateList = Spend(p, cost), heroUpdateList = new List<MsgHeroUpdate> { Calc(hero) }, groupFights = GroupFights(p) };
			return Ok(Proto(new MsgUpgradeHero { isSuccessed = success, upgradeLevelCount = levels }), Proto(pu));
		}

		static bool Pair(Player p, Dictionary<byte, object> param, out MsgHero first, out MsgHero second)
		{
			p.msg.heroDict.TryGetValue((long)param[ParameterCode.value], out first);
			p.msg.heroDict.TryGetValue((long)param[ParameterCode.value2], out second);
			return first != null && second != null && first != second;
		}

		static bool InGroup(Player p, long heroId)
		{
			return p.msg.heroGroups.Exists(g => g.heroIdList.Contains(heroId));
		}

		static bool Enough(Player p, List<int[]> cost)
		{
			return cost == null || cost.TrueForAll(c => p.PropCount(c[0]) >= c[1]);
		}

		static List<MsgPropUpdate> Spend(Player p, List<int[]> cost)
		{
			var list = new List<MsgPropUpdate>();
			foreach (int[] c in cost ?? new List<int[]>())
			{
				if (c[1] > 0)
				{
					list.Add(p.SetProp(c[0], p.PropCount(c[0]) - c[1]));
				}
			}
			return list;
		}

		// The hero's attributes and fight worked out again, as an update.
		static MsgHeroUpdate Calc(MsgHero hero)
		{
			HeroUtil.CalcHeroAttribute(hero);
			return new MsgHeroUpdate { updateMode = (int)EnumDataUpdateMode.update, hero = hero };
		}

		static long[] GroupFights(Player p)
		{
			return p.Groups().Select(g => g.fight).ToArray();
		}
	}
}
