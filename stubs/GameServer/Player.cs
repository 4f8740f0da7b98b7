// Stand-in game server: one player per user id, kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using ExitGames.Client.Photon;
using HellWarriors.Enum;
using HellWarriorsBase.Message;

namespace GameServerStandIn
{
	class Player
	{
		// Countdown lengths in seconds, by timer name.
		public static readonly Dictionary<string, double> periods = new Dictionary<string, double>
		{
			{ "wuxianLevel", 86400 }, { "yuanliZhaohuan", 86400 }, { "emailRefresh", 3600 }, { "yueka", 30 * 86400 },
			{ "buyMianbaoTimes", 86400 }, { "mianbaoAddCd", 300 }, { "buyJinbiTimes", 86400 },
			{ "huodongBaoxiang", 86400 }, { "huodongZiyuan", 86400 }, { "pvpRank", 86400 }, { "pvpRankCd", 600 },
		};

		// What the server's tables would say: the mine levels' size, the bread cap.
		// Buys a day (DictPlayer.buyJinbiTimes/buyMianbaoTimes) and the endless levels' keys (maxWuxianyaoshiCount):
		// these timers' refreshTimes are the buys/keys left.
		public static readonly Dictionary<string, int> dailyTimes = new Dictionary<string, int> { { "buyJinbiTimes", 3 }, { "buyMianbaoTimes", 3 }, { "wuxianLevel", 5 } };
		public const int levelWidth = 5, levelHeight = 6, levelTileId = 1, wuxianLevelFirstId = 1001, mianbaoMax = 30;
		// Zhenrong offers four teams (btn_team_1..4).
		public const int groupCount = 4;

		public readonly string userId;
		public readonly MsgPlayer msg;
		public MsgMineLevel mineLevel = new MsgMineLevel();
		public readonly MsgHuodong huodong = new MsgHuodong();
		public ServerPeer peer;
		public int yuanliTimes, yuanliRenewal = -1, mianbaoRenewal;
		long lastId;
		readonly Dictionary<string, DateTime> deadlines = new Dictionary<string, DateTime>();
		readonly Dictionary<string, int> renewals = new Dictionary<string, int>();
		public readonly Dictionary<string, int> timesLeft = new Dictionary<string, int>();
		public readonly HashSet<string> usedCodes = new HashSet<string>();

		public Player(string userId)
		{
			this.userId = userId;
			msg = new MsgPlayer
			{
				id = Math.Abs((long)userId.GetHashCode()),
				name = string.Empty,
				maxGroupHeroCount = 3,
				openedMaxChapterId = 1,	// every player starts with chapter 1 opened
				propDict = new Dictionary<long, MsgProp>(),
				heroDict = new Dictionary<long, MsgHero>(),
				heroGroups = new List<MsgHeroGroup>(),
				completedPutongLevelList = new List<int>(),
				emailList = new List<MsgEmail>(),
				yuanliZhaohuanHeroGenList = new List<int>(),
				gettedHeroGroupList = new List<int>(),
				unlockArray = new bool[16],
				rechargeTimesArray = new int[8],
				tileGuideTimesArray = new int[16],
			};
			for (int i = 0; i < groupCount; i++)
			{
				msg.heroGroups.Add(new MsgHeroGroup { heroIdList = new List<long>(), attributeDict = new Dictionary<int, int[]>() });
			}
			SetProp(EnumProp.mianbao, mianbaoMax);
			huodong.buyBaoxiangIdList = new List<int>();
			huodong.buyZiyuanIdList = new List<int>();
		}

		// player1 is an existing player; every other id starts new, with no name.
		public static Player Create(string userId)
		{
			var p = new Player(userId);
			if (userId == "player1" || userId == "player7")
			{
				p.msg.name = "player1";
				for (int dictId = 1; dictId <= 3; dictId++)
				{
					p.AddHero(dictId, 0);
				}
				p.SetProp(EnumProp.gold, 5000);
				p.SetProp(EnumProp.zuanshi, 200);
				p.SetProp(EnumProp.mianbao, 20);
				p.msg.completedPutongLevelList.Add(1);
				p.msg.unlockArray[EnumUnlockId.OPEN_JINGJI_SYSTEM] = true;
				p.msg.unlockArray[3] = true;	// DictUnlock 3, the endless levels
				p.SetProp(EnumProp.xunzhang, 150);
				p.FillEmptyGroups();
				p.msg.emailList.Add(new MsgEmail
				{
					id = p.NewId(),
					remainDays = 7,
					languageTextId = (int)EnumLanguageTextId.successfullyGet,
					props = new List<MsgProp> { new MsgProp { dictId = EnumProp.zuanshi, number = 100 } },
				});
			}
			// player7 is player1 with two heroes out of the lineup, and strengthening stones
			if (userId == "player7")
			{
				p.AddHero(1, -1);
				p.AddHero(2, -1);
				p.SetProp(EnumProp.putongshengjishi, 20);
				p.SetProp(10, 2);	// DictProp 10, the breakthrough stone
			}
			Game.InitShop(p);
			return p;
		}

		// A lineup is never empty (the client refuses to empty one): an empty group gets group 0's first hero.
		public void FillEmptyGroups()
		{
			foreach (MsgHeroGroup g in msg.heroGroups)
			{
				if (g.heroIdList.Count == 0)
				{
					g.heroIdList.Add(msg.heroGroups[0].heroIdList[0]);
				}
			}
		}

