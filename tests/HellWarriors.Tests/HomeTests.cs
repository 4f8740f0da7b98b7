/*
 * Logs the default user into Home with GameBoot and works each Home screen through click, text and
 * wait commands. The checks cover the shown labels, the MsgPlayer data, and, for settings,
 * PlayerPrefs and the MasterAudio buses. Count, Text and Popup read live state on each call, so
 * values from before an action are kept in locals. Many checks rest on the default user's start as
 * asserted here: 5000 gold shown as 5K, 200 diamonds, 20 bread and one mail of 100 diamonds.
 */
using System.IO;
using DarkTonic.MasterAudio;
using FairyGUI;
using HellWarriors.Enum;
using HellWarriorsBase.Message;
using UnityEngine;
using UnityPlayer;

// Home and its screens: tabs, buying gold and bread, settings, cheats, redeem code, mail, bag.
[Collection("Game")]
public class HomeTests
{
	static FGUIManager ui { get { return FGUIManager.Instance; } }

	/// <summary>
	/// Compares the stored language preference with "chinese"; any other value counts as not
	/// Chinese.
	/// </summary>
	static bool Chinese { get { return PlayerPrefs.GetString("language") == "chinese"; } }

	static MsgPlayer Self { get { return DataManager.Instance.GetData<MsgPlayer>(); } }

	static long Count(int prop)
	{
		MsgProp p;
		// A prop the player does not hold counts as 0 instead of throwing.
		return Self.propDict.TryGetValue(prop, out p) ? p.number : 0;
	}

	static string Text(string path)
	{
		return Player.Find(path).text;
	}

	// The text of the popup message of the given kind (1 plain, 2 coloured).
	static string Popup(int kind)
	{
		Common.UI_PopupMessage popup = (Common.UI_PopupMessage)ui.GetWindow("PopupMessage").contentPane;
		// Any kind other than 1 reads the second label.
		return kind == 1 ? popup.m_label_message_1.title : popup.m_label_message_2.title;
	}

	// From the start, default user, to Home with Zhucheng.
	static GameBoot EnterHome()
	{
		GameBoot game = new GameBoot();
		game.Run("wait 10", "click Gonggao/frame/closeButton", "click Login/btn_login", "wait 3");
		// Fails with the whole output if login did not reach Zhucheng.
		Assert.True(ui.IsInShow("Zhucheng"), game.output.ToString());
		return game;
	}

	[Fact]
	public void TabBarSwitchesScreens()
	{
		GameBoot game = EnterHome();
		Assert.Contains("+ Beibao", game.Run("click Home/btn_beibao"));
		Assert.True(ui.IsInShowTop("Beibao"));
		string log = game.Run("click Beibao/frame/closeButton");
		Assert.Contains("- Beibao", log);
		Assert.True(ui.IsInShow("Zhucheng"));
		// Closing the bag returns the Home tab controller to index 0.
		Assert.Equal(0, ((Home.UI_Home)ui.GetWindow("Home").contentPane).m_ctrl_home.selectedIndex);
	}

	[Fact]
	public void BuyingGoldTakesDiamondsAndAddsGold()
	{
		GameBoot game = EnterHome();
		Assert.Equal("5K", Text("Home/label_gold"));
		Assert.Equal("200", Text("Home/label_zuanshi"));
		Assert.Contains("+ MaiJinbiConfirm", game.Run("click Home/label_gold/btn_buy"));
		Assert.Equal("1/3", Text("MaiJinbiConfirm/text_buyTimes"));
		Assert.Contains("10K", Text("MaiJinbiConfirm/text_desc"));
		game.Run("click MaiJinbiConfirm/btn_confirm", "wait 1");
		// 5000 plus 10000 bought shows as 15K, and diamonds go from 200 to 190.
		Assert.Equal("15K", Text("Home/label_gold"));
		Assert.Equal("190", Text("Home/label_zuanshi"));
		Assert.EndsWith("+10K", Popup(2));
		Assert.Equal(2, Self.buyJinbiTimesRefreshTimeUp.refreshTimes);
	}

