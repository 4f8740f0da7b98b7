/*
 * Logs in as player7, opens Yongbing tabs by their list index and checks each hero action against
 * MsgPlayer data and table costs. BootToYongbing sets UserManager.userId before the GameBoot is
 * built. xUnit calls Dispose after each test of the class, which restores player1 so other test
 * classes start as the default user. P, Group, Prop and Hero read DataManager on each use, so a
 * test keeps the values it compares in locals taken before the action. Popup joins both message
 * labels, so the check holds whichever label the game filled.
 */
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using HellWarriors.Enum;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using Home;
using UnityPlayer;

// The hero screens: list, level-up, awakening, strengthening, breakthrough, lineup, fusion, conversion, skills.
[Collection("Game")]
public class HeroTests : System.IDisposable
{
	public void Dispose()
	{
		UserManager.userId = "player1";
	}

	FGUIManager ui { get { return FGUIManager.Instance; } }
	static MsgPlayer P { get { return DataManager.Instance.GetData<MsgPlayer>(); } }
	/// <summary>
	/// The live id list of the selected group: after curGroupIndex changes it returns another
	/// group. Code that needs the old order must copy it, as the reorder test does.
	/// </summary>
	static List<long> Group { get { return P.heroGroups[P.curGroupIndex].heroIdList; } }
	static long Prop(int id) { return PlayerUtil.GetPropCount(P.propDict, id); }
	/// <summary>
	/// Uses the dictionary indexer, so reading an id the player no longer has, such as a hero fused
	/// away, throws.
	/// </summary>
	static MsgHero Hero(long id) { return P.heroDict[id]; }

	// player7 (player1 with more heroes and stones) from Login to Home, then the Yongbing tab.
	static GameBoot BootToYongbing()
	{
		UserManager.userId = "player7";
		GameBoot game = new GameBoot();
		// userId must be set before the GameBoot is created, so the login uses player7.
		game.Run("wait 10", "click Gonggao/frame/closeButton", "click Login/btn_login", "wait 5", "click Home/btn_yongbing", "wait 1");
		// On failure the whole output so far is shown as the assert message.
		Assert.True(FGUIManager.Instance.IsInShow("Yongbing"), game.output.ToString());
		return game;
	}

	static string Popup()
	{
		Common.UI_PopupMessage popup = (Common.UI_PopupMessage)FGUIManager.Instance.GetWindow("PopupMessage").contentPane;
		// Title of the first label followed by the second, so either label alone can match the
		// expected text.
		return popup.m_label_message_1.title + popup.m_label_message_2.title;
	}

	static string Text(EnumLanguageTextId id)
	{
		return LanguageUtil.GetText(id);
	}

	[Fact]
	public void LiebiaoListsThePlayersHeroes()
	{
		GameBoot game = BootToYongbing();
		Assert.Contains("+ YongbingLiebiao", game.Run("click Yongbing/list/2"));
		GList list = (GList)Player.Find("YongbingLiebiao/list");
		Assert.Equal(P.heroDict.Count, list.numItems);
		// Both checks together: the list shows every hero, and player7 has exactly 5.
		Assert.Equal(5, list.numItems);
	}

	[Fact]
	public void LevelUpRaisesTheLevelAndTakesTheGold()
	{
		GameBoot game = BootToYongbing();
		game.Run("click Yongbing/list/1");
		Assert.True(ui.IsInShow("YongbingShengji"));
		long id = Group[0];
		long gold = Prop(EnumProp.gold);
		// The cost is read from the table before the click, so the gold drop can be matched
		// exactly.
		int cost = HeroUtil.GetDictHeroLevel(0, 1, 1).costGold;
		game.Run("click YongbingShengji/list/0/btn_shengji", "wait 1");
		Assert.Equal(2, Hero(id).level);
		Assert.Equal(gold - cost, Prop(EnumProp.gold));
		Assert.True(Hero(id).fight > 0);
	}

