/*
 * Exercises the purchases reached from Home end to end: each test boots to Home, clicks through
 * windows by path and compares the player's hero and prop counts before and after. The MsgPlayer
 * data is looked up again on every access, so a count captured before a click can be compared with
 * the one after it. Most replies are checked right after the clicking Run call, while recharge
 * goods arrive later by push, which WaitFor polls for. The paid flag set through UserManager is
 * shared state and is switched back off in a finally block.
 */
using FairyGUI;
using Home;
using HellWarriors.Enum;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;

// Summons, the shop, the monthly card and the events, from Home, against the stand-in game server.
[Collection("Game")]
public class ShopTests
{
	static FGUIManager ui { get { return FGUIManager.Instance; } }

	static MsgPlayer player { get { return DataManager.Instance.GetData<MsgPlayer>(); } }

	static long Prop(int id)
	{
		return PlayerUtil.GetPropCount(player.propDict, id);
	}

	static string Popup { get { return ((Common.UI_PopupMessage)ui.GetWindow("PopupMessage").contentPane).m_label_message_1.title; } }

	// A push comes on its own time: run frames, a little wall time each, until it has come.
	static void WaitFor(GameBoot game, System.Func<bool> done)
	{
		// done is tested before each round, so an already met condition costs nothing; at most 200
		// rounds give about one wall second of sleep and ten game seconds.
		for (int i = 0; i < 200 && !done(); i++)
		{
			System.Threading.Thread.Sleep(5);
			game.Run("wait 0.05");
		}
		// If the condition never held, this fails the test rather than letting later asserts read
		// stale values.
		Assert.True(done());
	}

	static GameBoot BootToHome()
	{
		GameBoot game = new GameBoot();
		// The notice must be closed before the login button is reachable; three seconds are
		// allowed for entering Home.
		game.Run("wait 10", "click Gonggao/frame/closeButton", "click Login/btn_login", "wait 3");
		Assert.True(ui.IsInShow("Home"), game.output.ToString());
		return game;
	}

	static UI_Label_Zhaohuan Zhaohuan(GameBoot game)
	{
		Assert.Contains("+ Zhaohuan", game.Run("click Home/btn_zhaohuan"));
		return ((UI_Zhaohuan)ui.GetWindow("Zhaohuan").contentPane).m_label;
	}

	[Fact]
	public void YuanliSummonGivesTheHeroForFragments()
	{
		GameBoot game = BootToHome();
		UI_Label_Zhaohuan label = Zhaohuan(game);
		int heroes = player.heroDict.Count;
		long fragments = Prop(EnumProp.yuanlisuipian);
		// After boot the label shows 3 remaining times and lists 3 offers; each successful summon
		// takes one time.
		Assert.Equal("3", label.m_text_remainTimes.text);
		Assert.Equal(3, label.m_list_yuanli.numItems);
		var gen = (DictHeroGen)label.m_list_yuanli.GetChildAt(0).data;
		Assert.Contains("+ ZhaohuanYuanliConfirm", game.Run("click Zhaohuan/label/list_yuanli/0"));
		string log = game.Run("click ZhaohuanYuanliConfirm/btn_confirm", "wait 3");
		Assert.Contains("+ ZhaohuanYongbing", log);
		// player1 has a hero of each group already: no new hero to show
		Assert.DoesNotContain("+ YongbingZhanshi", log);
		Assert.Equal(heroes + 1, player.heroDict.Count);
		// Fragments fall by the yuanliZhaohuanCost of the hero named by the first offer's
		// dictHeroId.
		Assert.Equal(fragments - DbManager.Instance.Get<DictHero>(gen.dictHeroId).yuanliZhaohuanCost, Prop(EnumProp.yuanlisuipian));
		Assert.Equal("2", label.m_text_remainTimes.text);
	}

