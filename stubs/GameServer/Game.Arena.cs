// Stand-in game server's arena: the rank board it keeps (bots, then players as they come), the rank list (29),
// its countdowns (30, 32), a challenge (18: a short fight process between the two groups), the hero exchange (31), the shop (34).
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
		// One place on the board: a bot (player null) or a player.
		class Rival
		{
			public long id;
			public string name;
			public int level;
			public List<int> heroes;
			public Player player;
			public DateTime cdEnd;
			public int fightsLeft;
			// the day (pvpRank renewals) the fights were given for
			public int day;
			public List<int> duihuan;
		}

		const int bots = 10, fightListCount = 5, topCount = 10;
		static List<Rival> board;

		// The bots: rank r holds level bots + 1 - r heroes.
		static List<Rival> Board
		{
			get
			{
				if (board == null)
				{
					board = new List<Rival>();
					for (int r = 1; r <= bots; r++)
					{
						board.Add(new Rival { id = -r, name = "bot" + r, level = bots + 1 - r, heroes = new List<int> { 1 + r % 3, 1 + (r + 1) % 3, 1 + (r + 2) % 3 } });
					}
				}
				return board;
			}
		}

		// The player's place, taken at the bottom the first time.
		static Rival RivalOf(Player p)
		{
			Rival me = Board.Find(r => r.player == p);
			if (me == null)
			{
				DictPlayer dp = DictPlayerOf(p.msg.vipLevel);
				me = new Rival { id = p.msg.id, player = p, fightsLeft = dp.pvpRankFightTimes, duihuan = new List<int>() };
				foreach (DictHeroGen gen in Tables.GetList<DictHeroGen>("select * from DictHeroGen where genGroupId = 1 order by id"))
				{
					if (me.duihuan.Count < dp.jingjichangDuihuanYongbingCount)
					{
						me.duihuan.Add(gen.id);
					}
				}
				Board.Add(me);
			}
			if (me.player != null)
			{
				me.name = p.msg.name;
				me.heroes = p.msg.heroGroups[p.msg.curGroupIndex].heroIdList.ConvertAll(id => p.msg.heroDict[id].dictId);
				me.level = 1;
				foreach (long id in p.msg.heroGroups[p.msg.curGroupIndex].heroIdList)
				{
					me.level = Math.Max(me.level, p.msg.heroDict[id].level);
				}
			}
			return me;
		}

		static int Life(int level) => heroLife + 10 * (level - 1);
		static int Attack(int level) => heroAttack + 5 * (level - 1);

		static MsgPvpRankEnemy Enemy(Rival r)
		{
			return new MsgPvpRankEnemy
			{
				ranking = Board.IndexOf(r) + 1,
				enemyId = r.id,
				name = r.name,
				fight = r.heroes.Count * (Life(r.level) + Attack(r.level)),
				firstHeroDictId = r.heroes.Count > 0 ? r.heroes[0] : 0,
				heros = r.heroes.ConvertAll(h => new MsgPvpRankEnemyHero { dictHeroId = h }),
			};
		}

		static List<MsgFightUnit> Units(Rival r)
		{
			return r.heroes.ConvertAll(h => new MsgFightUnit { name = "hero" + h, resName = "hero_" + h, maxLife = Life(r.level), curLife = Life(r.level), roleEffectId = 1, quality = 1, buffDict = new Dictionary<int, int>() });
		}

		// The four fight attributes at the group's level less one (never empty: an empty map reaches the client as null).
		static Dictionary<int, int[]> Fenglinhuoshan(Rival r)
		{
			var levels = new Dictionary<int, int[]>();
			for (int a = (int)EnumFightAttributeType.feng; a <= (int)EnumFightAttributeType.shan; a++)
			{
				levels[a] = new[] { r.level - 1 };
			}
			return levels;
		}

		static MsgCountDownTimeUp ArenaCd(Rival me)
		{
			return new MsgCountDownTimeUp { refreshTimes = me.fightsLeft, waitingTime = Math.Max(0, (me.cdEnd - GameServer.Now).TotalSeconds) };
		}

		static MsgCountDownTimeUp ArenaRefreshCd(Player p, Rival me)
		{
			MsgCountDownTimeUp cd = p.Cd("pvpRank");
			if (cd.refreshTimes != me.day)
			{
				me.day = cd.refreshTimes;
				me.fightsLeft = DictPlayerOf(p.msg.vipLevel).pvpRankFightTimes;
			}
			cd.refreshTimes = me.fightsLeft;
			return cd;
		}

		// The board as the player sees it: the ranks just above (below too, at the top), the top list, the countdowns.
		static MsgPvpRank PvpRankMsg(Player p)
		{
			Rival me = RivalOf(p);
			int rank = Board.IndexOf(me) + 1;
			int from = Math.Max(0, Math.Min(rank - 1 - fightListCount, Board.Count - 1 - fightListCount));
			var msg = new MsgPvpRank { ranking = rank, fightList = new List<MsgPvpRankEnemy>(), topList = new List<MsgPvpRankEnemy>(), duihuanHeroGenList = me.duihuan };
			for (int i = from; i < Board.Count && msg.fightList.Count < fightListCount; i++)
			{
				if (Board[i] != me)
				{
					msg.fightList.Add(Enemy(Board[i]));
				}
			}
			for (int i = 0; i < Math.Min(topCount, Board.Count); i++)
			{
				msg.topList.Add(Enemy(Board[i]));
			}
			msg.refreshTimeUp = ArenaRefreshCd(p, me);
			msg.cdTimeUp = ArenaCd(me);
			return msg;
		}

		// -> 2 MsgPvpRank; a locked arena: rc 1, 2 the DictUnlock id.
		static OperationResponse PvpRank(Player p, Dictionary<byte, object> param)
		{
			if (!p.msg.unlockArray[EnumUnlockId.OPEN_JINGJI_SYSTEM])
			{
				return new OperationResponse { ReturnCode = 1, Parameters = new Dictionary<byte, object> { { ParameterCode.value, EnumUnlockId.OPEN_JINGJI_SYSTEM } } };
			}
			return Ok(Proto(PvpRankMsg(p)));
		}

		static OperationResponse PvpRankTimeUp(Player p, Dictionary<byte, object> param)
		{
			Rival me = RivalOf(p);
			return Ok(Proto(ArenaRefreshCd(p, me)), Proto(me.duihuan));
		}

		static OperationResponse PvpRankCdTimeUp(Player p, Dictionary<byte, object> param)
		{
			return Ok(Proto(ArenaCd(RivalOf(p))));
		}

		// {2: enemy ranking, 3: enemy id} -> 2 fought (1) or not (0); fought: 3 MsgPvpRankFight, 4 MsgPvpRank (won: the places swapped);
		// not (cooling down, no challenges left, the enemy moved): 3 MsgPvpRank, 4 the EnumLanguageTextId.
		static OperationResponse PvpRankFight(Player p, Dictionary<byte, object> param)
		{
			Rival me = RivalOf(p);
			int ranking = (int)param[ParameterCode.value];
			long enemyId = (long)param[ParameterCode.value2];
			Rival enemy = ranking >= 1 && ranking <= Board.Count ? Board[ranking - 1] : null;
			if (me.cdEnd > GameServer.Now || me.fightsLeft <= 0 || enemy == null || enemy.id != enemyId || enemy == me)
			{
				return Ok(0, Proto(PvpRankMsg(p)), (int)EnumLanguageTextId.tiaozhancd);
			}
			var fight = new MsgPvpRankFight
			{
				myName = me.name, enemyName = enemy.name, myUnits = Units(me), enemyUnits = Units(enemy),
				myFenglinhuoshanLevel = Fenglinhuoshan(me), enemyFenglinhuoshanLevel = Fenglinhuoshan(enemy),
			};
			fight.fightProcess = Clash(Units(me), Attack(me.level), Units(enemy), Attack(enemy.level));
			if (fight.fightProcess.fightResult == 1 && Board.IndexOf(enemy) < Board.IndexOf(me))
			{
				int a = Board.IndexOf(me), b = Board.IndexOf(enemy);
				Board[a] = enemy;
				Board[b] = me;
			}
			me.fightsLeft--;
			me.cdEnd = GameServer.Now.AddSeconds(DictPlayerOf(p.msg.vipLevel).pvpRankCdTime);
			return Ok(1, Proto(fight), Proto(PvpRankMsg(p)));
		}

		// {2: DictHeroGen id} -> 2 refresh countdown, 3 the exchange list left, 4 PU: the cost taken, the hero added.
		static OperationResponse JingjichangDuihuan(Player p, Dictionary<byte, object> param)
		{
			Rival me = RivalOf(p);
			int genId = (int)param[ParameterCode.value];
			DictHeroGen gen = Tables.Get<DictHeroGen>(genId);
			if (gen == null || !me.duihuan.Contains(genId))
			{
				return Fail();
			}
			List<int[]> cost = Tables.Get<DictHero>(gen.dictHeroId).jingjiShopCost;
			MsgPlayerUpdate pu = Pay(p, cost);
			if (pu == null)
			{
				return Fail();
			}
			pu.heroUpdateList = new List<MsgHeroUpdate> { p.AddHero(gen.dictHeroId, -1) };
			me.duihuan.Remove(genId);
			return Ok(Proto(ArenaRefreshCd(p, me)), Proto(me.duihuan), Proto(pu));
		}

		// {2: DictShop id} -> 2 PU: the cost taken, the prop added.
		static OperationResponse BuyProp(Player p, Dictionary<byte, object> param)
		{
			DictShop shop = Tables.Get<DictShop>((int)param[ParameterCode.value]);
			MsgPlayerUpdate pu = shop == null ? null : Pay(p, shop.costPropList);
			if (pu == null)
			{
				return Fail();
			}
			pu.propUpdateList.Add(p.SetProp(shop.propId, p.PropCount(shop.propId) + shop.propCount));
			return Ok(Proto(pu));
		}

		// Takes the [propId, count] costs, or refuses (push 103) when one is short.
		static MsgPlayerUpdate Pay(Player p, List<int[]> cost)
		{
			foreach (int[] c in cost)
			{
				if (Refused(p, p.PropCount(c[0]) < c[1], EnumLanguageTextId.ziyuanbuzu))
				{
					return null;
				}
			}
			var pu = new MsgPlayerUpdate { propUpdateList = new List<MsgPropUpdate>() };
			foreach (int[] c in cost)
			{
				pu.propUpdateList.Add(p.SetProp(c[0], p.PropCount(c[0]) - c[1]));
			}
			return pu;
		}
	}
}