	[Fact]
	public void LevelUpMoreTakesAsManyLevelsAsTheGoldPays()
	{
		GameBoot game = BootToYongbing();
		// One single level-up first, so the hero is at level 2 before the all-at-once button is
		// measured.
		game.Run("click Yongbing/list/1", "click YongbingShengji/list/0/btn_shengji", "wait 1");
		long id = Group[0];
		long gold = Prop(EnumProp.gold);
		int cost, fight;
		// Works out, before the click, how many levels the gold pays for and their total cost in
		// the out value. The expected level is then 2 plus that count.
		int levels = HeroUtil.GetHeroMaxUpgradeLevelCount(P.propDict, Hero(id), out cost, out fight);
		game.Run("click YongbingShengji/list/0/btn_shengji_more", "wait 1");
		Assert.Equal(2 + levels, Hero(id).level);
		Assert.Equal(gold - cost, Prop(EnumProp.gold));
	}

	[Fact]
	public void TooLittleGoldOpensMaiJinbiConfirm()
	{
		GameBoot game = BootToYongbing();
		game.Run("click Yongbing/list/1");
		// Single level-ups until the first hero reaches 10, spending gold on the way.
		while (Hero(Group[0]).level < 10)
		{
			game.Run("click YongbingShengji/list/0/btn_shengji", "wait 1");
		}
		game.Run("click YongbingShengji/list/1/btn_shengji", "wait 1", "click YongbingShengji/list/1/btn_shengji", "wait 1");
		MsgHero hero = Hero(Group[1]);
		// Checks the precondition: the gold left is below the next level's table cost.
		Assert.True(Prop(EnumProp.gold) < HeroUtil.GetDictHeroLevel(0, hero.level, 1).costGold);
		// The click must open MaiJinbiConfirm instead of leveling, so the level stays at 3.
		Assert.Contains("+ MaiJinbiConfirm", game.Run("click YongbingShengji/list/1/btn_shengji"));
		Assert.Equal(3, Hero(hero.id).level);
	}

	[Fact]
	public void JuexingAtTheTopLevelStartsAgainAwakened()
	{
		GameBoot game = BootToYongbing();
		game.Run("click Yongbing/list/1");
		long id = Group[0];
		// Awakening is offered at level 10, so the hero is raised to it first.
		while (Hero(id).level < 10)
		{
			game.Run("click YongbingShengji/list/0/btn_shengji", "wait 1");
		}
		Assert.Contains("+ YongbingJuexing", game.Run("click YongbingShengji/list/0/btn_juexing"));
		long stones = Prop(EnumProp.putongshengjishi);
		// Awakening resets the level to 1, counts one awakening and takes 2 stones.
		game.Run("click YongbingJuexing/btn_juexing", "wait 3");
		Assert.Equal(1, Hero(id).juexingTimes);
		Assert.Equal(1, Hero(id).level);
		Assert.Equal(stones - 2, Prop(EnumProp.putongshengjishi));
	}

	[Fact]
	public void QianghuaSucceedsThenTupoThenQianghuaFails()
	{
		GameBoot game = BootToYongbing();
		game.Run("click Yongbing/list/1", "click YongbingShengji/btn_qianghua");
		long id = Group[0];
		long stones = Prop(EnumProp.putongshengjishi);
		Assert.Contains("+ YongbingQianghua", game.Run("click YongbingShengji/list/0/btn_qianghua"));
		// a tap on a material shows its intro while the touch is held
		string log = game.Run("click YongbingQianghua/propList/0");
		Assert.Contains("+ Intro", log);
		Assert.Contains("text_title: " + DbManager.Instance.Get<DictProp>(EnumProp.putongshengjishi).name, log);
		Assert.Contains("- Intro", log);
		// The first strengthening succeeds, takes 5 stones and opens YongbingTupo.
		log = game.Run("click YongbingQianghua/btn_qianghua", "wait 3");
		Assert.Equal(1, Hero(id).qianghuaTimes);
		Assert.Equal(stones - 5, Prop(EnumProp.putongshengjishi));
		Assert.Equal(Text(EnumLanguageTextId.qianghuachenggong), Popup());
		Assert.Contains("+ YongbingTupo", log);

		long gold = Prop(EnumProp.gold);
		// Breakthrough costs 100 gold and leaves prop 10 at a count of 1.
		game.Run("click YongbingTupo/btn_tupo", "wait 3");
		Assert.Equal(1, Hero(id).tupoTimes);
		Assert.Equal(gold - 100, Prop(EnumProp.gold));
		Assert.Equal(1, Prop(10));

		// A second strengthening fails: the count stays at 1, yet 5 more stones go, 10 in all.
		game.Run("click YongbingTupo/frame/closeButton", "click YongbingShengji/list/0/btn_qianghua", "click YongbingQianghua/btn_qianghua", "wait 3");
		Assert.Equal(1, Hero(id).qianghuaTimes);
		Assert.Equal(stones - 10, Prop(EnumProp.putongshengjishi));
		Assert.Equal(Text(EnumLanguageTextId.qianghuashibai), Popup());
	}