	[Fact]
	public void TheYuanliCountdownRunsOutAndTheServerRestartsIt()
	{
		GameBoot game = BootToHome();
		UI_Label_Zhaohuan label = Zhaohuan(game);
		// Dispatching the signal directly ends the countdown now: 0 refreshes left and a 2 second
		// wait, with the current offer list passed along.
		BaseContext.GetInstance<YuanliZhaohuanTimeUpSignal>().Dispatch(new MsgCountDownTimeUp { refreshTimes = 0, waitingTime = 2 }, player.yuanliZhaohuanHeroGenList);
		Assert.Equal("0", label.m_text_remainTimes.text);
		Assert.Equal(MathUtil.DoubleToCountDownStr(2), label.m_text_refreshTime.text);
		// Three seconds outlast the 2 second wait, so the server's restart sets the times back to
		// 3 and starts a new countdown.
		game.Run("wait 3");
		Assert.Equal("3", label.m_text_remainTimes.text);
		Assert.StartsWith("23:", label.m_text_refreshTime.text);
	}

	[Fact]
	public void HeroSummonGivesHeroesForDiamonds()
	{
		GameBoot game = BootToHome();
		UI_Label_Zhaohuan label = Zhaohuan(game);
		int heroes = player.heroDict.Count;
		long zuanshi = Prop(EnumProp.zuanshi);
		// Second offer: its allTimes is how many heroes one purchase gives and its choujiangCost
		// the zuanshi taken.
		var choujiang = (DictChoujiang)label.m_list_yongbing.GetChildAt(1).data;
		Assert.Contains("+ ZhaohuanYongbingConfirm", game.Run("click Zhaohuan/label/list_yongbing/1"));
		Assert.Contains("+ ZhaohuanYongbing", game.Run("click ZhaohuanYongbingConfirm/btn_confirm"));
		Assert.Equal(heroes + choujiang.allTimes, player.heroDict.Count);
		Assert.Equal(zuanshi - choujiang.choujiangCost, Prop(EnumProp.zuanshi));
		Assert.Equal(choujiang.allTimes, ((UI_ZhaohuanYongbing)ui.GetWindow("ZhaohuanYongbing").contentPane).m_list.numItems);
	}

	[Fact]
	public void SummonHelpScreensOpenAndGoBack()
	{
		GameBoot game = BootToHome();
		Zhaohuan(game);
		Assert.Contains("+ ZhaohuanJiesuo", game.Run("click Zhaohuan/label/btn_jiesuo"));
		Assert.Equal(3, ((UI_Label_ZhaohuanJiesuoItem)((UI_ZhaohuanJiesuo)ui.GetWindow("ZhaohuanJiesuo").contentPane).m_list.GetChildAt(0)).m_list.numItems);
		Assert.Contains("- ZhaohuanJiesuo", game.Run("click ZhaohuanJiesuo/btn_zhaohuan"));
		Assert.Contains("+ YuanliShuoming", game.Run("click Zhaohuan/label/btn_yuanlishuoming"));
		Assert.Contains("- YuanliShuoming", game.Run("click YuanliShuoming/btn_yongbing"));
		Assert.True(ui.IsInShow("Zhaohuan"));
	}

	[Fact]
	public void ShopListsTheRechargesWithTheFirstPurchaseText()
	{
		GameBoot game = BootToHome();
		Assert.Contains("+ Shangcheng", game.Run("click Home/btn_shangdian"));
		GList list = ((UI_Shangcheng)ui.GetWindow("Shangcheng").contentPane).m_list;
		Assert.Equal(DbManager.Instance.GetList<DictRecharge>().Count, list.numItems);
		var item = (UI_ShangchengItem)list.GetChildAt(0);
		var recharge = (MsgDictRecharge)item.m_btn_buy.data;
		// Selected index 1 marks an offer not yet bought, whose shown count adds the first-buy
		// bonus, e.g. propCount 60 and firstAddCount 60 show "120".
		Assert.Equal(1, item.m_ctrl_firstBuy.selectedIndex);
		Assert.Equal(recharge.firstDescr, item.m_text_desc.text);
		Assert.Equal("" + (recharge.propCount + recharge.firstAddCount), item.m_icon_prop.m_text_count.text);
	}

	[Fact]
	public void AnUnpaidPurchaseShowsTheCheckFailAndAddsNothing()
	{
		GameBoot game = BootToHome();
		game.Run("click Home/btn_shangdian");
		long zuanshi = Prop(EnumProp.zuanshi);
		// The paid flag is off here, so the purchase check fails: a MessageBox appears, Waiting is
		// gone and zuanshi stays the same.
		string log = game.Run("click Shangcheng/list/0/btn_buy", "wait 1");
		Assert.Contains("+ MessageBox", log);
		Assert.False(ui.IsInShow("Waiting"));
		Assert.Contains(LanguageUtil.GetText(EnumLanguageTextId.rechargeCheckFail), game.Run("show"));
		Assert.Equal(zuanshi, Prop(EnumProp.zuanshi));
	}