	[Fact]
	public void BuyingBreadTakesDiamondsAndAddsBread()
	{
		GameBoot game = EnterHome();
		Assert.Equal("20", Text("Home/label_mianbao"));
		Assert.Contains("+ MaiMianbaoConfirm", game.Run("click Home/label_mianbao/btn_buy"));
		Assert.Equal("1/3", Text("MaiMianbaoConfirm/text_buyTimes"));
		// Bread goes from 20 to 30, and the diamond label is expected to read 180 afterwards.
		game.Run("click MaiMianbaoConfirm/btn_confirm", "wait 1");
		Assert.Equal("30", Text("Home/label_mianbao"));
		Assert.Equal("180", Text("Home/label_zuanshi"));
		Assert.Equal(30, Count(EnumProp.mianbao));
	}

	[Fact]
	public void SettingsKeepSoundAndSwitchLanguage()
	{
		GameBoot game = EnterHome();
		Assert.Contains("+ Shezhi", game.Run("click Zhucheng/btn_shezhi"));
		Home.UI_Shezhi shezhi = (Home.UI_Shezhi)ui.GetWindow("Shezhi").contentPane;
		Assert.True(shezhi.m_btn_music.selected);
		// Turning both off sets both bus volumes to 0 and stores 0 in PlayerPrefs.
		game.Run("click Shezhi/btn_music", "click Shezhi/btn_sound");
		Assert.Equal(0f, MasterAudio.GrabBusByName("music").volume);
		Assert.Equal(0f, MasterAudio.GrabBusByName("sound").volume);
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		// Leaving and reopening must show music still off, read back from the stored setting.
		game.Run("click Shezhi/btn_zhucheng", "click Zhucheng/btn_shezhi");
		Assert.False(shezhi.m_btn_music.selected);

		bool chinese = Chinese;
		// Switches to whichever language is not current, so the test works from either start.
		string other = chinese ? "english" : "chinese";
		Assert.Contains("+ ConfirmBox", game.Run("click Shezhi/btn_" + other));
		Assert.Equal(LanguageUtil.GetText(EnumLanguageTextId.switchLanguage), Text("ConfirmBox/text_desc"));
		game.Run("click ConfirmBox/btn_confirm");
		// Confirming asks the host to quit and stores the new language for the next start.
		Assert.True(UnityHost.quitRequested);
		Assert.Equal(other, PlayerPrefs.GetString("language"));

		// The next start reads the other language's strings and db.
		string data = UnityHost.dataPath;
		// A second Player on the same data folder plays the next start, which loads the other
		// language's texts and database.
		new Player(new StringWriter(), data).Run("wait 10");
		Assert.Equal(other, PlayerPrefs.GetString("language"));
		Assert.Equal(chinese ? "Not enough diamonds" : "钻石不足", LanguageUtil.GetText(EnumLanguageTextId.zuanshiBuzu));
		Assert.Equal(chinese ? "Gold" : "金币", DbManager.Instance.Get<HellWarriorsBase.Table.DictProp>(EnumProp.gold).name);
	}

