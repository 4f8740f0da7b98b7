// Stand-in game server's mine-level fight: the level it keeps, opening a tile (16), ending a level (17), jiegu (23).
// Its small level model mirrors the DictMineLevelTile / DictMonster rows of the table db.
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
		// DictMineLevelTile ids by what the tile holds.
		const int dirt = 1, gold = 2, hero = 3, attribute = 4, buff = 5, monster = 6, boss = 7, portal = 8, key = 9, strongMonster = 10;
		// A level's tiles, row by row (Player.levelWidth wide), the entrance in the middle of row 0.
		static readonly int[] layout =
		{
			gold, key, dirt, monster, hero,
			attribute, buff, dirt, strongMonster, dirt,
			dirt, dirt, portal, dirt, dirt,
			dirt, dirt, boss, dirt, dirt,
		};
		// DictMonster: id -> (name, resName, life, attack).
		static readonly Dictionary<int, (string name, string res, int life, int attack)> monsters = new Dictionary<int, (string, string, int, int)>
		{
			{ 1, ("goblin", "monster_1", 30, 10) }, { 2, ("ogre", "boss_1", 80, 20) }, { 3, ("dragon", "monster_3", 5000, 500) },
		};
		const int heroLife = 100, heroAttack = 25, yaoshiNeeded = 1, buffTimes = 3;

		// The tiles, the player's group as fight units and the level's own props of a new level.
		// Through an endless level's portal (last) the next one keeps the group's life and the spoils, not the keys.
		static void NewLevel(Player p, MsgMineLevel level, MsgMineLevel last)
		{
			for (int i = 0; i < level.tileIdArray.Length; i++)
			{
				level.tileIdArray[i] = i < layout.Length ? layout[i] : dirt;
			}
			bool wuxian = level.levelType == (int)EnumGameLevelType.wuxian;
			if (wuxian && last.levelType == level.levelType && last.openedIndexList.Exists(i => last.tileIdArray[i] == portal))
			{
				level.fightUnits = last.fightUnits;
				level.propDict = last.propDict;
				level.propDict.Remove(EnumProp.Yaoshi);
				level.heroDict = last.heroDict;
				level.fenglinhuoshanLevel = last.fenglinhuoshanLevel;
				level.fenglinhuoshanLevelAdd = last.fenglinhuoshanLevelAdd;
				return;
			}
			level.fightUnits = new List<MsgFightUnit>();
			foreach (long id in p.msg.heroGroups[p.msg.curGroupIndex].heroIdList)
			{
				int dictId = p.msg.heroDict[id].dictId;
				level.fightUnits.Add(new MsgFightUnit { name = "hero" + dictId, resName = "hero_" + dictId, maxLife = heroLife, curLife = heroLife, roleEffectId = 1, quality = 1, buffDict = new Dictionary<int, int>() });
			}
			// an endless level spends the player's own bread
			long bread = wuxian ? p.PropCount(EnumProp.mianbao) : 30;
			level.propDict = new Dictionary<long, MsgProp> { { EnumProp.mianbao, new MsgProp { dictId = EnumProp.mianbao, number = bread } } };
			level.heroDict = new Dictionary<long, MsgHero>();
			level.fenglinhuoshanLevel = new Dictionary<int, int[]>();
			level.fenglinhuoshanLevelAdd = new Dictionary<int, int[]>();
		}

		static long LevelProp(Player p, int dictId)
		{
			MsgProp prop;
			return p.mineLevel.propDict.TryGetValue(dictId, out prop) ? prop.number : 0;
		}

		static MsgPropUpdate AddLevelProp(Player p, int dictId, long count)
		{
			long number = LevelProp(p, dictId) + count;
			var prop = new MsgProp { dictId = dictId, number = number };
			p.mineLevel.propDict[dictId] = prop;
			return new MsgPropUpdate { prop = prop, changedCount = count, flyNumber = 1, updateMode = (int)EnumDataUpdateMode.update };
		}

		// {2: tile index} -> 2 MsgOpenLevelTile: what the tile held and, for a monster, the fight.
		static OperationResponse OpenMineLevelTile(Player p, Dictionary<byte, object> param)
		{
			int index = (int)param[ParameterCode.value];
			MsgMineLevel level = p.mineLevel;
			var res = new MsgOpenLevelTile { tileIndex = index, openSucceed = true };
			if (level.tileIdArray == null || index < 0 || index >= level.tileIdArray.Length || level.openedIndexList.Contains(index))
			{
				res.openSucceed = false;
				return Ok(Proto(res));
			}
			int tile = level.tileIdArray[index];
			if ((tile == boss || tile == portal) && LevelProp(p, EnumProp.Yaoshi) < yaoshiNeeded)
			{
				res.openSucceed = false;
				return Ok(Proto(res));
			}
			level.openedIndexList.Add(index);
			level.tileIndex = index;
			level.depth = Math.Max(level.depth, index / Player.levelWidth);
			res.depth = level.depth;
			res.levelPowerUpdateList = new List<MsgPropUpdate> { AddLevelProp(p, EnumProp.mianbao, -1) };
			bool wuxian = level.levelType == (int)EnumGameLevelType.wuxian;
			if (wuxian)
			{
				p.SetProp(EnumProp.mianbao, LevelProp(p, EnumProp.mianbao));
			}
			switch (tile)
			{
				case gold:
					res.levelPropUpdateList = new List<MsgPropUpdate> { AddLevelProp(p, EnumProp.gold, 50) };
					break;
				case key:
					res.levelPropUpdateList = new List<MsgPropUpdate> { AddLevelProp(p, EnumProp.Yaoshi, 1) };
					break;
				case hero:
					// a hero like a summoned one, kept by the level until it ends
					MsgHero h = p.AddHero(2, -1).hero;
					p.msg.heroDict.Remove(h.id);
					level.heroDict[h.id] = h;
					res.levelHeroUpdateList = new List<MsgHeroUpdate> { new MsgHeroUpdate { updateMode = (int)EnumDataUpdateMode.add, hero = h } };
					break;
				case attribute:
					int feng = (int)EnumFightAttributeType.feng;
					int[] data = { level.fenglinhuoshanLevelAdd.ContainsKey(feng) ? level.fenglinhuoshanLevelAdd[feng][0] + 1 : 1 };
					level.fenglinhuoshanLevelAdd[feng] = data;
					res.levelAttributeUpdateList = new List<MsgAttributeUpdate> { new MsgAttributeUpdate { attributeType = feng, attributeData = data, changedAttributeData = new[] { 1 }, updateMode = (int)EnumDataUpdateMode.add } };
					break;
				case buff:
					// the front unit's power (double attack) and stun immunity, for the next fights
					MsgFightUnit front = level.fightUnits.Find(u => !u.isDead);
					res.firstBuffUpdateList = new List<MsgFightBuffUpdate> { SetBuff(front, (int)EnumFightBuff.Power, buffTimes), SetBuff(front, (int)EnumFightBuff.UnStound, buffTimes) };
					break;
				case monster:
				case strongMonster:
				case boss:
					Fight(p, res, tile == boss ? 2 : tile == monster ? 1 : 3);
					res.isBoss = tile == boss;
					break;
				case portal:
					// an endless level is passed and asks where to go (ChuansongConfirm); a common level is won
					res.isChuansong = wuxian;
					res.levelResult = wuxian ? 0 : (int)EnumLevelResult.success;
					if (wuxian)
					{
						int passed = DbManager.Instance.Get<HellWarriorsBase.Table.DictMineLevel>(level.dictMineLevelId).wuxianLevelId;
						p.msg.completedMaxWuxianLevelId = Math.Max(p.msg.completedMaxWuxianLevelId, passed);
					}
					break;
			}
			if (res.levelResult == (int)EnumLevelResult.fail || res.levelResult == (int)EnumLevelResult.success)
			{
				res.endInfo = EndLevel(p, res.levelResult == (int)EnumLevelResult.success);
			}
			return Ok(Proto(res));
		}

		// The monsters of the tile against the player's living units.
		static void Fight(Player p, MsgOpenLevelTile res, int monsterId)
		{
			var m = monsters[monsterId];
			var foes = new List<MsgFightUnit>();
			for (int i = 0; i < (monsterId == 1 ? 2 : 1); i++)
			{
				foes.Add(new MsgFightUnit { name = m.name, resName = m.res, maxLife = m.life, curLife = m.life, roleEffectId = 1, quality = 1, buffDict = new Dictionary<int, int>() });
			}
			res.levelMonsters = new List<MsgFightUnit>();
			foreach (var f in foes)
			{
				res.levelMonsters.Add(new MsgFightUnit { name = f.name, resName = f.resName, maxLife = f.maxLife, curLife = f.curLife, roleEffectId = 1, quality = 1, buffDict = new Dictionary<int, int>() });
			}
			var mine = p.mineLevel.fightUnits.FindAll(u => !u.isDead);
			MsgFightUnit front = mine[0];
			res.fightProces = Clash(mine, front.buffDict.ContainsKey((int)EnumFightBuff.Power) ? 2 * heroAttack : heroAttack, foes, m.attack);
			res.levelResult = mine.Exists(u => !u.isDead) ? (int)EnumLevelResult.has_monster : (int)EnumLevelResult.fail;
			// the fight uses one time of each of the front unit's buffs (a unit that fell takes its buffs along)
			if (!front.isDead && front.buffDict.Count > 0)
			{
				res.firstBuffUpdateList = new List<KeyValuePair<int, int>>(front.buffDict).ConvertAll(b => SetBuff(front, b.Key, b.Value - 1));
			}
		}

		// A buff of the front unit set to its times left (gone at 0), as the update the client applies to its first role.
		static MsgFightBuffUpdate SetBuff(MsgFightUnit unit, int buffType, int times)
		{
			EnumDataUpdateMode mode = times <= 0 ? EnumDataUpdateMode.remove : unit.buffDict.ContainsKey(buffType) ? EnumDataUpdateMode.update : EnumDataUpdateMode.add;
			unit.buffDict.Remove(buffType);
			if (times > 0)
			{
				unit.buffDict[buffType] = times;
			}
			return new MsgFightBuffUpdate { campType = 1, buffType = buffType, remainTimes = times, updateMode = (int)mode };
		}

		// Front against front, camp 1 striking first, until one camp is gone; the units keep their life.
		static MsgFightProcess Clash(List<MsgFightUnit> mine, int mineAttack, List<MsgFightUnit> foes, int foeAttack)
		{
			mine = new List<MsgFightUnit>(mine);
			foes = new List<MsgFightUnit>(foes);
			var process = new MsgFightProcess { kaizhanActionGroup = new MsgFightActionGroup(), hitRoundActionGroups = new List<MsgFightActionGroup>() };
			for (int round = 1; mine.Count > 0 && foes.Count > 0; round++)
			{
				var group = new MsgFightActionGroup { fightRounds = round, hitRounds = round, afterClashActions = new List<MsgFightAction>(), deletUnits = new List<MsgFightUnitId>() };
				group.afterClashActions.Add(Hit(1, foes[0], 2, mineAttack));
				if (foes[0].curLife <= 0)
				{
					foes[0].isDead = true;
					foes.RemoveAt(0);
					group.deletUnits.Add(new MsgFightUnitId { campType = 2, campIndex = 0 });
				}
				else
				{
					group.afterClashActions.Add(Hit(2, mine[0], 1, foeAttack));
					if (mine[0].curLife <= 0)
					{
						mine[0].isDead = true;
						mine.RemoveAt(0);
						group.deletUnits.Add(new MsgFightUnitId { campType = 1, campIndex = 0 });
					}
				}
				process.hitRoundActionGroups.Add(group);
			}
			process.fightResult = foes.Count == 0 ? 1 : 2;
			return process;
		}

		static MsgFightAction Hit(int attacker, MsgFightUnit target, int targetCamp, int attack)
		{
			int damage = Math.Min(attack, target.curLife);
			target.curLife -= damage;
			var change = new MsgFightLifeChange { campType = targetCamp, buffType = (int)EnumSkillBuffType.putongshanghai, buffData = new[] { -damage, target.curLife, target.maxLife } };
			return new MsgFightAction { attackCampType = attacker, lifeChanges = new List<MsgFightLifeChange> { change } };
		}

		// The level's gold and heroes go to the player on a win (the level counted as completed, its chapter open, and the
		// next chapter once the chapter's last stage is won); the level is over.
		static MsgMineLevelEnd EndLevel(Player p, bool win)
		{
			MsgMineLevel level = p.mineLevel;
			var pu = new MsgPlayerUpdate { propUpdateList = new List<MsgPropUpdate>(), heroUpdateList = new List<MsgHeroUpdate>() };
			if (win && level.propDict != null)
			{
				long gain = LevelProp(p, EnumProp.gold);
				if (gain > 0)
				{
					pu.propUpdateList.Add(p.SetProp(EnumProp.gold, p.PropCount(EnumProp.gold) + gain));
				}
				foreach (MsgHero h in level.heroDict.Values)
				{
					pu.heroUpdateList.Add(p.AddHero(h.dictId, -1));
				}
				pu.gettedHeroGroupAddList = p.GettedHeroGroups();
				if (level.levelType == (int)EnumGameLevelType.putong)
				{
					if (!p.msg.completedPutongLevelList.Contains(level.dictMineLevelId))
					{
						p.msg.completedPutongLevelList.Add(level.dictMineLevelId);
					}
					DictMineLevel won = Tables.Get<DictMineLevel>(level.dictMineLevelId);
					bool last = won.sectionId == Tables.GetList<DictMineLevel>("select * from DictMineLevel where chapterId = " + won.chapterId).Max(l => l.sectionId);
					int opened = last ? NextChapter(won.chapterId) : won.chapterId;
					if (opened > p.msg.openedMaxChapterId)
					{
						p.msg.openedMaxChapterId = pu.openedMaxChapterId = opened;
					}
				}
			}
			var end = new MsgMineLevelEnd { dictMineLevelId = level.dictMineLevelId, maxGroupHeroCount = p.msg.maxGroupHeroCount, playerUpdate = pu };
			p.mineLevel = new MsgMineLevel();
			return end;
		}

		// The chapter opened when the given chapter's last stage is won: the next one, where the tables hold it.
		static int NextChapter(int chapterId)
		{
			return Tables.Get<DictChapter>(chapterId + 1) != null ? chapterId + 1 : chapterId;
		}

		// {2: tile index, 3: through the portal} -> 2 won, 3 MsgMineLevelEnd. Quitting (no portal) is a loss.
		static OperationResponse OverMineLevel(Player p, Dictionary<byte, object> param)
		{
			bool portalOpened = (bool)param[ParameterCode.value2];
			bool win = portalOpened && p.mineLevel.tileIdArray != null && p.mineLevel.openedIndexList.Exists(i => p.mineLevel.tileIdArray[i] == portal);
			return Ok(win, Proto(EndLevel(p, win)));
		}

		// {2: hero ids} -> 2 PU: the heroes are let go for their DictHero.convertPropCount upgrade stones.
		static OperationResponse Jiegu(Player p, Dictionary<byte, object> param)
		{
			var ids = ProtocolUtil.Deserialize<List<long>>((byte[])param[ParameterCode.value]) ?? new List<long>();
			var pu = new MsgPlayerUpdate { heroUpdateList = new List<MsgHeroUpdate>(), propUpdateList = new List<MsgPropUpdate>() };
			int count = 0;
			foreach (long id in ids)
			{
				MsgHero h;
				if (p.msg.heroDict.TryGetValue(id, out h))
				{
					p.msg.heroDict.Remove(id);
					foreach (var g in p.msg.heroGroups)
					{
						g.heroIdList.Remove(id);
					}
					pu.heroUpdateList.Add(new MsgHeroUpdate { updateMode = (int)EnumDataUpdateMode.remove, hero = h });
					count += DbManager.Instance.Get<HellWarriorsBase.Table.DictHero>(h.dictId).convertPropCount;
				}
			}
			if (count > 0)
			{
				pu.propUpdateList.Add(p.SetProp(EnumProp.itemLvupMaterial, p.PropCount(EnumProp.itemLvupMaterial) + count));
			}
			return Ok(Proto(pu));
		}
	}
}
