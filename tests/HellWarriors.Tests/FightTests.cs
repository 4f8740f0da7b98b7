/*
 * xUnit tests that drive a GameBoot host with scripted commands (wait, click, touch) and then
 * check three things: which windows FGUIManager shows, the message data DataManager holds, and the
 * log text each run returns. EnterLevel scripts the path from login to a stage, and Open touches
 * tiles one at a time through Run, which sends standard error into the game's output so Debug
 * lines reach the returned log. Every test relies on the shared singletons, and one test switches
 * UserManager.userId and restores it; the "Game" collection keeps these tests from running in
 * parallel.
 */
using HellWarriors.Enum;
using HellWarriorsBase.Message;
using UnityEngine;
using UnityPlayer;

// The mine level: entering it, its tiles, monster fights, the end and back Home, resuming after a dropped connection.
// Level 1's tiles (the stand-in server's layout, 5 wide): 0 gold, 1 key, 2 entrance, 3 monster, 4 hero,
// 5 attribute, 6 buff, 7 dirt, 8 strong monster, 12 the portal.
[Collection("Game")]
public class FightTests
{
	static FGUIManager ui { get { return FGUIManager.Instance; } }

	/// <summary>
	/// Looked up on every read rather than stored, so each assert sees whatever DataManager holds
	/// after the latest Run.
	/// </summary>
	static MsgMineLevel Level { get { return DataManager.Instance.GetData<MsgMineLevel>(); } }

	static MsgPlayer Self { get { return DataManager.Instance.GetData<MsgPlayer>(); } }

	/// <summary>
	/// A prop that is absent counts as 0, so a count taken before the first pickup still compares;
	/// the int id widens to the dictionary's long key.
	/// </summary>
	static long Count(System.Collections.Generic.Dictionary<long, MsgProp> props, int id)
	{
		MsgProp p;
		return props.TryGetValue(id, out p) ? p.number : 0;
	}

	// Home, chapter 1, its stage (the first by default), the tutorial closed.
	static GameBoot EnterLevel(int stage = 1)
	{
		GameBoot game = new GameBoot();
		// Item 0 of Guanqia/list holds the chapter name (checked in the first test), so stages
		// start at index 1: stage 2 clicks "Guanqia/list/2".
		game.Run("wait 10", "click Gonggao/frame/closeButton", "click Login/btn_login", "wait 3",
			"click Zhucheng/btn_maoxian", "click Zhangjie/list/0", "click Guanqia/list/" + stage, "click Jiaoxue/frame/closeButton", "wait 1");
		return game;
	}

	static string Open(GameBoot game, params int[] tiles)
	{
		// Tiles are opened in the given order, and each touch is followed by a wait of 8 so its
		// fight or reply ends before the next touch; the logs are joined in that order.
		string log = string.Empty;
		foreach (int tile in tiles)
		{
			log += Run(game, "touch FightLevelTile " + tile, "wait 8");
		}
		return log;
	}

	// What the host shows on its console: the windows and the game's Debug log (standard error) in between.
	static string Run(GameBoot game, params string[] lines)
	{
		// The previous error writer is put back in finally, so a Run that throws cannot leave
		// Console.Error pointing at this game for later tests.
		System.IO.TextWriter stderr = System.Console.Error;
		System.Console.SetError(game.output);
		try
		{
			return game.Run(lines);
		}
		finally
		{
			System.Console.SetError(stderr);
		}
	}

	[Fact]
	public void EnteringALevelShowsTheFightAndItsTiles()
	{
		GameBoot game = new GameBoot();
		game.Run("wait 10", "click Gonggao/frame/closeButton", "click Login/btn_login", "wait 3", "click Zhucheng/btn_maoxian", "click Zhangjie/list/0");
		// Before any stage is picked, list item 0 shows chapter 1's name.
		Assert.Equal(DbManager.Instance.Get<HellWarriorsBase.Table.DictChapter>(1).name, Player.Find("Guanqia/list/0").text);
		// Counted before entering, so the entry cost can be checked as exactly one.
		long bread = Count(Self.propDict, EnumProp.mianbao);
		string log = game.Run("click Guanqia/list/1");
		Assert.Contains("+ FightTransition", log);
		Assert.Contains("+ Jiaoxue", log);
		Assert.True(ui.IsInShow("LevelFight") && ui.IsInShow("FightHud"), log);
		Assert.False(ui.IsInShow("Home"));
		Assert.Equal(1, Level.dictMineLevelId);
		Assert.Equal(bread - 1, Count(Self.propDict, EnumProp.mianbao));
		Assert.NotNull(GameObject.Find("FightLevelTile 3"));
		Assert.Equal("1/6", Player.Find("LevelFight/txt_depth").text);
	}