		public long NewId()
		{
			return ++lastId;
		}

		public MsgHeroUpdate AddHero(int dictId, int group)
		{
			int talents = DbManager.Instance.Get<HellWarriorsBase.Table.DictHero>(dictId).tianfuArray.Length;
			var hero = new MsgHero { id = NewId(), dictId = dictId, level = 1, grow = 100, tianfuLevelArray = Enumerable.Repeat(1, talents).ToArray(), attributeDict = new Dictionary<int, int[]>() };
			HeroUtil.CalcHeroAttribute(hero);
			msg.heroDict[hero.id] = hero;
			if (group >= 0)
			{
				msg.heroGroups[group].heroIdList.Add(hero.id);
			}
			return new MsgHeroUpdate { updateMode = (int)EnumDataUpdateMode.add, hero = hero };
		}

		public long PropCount(int dictId)
		{
			MsgProp prop;
			return msg.propDict.TryGetValue(dictId, out prop) ? prop.number : 0;
		}

		// Sets a prop's number and returns the update the client applies.
		public MsgPropUpdate SetProp(int dictId, long number)
		{
			long old = PropCount(dictId);
			bool had = msg.propDict.ContainsKey(dictId);
			var prop = new MsgProp { dictId = dictId, number = number };
			msg.propDict[dictId] = prop;
			var mode = !had ? EnumDataUpdateMode.add : number <= 0 ? EnumDataUpdateMode.remove : EnumDataUpdateMode.update;
			if (number <= 0)
			{
				msg.propDict.Remove(dictId);
			}
			return new MsgPropUpdate { prop = prop, changedCount = number - old, updateMode = (int)mode };
		}

		// Whether the timer's deadline has passed, by the game's clock.
		public bool Due(string name)
		{
			DateTime end;
			return deadlines.TryGetValue(name, out end) && GameServer.Now >= end;
		}

		// A fresh countdown: the time left to the timer's deadline, renewed once the deadline has passed.
		public MsgCountDownTimeUp Cd(string name)
		{
			DateTime now = GameServer.Now;
			DateTime end;
			if (!deadlines.TryGetValue(name, out end) || now >= end)
			{
				deadlines[name] = end = now.AddSeconds(periods[name]);
				renewals[name] = renewals.TryGetValue(name, out int n) ? n + 1 : 0;
				if (dailyTimes.ContainsKey(name))
				{
					timesLeft[name] = dailyTimes[name];
				}
			}
			int times = timesLeft.TryGetValue(name, out int left) ? left : renewals[name];
			return new MsgCountDownTimeUp { refreshTimes = times, waitingTime = (end - now).TotalSeconds };
		}

		// The groups as the client reads them: each one's fight (its heroes' fights) and, per hero, its combo skills
		// active (1) when the group holds every hero group of the skill's DictSkillCombo.
		public List<MsgHeroGroup> Groups()
		{
			foreach (MsgHeroGroup g in msg.heroGroups)
			{
				var dicts = g.heroIdList.ConvertAll(id => DbManager.Instance.Get<HellWarriorsBase.Table.DictHero>(msg.heroDict[id].dictId));
				List<int> heroGroupIds = dicts.ConvertAll(d => d.heroGroupId);
				g.fight = g.heroIdList.Sum(id => msg.heroDict[id].fight);
				g.comboSkillActiveState = dicts.ConvertAll(d => new MsgComboSkillActiveState
				{
					activeArray = d.comboSkillArray.Select(skillId =>
					{
						var combo = DbManager.Instance.Get<HellWarriorsBase.Table.DictSkillCombo>(HeroUtil.GetDictSkill(skillId, 1).comboId);
						return combo != null && combo.heroArray.All(heroGroupIds.Contains) ? 1 : 0;
					}).ToArray(),
				});
			}
			return msg.heroGroups;
		}

		// The hero groups got: those of the heroes the player owns. Returns the ones new to the list.
		public List<int> GettedHeroGroups()
		{
			var added = new List<int>();
			foreach (MsgHero hero in msg.heroDict.Values)
			{
				int heroGroupId = DbManager.Instance.Get<HellWarriorsBase.Table.DictHero>(hero.dictId).heroGroupId;
				if (!msg.gettedHeroGroupList.Contains(heroGroupId))
				{
					msg.gettedHeroGroupList.Add(heroGroupId);
					added.Add(heroGroupId);
				}
			}
			return added;
		}

		// The login form: every timer fresh.
		public MsgPlayer LoginMsg()
		{
			Groups();
			GettedHeroGroups();
			msg.wuxianLevelTimeUp = Cd("wuxianLevel");
			msg.yuanliZhaohuanTimeUp = Game.YuanliCd(this);
			msg.emailRefreshTimeUp = Cd("emailRefresh");
			msg.yuekaTimeUp = Cd("yueka");
			msg.buyMianbaoTimesRefreshTimeUp = Cd("buyMianbaoTimes");
			msg.mianbaoAddCdTimeUp = Cd("mianbaoAddCd");
			msg.buyJinbiTimesRefreshTimeUp = Cd("buyJinbiTimes");
			huodong.huodongBaoxiangRefreshTimeUp = Cd("huodongBaoxiang");
			huodong.huodongZiyuanRefreshTimeUp = Cd("huodongZiyuan");
			return msg;
		}
	}
}