	[Fact]
	public void APaidPurchaseAddsTheGoodsByThePush()
	{
		GameBoot game = BootToHome();
		game.Run("click Home/btn_shangdian");
		var item = (UI_ShangchengItem)((UI_Shangcheng)ui.GetWindow("Shangcheng").contentPane).m_list.GetChildAt(0);
		var recharge = (MsgDictRecharge)item.m_btn_buy.data;
		long zuanshi = Prop(EnumProp.zuanshi);
		// Static flag that lets purchases pass the check; the finally block resets it so later
		// tests in the collection take the unpaid path.
		UserManager.SetPaidForTest(true);
		try
		{
			game.Run("click Shangcheng/list/0/btn_buy");
			// The first purchase adds the bonus too, e.g. 60 + 60 = 120 more zuanshi.
			WaitFor(game, () => Prop(EnumProp.zuanshi) == zuanshi + recharge.propCount + recharge.firstAddCount);
			Assert.Equal(LanguageUtil.GetText(EnumLanguageTextId.rechargeSuccessful), ((Common.UI_PopupMessage)ui.GetWindow("PopupMessage").contentPane).m_label_message_2.title);
			// Index 0 marks the first buy as used, so the next purchase adds only propCount.
			Assert.Equal(0, item.m_ctrl_firstBuy.selectedIndex);
			game.Run("click Shangcheng/list/0/btn_buy");
			// Traced with 60 and 60: 120 from the first buy, then another 60, for 180 over the
			// start.
			WaitFor(game, () => Prop(EnumProp.zuanshi) == zuanshi + 2 * recharge.propCount + recharge.firstAddCount);
		}
		finally
		{
			UserManager.SetPaidForTest(false);
		}
	}

	[Fact]
	public void TheMonthlyCardShowsTheVipState()
	{
		GameBoot game = BootToHome();
		ui.ShowWindow("Yueka");
		game.Run("wait 1");
		var yueka = (UI_Yueka)ui.GetWindow("Yueka").contentPane;
		Assert.Equal(0, yueka.m_ctrl_state.selectedIndex);
		Assert.Contains("+ Shangcheng", game.Run("click Yueka/btn_buy"));
		UserManager.SetPaidForTest(true);
		try
		{
			GList list = ((UI_Shangcheng)ui.GetWindow("Shangcheng").contentPane).m_list;
			// Finds the position of the recharge row whose propId is 6, since clicks address list
			// items by index.
			int card = System.Array.FindIndex(list.GetChildren(), o => ((MsgDictRecharge)((UI_ShangchengItem)o).m_btn_buy.data).propId == 6);
			game.Run("click Shangcheng/list/" + card + "/btn_buy");
			// The card counts as bought once the push raises vipLevel to 1.
			WaitFor(game, () => player.vipLevel == 1);
		}
		finally
		{
			UserManager.SetPaidForTest(false);
		}
		// Checked after the flag is reset: the Yueka window captured earlier now shows state 1 and
		// 30 remaining days.
		Assert.Equal(1, yueka.m_ctrl_state.selectedIndex);
		Assert.Equal("30", yueka.m_text_remainDay.text);
	}

