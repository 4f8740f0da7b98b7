using HellWarriors.Enum;
using HellWarriorsBase.Message;
using UnityPlayer;

// The arena: the rank list, a challenge fought and its result, the shop, the ranking; a locked arena, the cooldown.
// The stand-in server's board: bots on ranks 1-10 (stronger up the list), player1 joins at 11 and beats only rank 10.
[Collection("Game")]
public class ArenaTests
{
	static FGUIManager ui { get { return FGUIManager.Instance; } }

	static MsgPvpRank Rank { get { return DataManager.Instance.GetData<MsgPvpRank>(); } }

	static MsgPlayer Self { get { return DataManager.Instance.GetData<MsgPlayer>(); } }

	/// <summary>
	/// A prop missing from propDict counts as 0, so a first gain of a prop can still be compared
	/// against its count from before.
	/// </summary>
	static long Count(int prop)
	{
		MsgProp p;
		return Self.propDict.TryGetValue(prop, out p) ? p.number : 0;
	}

	/// <summary>
	/// Reads the message label of the PopupMessage window rather than checking whether it is shown,
	/// so the text is still readable after the popup has closed itself.
	/// </summary>
	static string Popup()
	{
		return ((Common.UI_PopupMessage)ui.GetWindow("PopupMessage").contentPane).m_label_message_1.title;
	}

	static GameBoot EnterArena(string user = "player1")
	{
		UserManager.userId = user;
		GameBoot game = new GameBoot();
		// Waits for boot, closes the notice window, logs in, then opens the arena from Home's
		// button.
		game.Run("wait 10", "click Gonggao/frame/closeButton", "click Login/btn_login", "wait 3", "click Home/btn_jingji", "wait 2");
		UserManager.userId = "player1";
		return game;
	}

	[Fact]
	public void TheArenaListsTheRanksAbove()
	{
		EnterArena();
		Assert.True(ui.IsInShow("Jingji"));
		Assert.Equal(11, Rank.ranking);
		Assert.Equal("11", Player.Find("Jingji/text_ranking").text);
		// Row 4 of the list holds bot10, the one bot on the board that player1 can beat, so the
		// other tests use list/4 for a winning fight.
		Assert.Equal("bot10", Player.Find("Jingji/list/4/text_name").text);
		Assert.Equal("10", Player.Find("Jingji/list/4/text_ranking").text);
	}

	[Fact]
	public void AWonChallengeTakesTheRankAndBackGoesToTheArena()
	{
		GameBoot game = EnterArena();
		// The fight window and then the win window must both appear in the log before the cached
		// rank is checked.
		string log = game.Run("click Jingji/list/4/btn_fight", "wait 15");
		Assert.Contains("+ PvpFight", log);
		Assert.Contains("+ PvpWin", log);
		Assert.Equal(10, Rank.ranking);
		log = game.Run("click PvpWin/btn_back", "wait 3");
		Assert.True(ui.IsInShow("Home") && ui.IsInShow("Jingji"), log);
		Assert.False(ui.IsInShow("PvpFight"));
		Assert.Equal("10", Player.Find("Jingji/text_ranking").text);
		Assert.Equal("4", Player.Find("Jingji/label_remainCount").text);
	}

	[Fact]
	public void ALostChallengeKeepsTheRank()
	{
		GameBoot game = EnterArena();
		// Row 0 is a bot higher on the board than bot10, so this fight is lost. The wait is longer
		// than the 15 used for a won fight.
		string log = game.Run("click Jingji/list/0/btn_fight", "wait 30");
		Assert.Contains("+ PvpLost", log);
		Assert.Equal(11, Rank.ranking);
		game.Run("click PvpLost/btn_back", "wait 3");
		Assert.True(ui.IsInShow("Jingji"));
	}

	// The cooldown runs by the game's clock, on the client and the server alike.
	[Fact]
	public void WhileCoolingDownAChallengeIsRefusedOnTheClient()
	{
		GameBoot game = EnterArena();
		game.Run("click Jingji/list/4/btn_fight", "wait 15", "click PvpWin/btn_back", "wait 3");
		// One finished challenge leaves the cooldown running in the cached rank data.
		Assert.True(Rank.cdTimeUp.waitingTime > 0);
		string log = game.Run("click Jingji/list/0/btn_fight");
		Assert.Contains("+ PopupMessage", log);
		Assert.Equal(LanguageUtil.GetText(EnumLanguageTextId.tiaozhancd), Popup());
		// The refusal happens before any fight starts, so no transition window opens.
		Assert.DoesNotContain("+ FightTransition", log);
		// The cooldown runs by the game clock, so 600 seconds of game time clears it and the same
		// button works again.
		game.Run("wait 600");
		Assert.Contains("+ FightTransition", game.Run("click Jingji/list/4/btn_fight", "wait 15"));
		Assert.Equal(3, Rank.refreshTimeUp.refreshTimes);
	}

