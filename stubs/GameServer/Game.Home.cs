// Stand-in game server's Home ops: buying gold and bread, cheats, redeem codes, opening mail.
using System.Collections.Generic;
using ExitGames.Client.Photon;
using HellWarriors.Enum;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;

namespace GameServerStandIn
{
	static partial class Game
	{
		// Redeem codes the stand-in accepts, once per player: the mail's props.
		static readonly Dictionary<string, int[][]> codes = new Dictionary<string, int[][]>
		{
			{ "HELLWARRIORS", new[] { new[] { EnumProp.gold, 1000 }, new[] { EnumProp.zuanshi, 50 } } },
		};

		static OperationResponse BuyJinbi(Player p, Dictionary<byte, object> param)
		{
			int count = Tables.Get<DictChapter>(p.msg.openedMaxChapterId).buyJinbiCount;
			return Buy(p, "buyJinbiTimes", EnumProp.gold, Tables.GetList<DictBuyJinbi>("select * from DictBuyJinbi order by id").ConvertAll(b => new[] { b.costZuanshi, count }));
		}

		static OperationResponse BuyMianbao(Player p, Dictionary<byte, object> param)
		{
			return Buy(p, "buyMianbaoTimes", EnumProp.mianbao, Tables.GetList<DictBuyMianbao>("select * from DictBuyMianbao order by id").ConvertAll(b => new[] { b.costZuanshi, b.mianbaoCount }));
		}

		static OperationResponse Refuse(Player p, EnumLanguageTextId text, string log)
		{
			Push(p, EventCode.Tishi, (int)text, log);
			return new OperationResponse { ReturnCode = 1 };
		}

		// {} -> 2 PU (diamonds taken, goods added), 3 the buy times' countdown (refreshTimes = buys left).
		// rows: {diamonds, goods} by buy index, from the buy's table.
		static OperationResponse Buy(Player p, string timer, int goods, List<int[]> rows)
		{
			int left = p.Cd(timer).refreshTimes;
			if (left <= 0)
			{
				return Refuse(p, EnumLanguageTextId.goumaiCishuBuzu, timer + " used up");
			}
			int[] row = rows[System.Math.Min(Player.dailyTimes[timer] - left, rows.Count - 1)];
			int cost = row[0];
			long zuanshi = p.PropCount(EnumProp.zuanshi);
			if (zuanshi < cost)
			{
				return Refuse(p, EnumLanguageTextId.zuanshiBuzu, "too few diamonds");
			}
			p.timesLeft[timer] = left - 1;
			var pu = new MsgPlayerUpdate { propUpdateList = new List<MsgPropUpdate> { p.SetProp(goods, p.PropCount(goods) + row[1]), p.SetProp(EnumProp.zuanshi, zuanshi - cost) } };
			return Ok(Proto(pu), Proto(p.Cd(timer)));
		}

		// {2: cheat id[, 3: List<MsgProp>]} -> 2 the id, 3 PU (props) or MsgMineLevelEnd (the chapter's levels done, the next chapter opened).
		static OperationResponse Cheats(Player p, Dictionary<byte, object> param)
		{
			int id = (int)param[ParameterCode.value];
			switch (id)
			{
				case CheatsFilter.ADD_PROP:
					var pu = new MsgPlayerUpdate { propUpdateList = new List<MsgPropUpdate>() };
					foreach (MsgProp prop in ProtocolUtil.Deserialize<List<MsgProp>>(param[ParameterCode.value2]) ?? new List<MsgProp>())
					{
						pu.propUpdateList.Add(p.SetProp(prop.dictId, p.PropCount(prop.dictId) + prop.number));
					}
					return Ok(id, Proto(pu));
				case CheatsFilter.PASS_LEVEL:
					int last = 0;
					foreach (DictMineLevel level in Tables.GetList<DictMineLevel>("select * from DictMineLevel where chapterId <= " + p.msg.openedMaxChapterId + " and levelType = " + (int)EnumGameLevelType.putong))
					{
						last = System.Math.Max(last, level.id);
						if (!p.msg.completedPutongLevelList.Contains(level.id))
						{
							p.msg.completedPutongLevelList.Add(level.id);
						}
					}
					p.msg.openedMaxChapterId = NextChapter(p.msg.openedMaxChapterId);
					var end = new MsgMineLevelEnd { dictMineLevelId = last, maxGroupHeroCount = p.msg.maxGroupHeroCount, playerUpdate = new MsgPlayerUpdate { openedMaxChapterId = p.msg.openedMaxChapterId } };
					return Ok(id, Proto(end));
				case CheatsFilter.CLEAR_PLAYER:
					p.peer = null;
					players[p.userId] = new Player(p.userId);
					return Ok(id);
			}
			return new OperationResponse { ReturnCode = 1, DebugMessage = "unknown cheat " + id };
		}

		// {2: code, 3: channel} -> 2 PU with the mail the code gives; a code unknown or used -> push 103.
		static OperationResponse Duihuanma(Player p, Dictionary<byte, object> param)
		{
			string code = ((string)param[ParameterCode.value] ?? string.Empty).Trim().ToUpperInvariant();
			int[][] props;
			if (!codes.TryGetValue(code, out props) || !p.usedCodes.Add(code))
			{
				return Refuse(p, EnumLanguageTextId.unableToRepeatBuy, "redeem code refused: " + code);
			}
			var email = new MsgEmail { id = p.NewId(), remainDays = 7, languageTextId = (int)EnumLanguageTextId.duihuanchenggong, props = new List<MsgProp>() };
			foreach (int[] prop in props)
			{
				email.props.Add(new MsgProp { dictId = prop[0], number = prop[1] });
			}
			p.msg.emailList.Add(email);
			var pu = new MsgPlayerUpdate { emailUpdateList = new List<MsgEmailUpdate> { new MsgEmailUpdate { email = email, updateMode = (int)EnumDataUpdateMode.add } } };
			return Ok(Proto(pu));
		}

		// {2: mail id} -> 2 PU: the attachment's props and heroes added, the mail removed.
		static OperationResponse OpenEmail(Player p, Dictionary<byte, object> param)
		{
			long id = (long)param[ParameterCode.value];
			MsgEmail email = p.msg.emailList.Find(e => e.id == id);
			if (email == null)
			{
				return new OperationResponse { ReturnCode = 1, DebugMessage = "no mail " + id };
			}
			p.msg.emailList.Remove(email);
			var pu = new MsgPlayerUpdate
			{
				propUpdateList = new List<MsgPropUpdate>(),
				heroUpdateList = new List<MsgHeroUpdate>(),
				emailUpdateList = new List<MsgEmailUpdate> { new MsgEmailUpdate { email = email, updateMode = (int)EnumDataUpdateMode.remove } },
			};
			foreach (MsgProp prop in email.props ?? new List<MsgProp>())
			{
				pu.propUpdateList.Add(p.SetProp(prop.dictId, p.PropCount(prop.dictId) + prop.number));
			}
			foreach (MsgHero hero in email.heros ?? new List<MsgHero>())
			{
				pu.heroUpdateList.Add(p.AddHero(hero.dictId, -1));
			}
			return Ok(Proto(pu));
		}
	}
}