	[Fact]
	public void EventChestAndResourceAreBoughtOnce()
	{
		GameBoot game = BootToHome();
		Assert.Contains("+ Huodong", game.Run("click Zhucheng/btn_huodong"));
		UI_Label_Huodong huodong = ((UI_Huodong)ui.GetWindow("Huodong").contentPane).m_huodong;
		int heroes = player.heroDict.Count;
		long zuanshi = Prop(EnumProp.zuanshi), gold = Prop(EnumProp.gold);
		var chest = (DictHuodongBaoxiang)huodong.m_list_baoxiang.GetChildAt(0).data;
		Assert.Contains("+ MaiBaoxiangConfirm", game.Run("click Huodong/huodong/list_baoxiang/0"));
		game.Run("click MaiBaoxiangConfirm/btn_confirm");
		Assert.Equal(heroes + chest.allTimes, player.heroDict.Count);
		// A bought chest is grayed, since each can be bought once.
		Assert.True(huodong.m_list_baoxiang.GetChildAt(0).grayed);
		var res = (DictHuodongZiyuan)huodong.m_list_ziyuan.GetChildAt(0).data;
		Assert.Contains("+ MaiZiyuanConfirm", game.Run("click Huodong/huodong/list_ziyuan/0"));
		game.Run("click MaiZiyuanConfirm/btn_confirm");
		Assert.Equal(gold + res.count, Prop(EnumProp.gold));
		// Both purchases are paid from the same zuanshi, so the fall is the sum of the two costs.
		Assert.Equal(zuanshi - chest.cost - res.cost, Prop(EnumProp.zuanshi));
		Assert.Contains(MathUtil.DoubleToCountDownStr(DataManager.Instance.GetData<MsgHuodong>().huodongBaoxiangRefreshTimeUp.waitingTime), huodong.m_text_baoxiangRefreshTime.text);
		Assert.Contains("+ HuodongShuoming", game.Run("click Huodong/huodong/btn_shuoming"));
	}

	// The rules: too few diamonds, too few fragments, times used up.

	[Fact]
	public void TooFewDiamondsOffersTheShop()
	{
		GameBoot game = BootToHome();
		game.Run("click Zhucheng/btn_huodong");
		int dear = 1;
		long zuanshi = Prop(EnumProp.zuanshi);
		// Precondition: item 1 costs more zuanshi than held, so its click offers MaiZuanshiConfirm
		// instead of the purchase.
		Assert.True(((DictHuodongBaoxiang)((UI_Huodong)ui.GetWindow("Huodong").contentPane).m_huodong.m_list_baoxiang.GetChildAt(dear).data).cost > zuanshi);
		Assert.Contains("+ MaiZuanshiConfirm", game.Run("click Huodong/huodong/list_baoxiang/" + dear));
		Assert.Contains("+ Shangcheng", game.Run("click MaiZuanshiConfirm/btn_confirm"));
		Assert.Equal(zuanshi, Prop(EnumProp.zuanshi));
	}

	[Fact]
	public void TooFewFragmentsRefusesTheYuanliSummon()
	{
		GameBoot game = BootToHome();
		UI_Label_Zhaohuan label = Zhaohuan(game);
		int heroes = player.heroDict.Count;
		for (int i = 0; i < 3; i++)
		{
			// Each round opens the confirm for the first offer and accepts it; with 3 times left,
			// the third round is refused for fragments, not times.
			game.Run("click Zhaohuan/label/list_yuanli/0", "click ZhaohuanYuanliConfirm/btn_confirm");
		}
		Assert.Equal(heroes + 2, player.heroDict.Count);
		Assert.Equal(LanguageUtil.GetText(EnumLanguageTextId.yuanlisuipianBuzu), Popup);
	}

	[Fact]
	public void UsedUpTimesRefuseTheSummonAndTheSecondBuy()
	{
		GameBoot game = BootToHome();
		game.Run("click Zhucheng/btn_huodong", "click Huodong/huodong/list_ziyuan/1", "click MaiZiyuanConfirm/btn_confirm");
		// A second click on the bought resource goes straight to a popup; no confirm window opens.
		Assert.Contains("+ PopupMessage", game.Run("click Huodong/huodong/list_ziyuan/1"));
		Assert.False(ui.IsInShow("MaiZiyuanConfirm"));
		Assert.Equal(LanguageUtil.GetText(EnumLanguageTextId.unableToRepeatBuy), Popup);
		game.Run("click Huodong/frame/closeButton");
		UI_Label_Zhaohuan label = Zhaohuan(game);
		int heroes = player.heroDict.Count;
		for (int i = 0; i < 4; i++)
		{
			// Four rounds against 3 remaining times: three succeed and the fourth is refused with
			// zhaohuanCishuBuzu.
			game.Run("click Zhaohuan/label/list_yuanli/0", "click ZhaohuanYuanliConfirm/btn_confirm");
		}
		Assert.Equal(heroes + 3, player.heroDict.Count);
		Assert.Equal("0", label.m_text_remainTimes.text);
		Assert.Equal(LanguageUtil.GetText(EnumLanguageTextId.zhaohuanCishuBuzu), Popup);
	}
}