	[Fact]
	public void CheatsAddPropsOpenAChapterAndClearThePlayer()
	{
		GameBoot game = EnterHome();
		game.Run("click Zhucheng/btn_shezhi");
		Home.UI_Shezhi shezhi = (Home.UI_Shezhi)ui.GetWindow("Shezhi").contentPane;
		// The cheats controller follows the DebugSetting flag: index 1 when the cheats view is
		// shown, 0 otherwise.
		Assert.Equal(DebugSetting.Instance.IsShowCheatsView ? 1 : 0, shezhi.m_ctrl_cheats.selectedIndex);
		Assert.Contains("+ Miji", game.Run("click Shezhi/btn_cheats"));
		game.Run("click Miji/cheatsList/0", "wait 1");
		// Cheat 0 brings the 5000 start to 505000 gold, shown as 505K.
		Assert.Equal(505000, Count(EnumProp.gold));
		Assert.Equal("505K", Text("Home/label_gold"));
		// pressed twice: the tables hold no chapter 3, so chapter 2 stays the last opened
		game.Run("click Miji/cheatsList/5", "wait 1", "click Miji/cheatsList/5", "wait 1");
		Assert.Equal(2, Self.openedMaxChapterId);
		Assert.Contains(2, Self.completedPutongLevelList);
		game.Run("click Home/label_gold/btn_buy");
		// With chapter 2 open, the gold buy offers 20K instead of 10K.
		Assert.Contains("20K", Text("MaiJinbiConfirm/text_desc"));
		game.Run("click MaiJinbiConfirm/btn_canel");
		// reopened, each button does its own cheat only: gold +500 keeps the player
		long gold = Count(EnumProp.gold);
		// Opens cheats again and presses gold +500 only; no "- Home" means the player was not
		// cleared.
		string reopened = game.Run("click Miji/frame/closeButton", "click Shezhi/btn_cheats", "click Miji/cheatsList/4", "wait 1");
		Assert.DoesNotContain("- Home", reopened);
		Assert.Equal(gold + 500, Count(EnumProp.gold));
		// Cheat 6 clears the player: Home closes and Login comes back within the wait.
		string log = game.Run("click Miji/cheatsList/6", "wait 10");
		Assert.Contains("- Home", log);
		Assert.Contains("+ Login", log);
	}

	[Fact]
	public void RedeemCodeAddsAMail()
	{
		GameBoot game = EnterHome();
		int mails = Self.emailList.Count;
		Assert.Contains("+ Duihuanma", game.Run("click Zhucheng/btn_duihuanma"));
		// The text command types the code into the field before send is clicked.
		string log = game.Run("text Duihuanma/text_code HELLWARRIORS", "click Duihuanma/btn_send", "wait 1");
		Assert.Contains("- Duihuanma", log);
		Assert.Equal(LanguageUtil.GetText(EnumLanguageTextId.duihuanchenggong), Popup(1));
		Assert.Equal(mails + 1, Self.emailList.Count);
		// The new mail, appended at the old count's index, holds 50 diamonds.
		Assert.Equal(50, Self.emailList[mails].props.Find(p => p.dictId == EnumProp.zuanshi).number);
	}

	[Fact]
	public void ReceivingAMailAddsItsProps()
	{
		GameBoot game = EnterHome();
		Assert.Contains("+ Youxiang", game.Run("click Zhucheng/zhucheng/zhucheng/btn_youjian"));
		GList list = (GList)Player.Find("Youxiang/list");
		Assert.Equal(1, list.numItems);
		Assert.Equal("7", Text("Youxiang/list/0/text_remainDay"));
		game.Run("click Youxiang/list/0/btn_receive", "wait 1");
		Assert.Equal(0, list.numItems);
		Assert.Empty(Self.emailList);
		// Receiving the one mail adds its 100 diamonds to 200, for 300.
		Assert.Equal(300, Count(EnumProp.zuanshi));
		Assert.Equal("300", Text("Home/label_zuanshi"));
		Assert.Contains(DbManager.Instance.Get<HellWarriorsBase.Table.DictProp>(EnumProp.zuanshi).name + "x100", Popup(1));
	}

	// The server's push 101, when its mail refresh time comes by the game's clock, brings a fresh countdown and
	// the mail list, which the open Youxiang shows (here in place of a list the client lost).
	[Fact]
	public void MailRefreshPushUpdatesTheList()
	{
		GameBoot game = EnterHome();
		game.Run("click Zhucheng/zhucheng/zhucheng/btn_youjian");
		// The client's list is emptied first, so the one item seen afterwards can only come from
		// the push.
		Self.emailList.Clear();
		// Waits past an hour of game clock so the mail refresh time comes and the push arrives.
		game.Run("wait 3601");
		// The countdown restarts close to an hour, above 3500.
		Assert.True(Self.emailRefreshTimeUp.waitingTime > 3500, "countdown " + Self.emailRefreshTimeUp.waitingTime);
		Assert.Equal(1, ((GList)Player.Find("Youxiang/list")).numItems);
		Assert.Equal("7", Text("Youxiang/list/0/text_remainDay"));
	}