	[Fact]
	public void EachTileKindGivesWhatItHolds()
	{
		GameBoot game = EnterLevel();
		// Key, gold, attribute and buff tiles, opened before any fight, so the labels below show
		// only the buff's effect.
		string log = Open(game, 1, 0, 5, 6);
		// the buff tile's power and stun immunity, one time of each used by the next fight
		Assert.Equal("3", Player.Find("LevelFight/label_gongji").text);
		Assert.Equal("3", Player.Find("LevelFight/label_du").text);
		log += Open(game, 3, 4);
		// After fighting monster 3 and opening hero 4, each label drops from 3 to 2: one use of
		// each was spent.
		Assert.Equal("2", Player.Find("LevelFight/label_gongji").text);
		Assert.Equal("2", Player.Find("LevelFight/label_du").text);
		Assert.Equal(1, Count(Level.propDict, EnumProp.Yaoshi));
		Assert.Equal(50, Count(Level.propDict, EnumProp.gold));
		Assert.Single(Level.heroDict);
		Assert.Contains("Key+1", log);
		Assert.Contains("LevelHeroUpdate", log);
		Assert.Contains("fightResult:1", log);
		// Index 2 comes first because the entrance is opened on entry; the others follow in touch
		// order.
		Assert.Equal(new[] { 2, 1, 0, 5, 6, 3, 4 }, Level.openedIndexList.ToArray());
		Assert.True(ui.IsInShow("LevelFight"));
	}

	[Fact]
	public void AWonFightLeavesTheMonstersDeadAndTheLevelGoingOn()
	{
		GameBoot game = EnterLevel();
		string log = Open(game, 3);
		Assert.Contains("Fight Begin", log);
		// Only the enemy unit (camp 2) is removed; no unit of camp 1 dies in this fight.
		Assert.Contains("DeletUnit   camp:2, index:1", log);
		Assert.DoesNotContain("DeletUnit   camp:1", log);
		Assert.True(ui.IsInShow("LevelFight"));
		Assert.False(ui.IsInShow("LevelLost"));
	}

	[Fact]
	public void ALostFightEndsTheLevelAndBackGoesHome()
	{
		GameBoot game = EnterLevel();
		// Monster 3 is won first, then the strong monster 8 loses the fight.
		string log = Open(game, 3, 8);
		Assert.Contains("fightResult:2", log);
		Assert.Contains("+ LevelLost", log);
		log = game.Run("click LevelLost/btn_back", "wait 3");
		Assert.True(ui.IsInShow("Home") && ui.IsInShow("Zhucheng"), log);
		Assert.False(ui.IsInShow("LevelFight"));
	}

	// The chapter's last stage: the next chapter opens.
	[Fact]
	public void ThePortalEndsTheLevelWithItsSpoilsAndBackGoesHome()
	{
		GameBoot game = EnterLevel(2);
		Assert.Equal(2, Level.dictMineLevelId);
		long gold = Count(Self.propDict, EnumProp.gold);
		string log = Open(game, 1, 0, 3, 7, 12);
		Assert.Contains("+ LevelWin", log);
		// The 50 gold from tile 0 is kept only because the level is won.
		Assert.Equal(gold + 50, Count(Self.propDict, EnumProp.gold));
		log = game.Run("click LevelWin/btn_back", "wait 3");
		Assert.True(ui.IsInShow("Home") && ui.IsInShow("Zhucheng"), log);
		Assert.False(ui.IsInShow("LevelFight"));
		Assert.False(DataManager.Instance.GetData<GameGlobal>().isFighting);
		// Closing the stage list and choosing the second chapter opens its stage list, which
		// proves chapter 2 is now open.
		Assert.Contains("+ Guanqia", game.Run("click Guanqia/frame/closeButton", "click Zhangjie/list/1"));
		Assert.Equal(DbManager.Instance.Get<HellWarriorsBase.Table.DictChapter>(2).name, Player.Find("Guanqia/frame").text);
	}

	// Quitting from the spoils screen ends the level as a loss: the spoils are not kept.
	[Fact]
	public void QuittingALevelIsALoss()
	{
		GameBoot game = EnterLevel();
		long gold = Count(Self.propDict, EnumProp.gold);
		Open(game, 1, 0);
		string log = game.Run("click LevelFight/btn_prop", "click Zhanlipin/btn_quit", "click QuitConfirm/btn_ok", "wait 5");
		Assert.Contains("+ LevelLost", log);
		// The gold tile was opened, yet the player's gold is unchanged after quitting.
		Assert.Equal(gold, Count(Self.propDict, EnumProp.gold));
	}