	[Fact]
	public void TupoWithoutItsStoneIsRefused()
	{
		GameBoot game = BootToYongbing();
		long id = Group[0];
		// The window is shown directly with the hero as its argument, skipping the tabs; the wait
		// lets it appear before the click.
		ui.ShowWindow("YongbingTupo", Hero(id));
		game.Run("wait 1", "click YongbingTupo/btn_tupo");
		Assert.Equal(Text(EnumLanguageTextId.cailiaoBuzu), Popup());
		Assert.Equal(0, Hero(id).tupoTimes);
	}

	[Fact]
	public void ZhenrongTakesAHeroOutAndPutsOneIn()
	{
		GameBoot game = BootToYongbing();
		Assert.Contains("+ Zhenrong", game.Run("click Yongbing/list/0"));
		long first = Group[0];
		// Takes the first hero out: the starting group of 3 drops to 2 and no longer holds that
		// id.
		game.Run("click Zhenrong/btn_xiazhen", "wait 1");
		Assert.Equal(2, Group.Count);
		Assert.DoesNotContain(first, Group);
		// Slot 2 is now empty, and clicking it opens the hero chooser.
		Assert.Contains("+ YongbingXuanze", game.Run("click Zhenrong/list/2"));
		game.Run("click YongbingXuanze/btn_ok", "wait 1");
		Assert.Equal(3, Group.Count);
	}

	[Fact]
	public void AnEmptyGroupIsRefused()
	{
		GameBoot game = BootToYongbing();
		game.Run("click Yongbing/list/0", "click Zhenrong/btn_xiazhen", "wait 1", "click Zhenrong/btn_xiazhen", "wait 1");
		Assert.Single(Group);
		game.Run("click Zhenrong/btn_xiazhen", "wait 1");
		Assert.Single(Group);
		Assert.Equal(Text(EnumLanguageTextId.zhenrongbunengkong), Popup());
	}

	[Fact]
	public void ZhenrongSwitchesGroups()
	{
		GameBoot game = BootToYongbing();
		// btn_team_4 selects group index 3, since the index counts from 0.
		game.Run("click Yongbing/list/0", "click Zhenrong/btn_team_4", "wait 1");
		Assert.Equal(3, P.curGroupIndex);
		Assert.StartsWith(Text(EnumLanguageTextId.qiehuanzhi), Popup());
		// The Home fight label is compared with the first hero's fight, formatted through
		// Simplify1000ToStr.
		Assert.Equal(MathUtil.Simplify1000ToStr(Hero(Group[0]).fight), Player.Find("Home/label_fight").text);
	}

	[Fact]
	public void DraggingAHeroOntoAnotherSlotReordersTheGroup()
	{
		GameBoot game = BootToYongbing();
		game.Run("click Yongbing/list/0", "click Zhenrong/btn_tiaozheng");
		// Copied because Group is the live list and would change with the reorder.
		List<long> before = new List<long>(Group);
		// Drags the first hero onto the third slot in adjust mode, and the second tiaozheng click
		// leaves that mode. From [a, b, c] the group becomes [b, c, a].
		game.Run("drag Zhenrong/list/0 Zhenrong/list/2", "click Zhenrong/btn_tiaozheng", "wait 1");
		Assert.Equal(new List<long> { before[1], before[2], before[0] }, Group);
	}