	[Fact]
	public void BagListsThePlayersPropsByKind()
	{
		GameBoot game = EnterHome();
		game.Run("click Home/btn_beibao");
		GList list = (GList)Player.Find("Beibao/list");
		// Nothing shows at first, since the starting props are not bag props.
		Assert.Equal(0, list.numItems);
		// the cheats give every bag prop (id 10 on) and medals (a resource)
		game.Run("click Home/btn_zhucheng", "click Zhucheng/btn_shezhi", "click Shezhi/btn_cheats", "click Miji/cheatsList/3", "click Miji/cheatsList/8", "wait 1");
		game.Run("click Home/btn_beibao");
		Assert.True(ui.IsInShowTop("Beibao"));
		// Two bag props after the cheats, the first being the rmb prop with a count of 500.
		Assert.Equal(2, list.numItems);
		Assert.Equal(DbManager.Instance.Get<HellWarriorsBase.Table.DictProp>(EnumProp.rmb).name, Text("Beibao/text_name"));
		Assert.Equal("500", Text("Beibao/list/0/label_prop/text_count"));
		// resources: medals (150 + 500) and the force shards player1 starts with, by orderId
		game.Run("click Beibao/tab_res");
		Assert.Equal(2, list.numItems);
		// Medals top the resource tab: 150 at the start plus 500 from the cheat makes 650.
		Assert.Equal("650", Text("Beibao/list/0/label_prop/text_count"));
		Assert.Equal(DbManager.Instance.Get<HellWarriorsBase.Table.DictProp>(EnumProp.xunzhang).name, Text("Beibao/text_name"));
	}

	[Fact]
	public void OutOfBuyTimesShowsThePopup()
	{
		GameBoot game = EnterHome();
		for (int i = 0; i < 3; i++)
		{
			game.Run("click Home/label_gold/btn_buy", "click MaiJinbiConfirm/btn_confirm", "wait 1");
		}
		// Three buys use up all three, and take 60 diamonds in total from 200, leaving 140.
		Assert.Equal(0, Self.buyJinbiTimesRefreshTimeUp.refreshTimes);
		Assert.Equal(140, Count(EnumProp.zuanshi));
		string log = game.Run("click Home/label_gold/btn_buy");
		// With no buys left the confirm window is not opened; the goumaiCishuBuzu popup shows
		// instead.
		Assert.DoesNotContain("+ MaiJinbiConfirm", log);
		Assert.Equal(LanguageUtil.GetText(EnumLanguageTextId.goumaiCishuBuzu), Popup(1));
	}

	[Fact]
	public void TooFewDiamondsAsksToBuyDiamonds()
	{
		GameBoot game = EnterHome();
		// Diamonds are set to 5 in the client data only, below the buy's price.
		Self.propDict[EnumProp.zuanshi].number = 5;
		game.Run("click Home/label_gold/btn_buy");
		string log = game.Run("click MaiJinbiConfirm/btn_confirm");
		Assert.Contains("+ MaiZuanshiConfirm", log);
		// The buy is not made: MaiZuanshiConfirm opens and gold stays at 5000.
		Assert.Equal(5000, Count(EnumProp.gold));
	}

	[Fact]
	public void EmptyRedeemCodeIsRefused()
	{
		GameBoot game = EnterHome();
		int mails = Self.emailList.Count;
		// Sending an empty code shows the unableToRepeatBuy text and adds no mail.
		game.Run("click Zhucheng/btn_duihuanma", "click Duihuanma/btn_send", "wait 1");
		Assert.Equal(LanguageUtil.GetText(EnumLanguageTextId.unableToRepeatBuy), Popup(1));
		Assert.Equal(mails, Self.emailList.Count);
	}
}