	[Fact]
	public void AFightTheServerRefusesShowsItsText()
	{
		GameBoot game = EnterArena();
		game.Run("click Jingji/list/4/btn_fight", "wait 15", "click PvpWin/btn_back", "wait 3");
		// Zeroing the cached cooldown gets past the client's own check, so the request below
		// reaches the server. The server still counts the cooldown, refuses with the same text,
		// and the rank stays at 10.
		Rank.cdTimeUp.waitingTime = 0;
		new RequestPvpRankFight().Request(5, -5);
		string log = game.Run("wait 3");
		Assert.Contains("+ PopupMessage", log);
		Assert.Equal(LanguageUtil.GetText(EnumLanguageTextId.tiaozhancd), Popup());
		Assert.Equal(10, Rank.ranking);
	}

	[Fact]
	public void ALockedArenaShowsItsUnlockText()
	{
		// The user arenaLocked signs in with the arena still locked, and the expected popup text
		// is the descr of the unlock table's row for the arena system.
		GameBoot game = EnterArena("arenaLocked");
		new RequestPvpRank().Request();
		string log = game.Run("wait 2");
		Assert.Contains("+ PopupMessage", log);
		Assert.Equal(DbManager.Instance.Get<HellWarriorsBase.Table.DictUnlock>(EnumUnlockId.OPEN_JINGJI_SYSTEM).descr, Popup());
	}

	[Fact]
	public void TheShopSellsAPropForMedals()
	{
		GameBoot game = EnterArena();
		long medals = Count(EnumProp.xunzhang), stones = Count(EnumProp.putongshengjishi);
		game.Run("click Jingji/btn_jingjiShop", "wait 1");
		Assert.True(ui.IsInShow("JingjiShangdian"));
		// the exchangeable heroes first, then the props
		int first = Rank.duihuanHeroGenList.Count;
		// Index first is the first prop row, right after the hero rows. The assertions below
		// expect that row to cost 30 medals and give 5 common stones.
		string log = game.Run("click JingjiShangdian/list/" + first + "/btn_buy", "click DuihuanDaojuConfirm/btn_confirm", "wait 2");
		Assert.Equal(medals - 30, Count(EnumProp.xunzhang));
		Assert.Equal(stones + 5, Count(EnumProp.putongshengjishi));
		Assert.Contains("+ PopupMessage", log);
	}

	[Fact]
	public void TheShopExchangesMedalsForAHero()
	{
		GameBoot game = EnterArena();
		int heroes = Self.heroDict.Count;
		game.Run("click Jingji/btn_jingjiShop", "wait 1");
		string log = game.Run("click JingjiShangdian/list/0/btn_buy", "click DuihuanYongbingConfirm/btn_confirm", "wait 2");
		Assert.Equal(heroes + 1, Self.heroDict.Count);
		// The medal count after the exchange is checked as an absolute value from player1's
		// starting data, not as a difference.
		Assert.Equal(50, Count(EnumProp.xunzhang));
		Assert.Equal(2, Rank.duihuanHeroGenList.Count);
		Assert.Contains("+ ZhaohuanYongbing", log);
	}

	[Fact]
	public void TheRankingShowsTheTopAndItsAwards()
	{
		GameBoot game = EnterArena();
		game.Run("click Jingji/btn_rankingList", "wait 1");
		Assert.Equal("bot1", Player.Find("Paihangbang/list/0/text_name").text);
		Assert.Equal("100", Player.Find("Paihangbang/list/0/text_xunzhangCount").text);
		// Goes back from the ranking to the arena before opening the help window. The help list is
		// expected to hold 4 award rows.
		game.Run("click Paihangbang/btn_jingji", "click Jingji/btn_help", "wait 1");
		Assert.True(ui.IsInShow("PaihangShuoming"));
		Assert.Equal(4, ((FairyGUI.GList)Player.Find("PaihangShuoming/list")).numChildren);
	}
}