	[Fact]
	public void ALockedSlotOpensThroughWeizhiKaiqiConfirm()
	{
		GameBoot game = BootToYongbing();
		game.Run("click Yongbing/list/0");
		long zuanshi = Prop(EnumProp.zuanshi);
		DictGroupHeroCount row = DbManager.Instance.Get<DictGroupHeroCount>(4);
		Assert.Contains("+ WeizhiKaiqiConfirm", game.Run("click Zhenrong/list/3"));
		game.Run("click WeizhiKaiqiConfirm/btn_confirm", "wait 1");
		Assert.Equal(4, P.maxGroupHeroCount);
		Assert.Equal(zuanshi - row.costPropList[0][1], Prop(EnumProp.zuanshi));
	}

	[Fact]
	public void RongheUsesUpTheSecondHeroForTheFirstsTalent()
	{
		GameBoot game = BootToYongbing();
		Assert.Contains("+ Ronghe", game.Run("click Yongbing/list/4"));
		int count = P.heroDict.Count;
		// The talent total over all heroes, taken before the fusion.
		int talents = P.heroDict.Values.Sum(h => HeroUtil.GetHeroTianfuSum(h));
		long zuanshi = Prop(EnumProp.zuanshi);
		game.Run("click Ronghe/btn_first", "click YongbingXuanze/btn_ok", "click Ronghe/btn_second", "click YongbingXuanze/btn_ok", "click Ronghe/btn_ronghe", "wait 2");
		Assert.Equal(count - 1, P.heroDict.Count);
		Assert.Equal(zuanshi - 10, Prop(EnumProp.zuanshi));
		// The fused-away hero takes its talents with it and the first hero gains one. For example,
		// a total of 12 before is expected to fall to 12 - 3 + 1 = 10.
		Assert.Equal(talents - 3 + 1, P.heroDict.Values.Sum(h => HeroUtil.GetHeroTianfuSum(h)));
	}

	[Fact]
	public void ZhuanhuanSwapsTheTwoHeroesProgress()
	{
		GameBoot game = BootToYongbing();
		// Raises the first group hero to level 2, so exactly one hero differs in progress before
		// the swap.
		game.Run("click Yongbing/list/1", "click YongbingShengji/list/0/btn_shengji", "wait 1", "click YongbingShengji/frame/closeButton");
		MsgHero high = Hero(Group[0]);
		Assert.Equal(2, high.level);
		Assert.Contains("+ Zhuanhuan", game.Run("click Yongbing/list/3"));
		// The first side takes the chooser's default pick; the second takes list item 1.
		game.Run("click Zhuanhuan/first/btn_xuanze", "click YongbingXuanze/btn_ok", "click Zhuanhuan/second/btn_xuanze", "click YongbingXuanze/list/1", "click YongbingXuanze/btn_ok");
		Assert.Contains("+ ZhuanhuanConfirm", game.Run("click Zhuanhuan/btn_zhuanhuan"));
		long zuanshi = Prop(EnumProp.zuanshi);
		game.Run("click ZhuanhuanConfirm/btn_confirm", "wait 2");
		Assert.Equal(zuanshi - 10, Prop(EnumProp.zuanshi));
		Assert.Equal(1, Hero(high.id).level);
		// After the swap the raised hero is back at 1, and exactly one hero, the other one, is at
		// level 2.
		Assert.Single(P.heroDict.Values, h => h.level == 2);
	}

	[Fact]
	public void SkillsShowFromTheTables()
	{
		GameBoot game = BootToYongbing();
		game.Run("click Yongbing/list/0");
		DictHero dict = DbManager.Instance.Get<DictHero>(Hero(Group[0]).dictId);
		// The first skill of the hero's table row at skill level 1, which the show output must
		// contain as name:descr.
		DictSkill skill = HeroUtil.GetDictSkill(dict.skillArray[0], 1);
		Assert.Contains(skill.name + ":" + skill.descr, game.Run("show"));
		// the combo with the archer, who is in the lineup too: active, its heroes in the details
		game.Run("click Zhenrong/label_jineng/btn_skill_2");
		// The combo state controller must be at index 1 once the second skill button is clicked.
		Assert.Equal(1, ((UI_Zhenrong)ui.GetWindow("Zhenrong").contentPane).m_label_jineng.m_ctrl_combo_state.selectedIndex);
		Assert.Contains("+ JinengHezuoShuoming", game.Run("click Zhenrong/label_jineng/btn_combo_details"));
	}
}
