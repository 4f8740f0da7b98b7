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
		// What the server's tables say (DictBuyJinbi/DictBuyMianbao costs by buy index, DictChapter.buyJinbiCount, DictBuyMianbao.mianbaoCount).
		static readonly int[] jinbiCosts = { 10, 20, 30 }, mianbaoCosts = { 20, 40, 60 };
		const int jinbiPerChapter = 10000, mianbaoPerBuy = 10, levelsPerChapter = 5;

		// Redeem codes the stand-in accepts, once per player: the mail's props.
		static readonly Dictionary<string, int[][]> codes = new Dictionary<string, int[][]>
		{
			{ "HELLWARRIORS", new[] { new[] { EnumProp.gold, 1000 }, new[] { EnumProp.zuanshi, 50 } } },
		};

		static OperationResponse BuyJinbi(Player p, Dictionary<byte, object> param)
		{
			return Buy(p, "buyJinbiTimes", jinbiCosts, EnumProp.gold, jinbiPerChapter * System.Math.Max(1, p.msg.openedMaxChapterId));
		}

		static OperationResponse BuyMianbao(Player p, Dictionary<byte, object> param)
		{
			return Buy(p, "buyMianbaoTimes", mianbaoCosts, EnumProp.mianbao, mianbaoPerBuy);
		}

		static OperationResponse Refuse(Player p, EnumLanguageTextId text, string log)
		{
			Push(p, EventCode.Tishi, (int)text, log);
			return new OperationResponse { ReturnCode = 1 };
		}

		// {} -> 2 PU (diamonds taken, goods added), 3 the buy times' countdown (refreshTimes = buys left).
		static OperationResponse Buy(Player p, string timer, int[] costs, int goods, long count)
		{
			int left = p.Cd(timer).refreshTimes;
			if (left <= 0)
			{
				return Refuse(p, EnumLanguageTextId.goumaiCishuBuzu, timer + " used up");
			}
			int cost = costs[System.Math.Min(Player.dailyTimes[timer] - left, costs.Length - 1)];
			long zuanshi = p.PropCount(EnumProp.zuanshi);
			if (zuanshi < cost)
			{
				return Refuse(p, EnumLanguageTextId.zuanshiBuzu, "too few diamonds");
			}
			p.timesLeft[timer] = left - 1;
			var pu = new MsgPlayerUpdate { propUpdateList = new List<MsgPropUpdate> { p.SetProp(goods, p.PropCount(goods) + count), p.SetProp(EnumProp.zuanshi, zuanshi - cost) } };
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
					int chapter = System.Math.Max(1, p.msg.openedMaxChapterId);
					int last = chapter * levelsPerChapter;
					for (int level = 1; level <= last; level++)
					{
						if (!p.msg.completedPutongLevelList.Contains(level))
						{
							p.msg.completedPutongLevelList.Add(level);
						}
					}
					p.msg.openedMaxChapterId = chapter + 1;
					var end = new MsgMineLevelEnd { dictMineLevelId = last, maxGroupHeroCount = p.msg.maxGroupHeroCount, playerUpdate = new MsgPlayerUpdate { openedMaxChapterId = chapter + 1 } };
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