	[Fact]
	public void ADroppedConnectionResumesTheUnfinishedLevel()
	{
		GameBoot game = EnterLevel();
		Open(game, 1);
		EnterGameTests.DropConnections();
		// After the drop, the host reconnects within the wait and re-enters the level by itself;
		// the opened key tile and the key are still there.
		string log = game.Run("wait 5");
		Assert.Contains("+ FightTransition", log);
		Assert.True(ui.IsInShow("LevelFight"), log);
		Assert.Contains(1, Level.openedIndexList);
		Assert.Equal(1, Count(Level.propDict, EnumProp.Yaoshi));
	}

	// Home -> the endless level (the only one open) -> its portal -> ChuansongConfirm -> the next one -> its portal, no
	// next level: the end with the spoils of both -> Home, where both levels are now offered (WuxianGuanqia).
	[Fact]
	public void AnEndlessLevelGoesThroughThePortalToTheNextAndEnds()
	{
		GameBoot game = new GameBoot();
		game.Run("wait 10", "click Gonggao/frame/closeButton", "click Login/btn_login", "wait 3");
		long gold = Count(Self.propDict, EnumProp.gold);
		// The home button shows this count as "x" + keys, and each endless level entered costs
		// one.
		int keys = Self.wuxianLevelTimeUp.refreshTimes;
		Assert.Equal("x" + keys, Player.Find("Zhucheng/zhucheng/zhucheng/btn_wuxianguanqia/text_times").text);
		string log = game.Run("click Zhucheng/btn_wujin", "wait 1");
		Assert.True(ui.IsInShow("LevelFight"), log);
		Assert.Equal(1001, Level.dictMineLevelId);
		Assert.Equal(keys - 1, Self.wuxianLevelTimeUp.refreshTimes);
		log = Open(game, 1, 0, 7, 12);
		Assert.Contains("+ ChuansongConfirm", log);
		Assert.Equal(1, Self.completedMaxWuxianLevelId);
		log = game.Run("click ChuansongConfirm/btn_ok", "wait 1");
		Assert.Equal(1002, Level.dictMineLevelId);
		Assert.True(ui.IsInShow("LevelFight") && !ui.IsInShow("ChuansongConfirm"), log);
		Assert.Equal(keys - 2, Self.wuxianLevelTimeUp.refreshTimes);
		// The 50 gold picked up in level 1001 is carried into 1002's spoils.
		Assert.Equal(50, Count(Level.propDict, EnumProp.gold));
		log = Open(game, 1, 7, 12);
		Assert.DoesNotContain("+ ChuansongConfirm", log);
		Assert.Contains("+ LevelWin", log);
		// Only +50 in total, because level 1002's tiles include no gold tile.
		Assert.Equal(gold + 50, Count(Self.propDict, EnumProp.gold));
		Assert.Equal(2, Self.completedMaxWuxianLevelId);
		log = game.Run("click LevelWin/btn_back", "wait 3", "click Zhucheng/btn_wujin");
		Assert.Contains("+ WuxianGuanqia", log);
		Assert.False(ui.IsInShow("LevelFight"));
	}

	// Yongbing -> Jiegu: a hero out of the lineup let go for its DictHero.convertPropCount upgrade stones.
	[Fact]
	public void JieguLetsAHeroGoForUpgradeStones()
	{
		// Jiegu needs another account; finally switches back to player1 so later tests in the
		// collection log in as before.
		UserManager.userId = "player7";
		try
		{
			GameBoot game = new GameBoot();
			game.Run("wait 10", "click Gonggao/frame/closeButton", "click Login/btn_login", "wait 3", "click Home/btn_yongbing", "wait 1");
			Assert.Contains("+ Jiegu", game.Run("click Yongbing/list/5"));
			int heroes = Self.heroDict.Count;
			long stones = Count(Self.propDict, EnumProp.itemLvupMaterial);
			string log = game.Run("click Jiegu/list/0", "click Jiegu/btn_jiegu");
			Assert.Contains("+ JieguConfirm", log);
			// Expected count of 10 upgrade stones for the chosen hero.
			Assert.Equal("10", Player.Find("JieguConfirm/label_convertCount").text);
			log = game.Run("click JieguConfirm/btn_confirm", "wait 1");
			Assert.Contains("+ PopupMessage", log);
			Assert.Equal(heroes - 1, Self.heroDict.Count);
			Assert.Equal(stones + 10, Count(Self.propDict, EnumProp.itemLvupMaterial));
			// One hero is left in the Jiegu list after the release.
			Assert.Equal(1, ((FairyGUI.GList)Player.Find("Jiegu/list")).numItems);
		}
		finally
		{
			UserManager.userId = "player1";
		}
	}
}
