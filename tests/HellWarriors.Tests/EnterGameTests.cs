using System;
using System.Collections;
using System.IO;
using System.Reflection;
using FairyGUI;
using GallaTra.Message;
using HellWarriors.Enum;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using UnityPlayer;

// From the Login screen into the game: Home for an existing player, the new player's character, timers, pushes, reconnect.
[Collection("Game")]
public class EnterGameTests : IDisposable
{
	FGUIManager ui { get { return FGUIManager.Instance; } }

	static MsgPlayer player { get { return DataManager.Instance.GetData<MsgPlayer>(); } }

	public void Dispose()
	{
		UserManager.userId = "player1";
	}

	static GameBoot BootToLogin(string userId)
	{
		UserManager.userId = userId;
		GameBoot game = new GameBoot();
		// Waits for boot and closes the notice window, leaving the Login screen shown.
		game.Run("wait 10", "click Gonggao/frame/closeButton");
		return game;
	}

	static GameBoot EnterGame(string userId = "player1")
	{
		GameBoot game = BootToLogin(userId);
		game.Run("click Login/btn_login");
		return game;
	}

	static string Text(EnumLanguageTextId id)
	{
		return LanguageUtil.GetText(id);
	}

	string Input { get { return ((GTextInput)Player.Find("Xuanren/text_inputName")).text; } }

	string HeroDesc { get { return Player.Find("Xuanren/text_heroDesc").text; } }

	// The last popup's text (it closes by itself before the command's output ends).
	string Popup { get { return ((Common.UI_PopupMessage)ui.GetWindow("PopupMessage").contentPane).m_label_message_1.title; } }

	[Fact]
	public void DefaultUserEntersHomeWithZhucheng()
	{
		GameBoot game = EnterGame();
		// The whole boot log is the failure message, so a wrong screen shows the windows that did
		// open.
		Assert.True(ui.IsInShow("Home") && ui.IsInShow("Zhucheng"), game.output.ToString());
		Assert.False(ui.IsInShow("Login") || ui.IsInShow("StoryStart"));
		string screen = game.Run("show");
		Assert.Contains("text_name: player1", screen);
		Assert.Contains("label_fight: 33", screen);
		Assert.Contains("label_gold: 5K", screen);
		Assert.Contains("label_zuanshi: 200", screen);
		Assert.Contains("label_mianbao: 20", screen);
	}

	[Fact]
	public void ClosedServerShowsServerClose()
	{
		GameBoot game = BootToLogin("player1");
		game.Run("click Login/btn_serverItem");
		GList list = (GList)Player.Find("Server/server/allList");
		int closed = 0;
		// Walks the server list to the first server whose isOpened is false. The list must hold
		// such a server, or GetChildAt runs past its end.
		while (((MsgGameServer)list.GetChildAt(closed).data).isOpened)
		{
			closed++;
		}
		game.Run("click Server/server/allList/" + closed);
		Assert.Contains("+ PopupMessage", game.Run("click Login/btn_login"));
		Assert.Equal(Text(EnumLanguageTextId.serverClose), Popup);
		Assert.False(ui.IsInShow("Home"));
		// The login was refused, so no MsgPlayer was ever cached.
		Assert.Null(player);
	}

	[Fact]
	public void NewUserSeesTheStoryThenXuanren()
	{
		string log = EnterGame("newUser1").output.ToString();
		int story = log.IndexOf("+ StoryStart");
		// IndexOf finds each line's first occurrence, so this checks the order: Home opens, then
		// StoryStart opens and closes, and only then does Xuanren open.
		Assert.True(story > log.IndexOf("+ Home") && story < log.IndexOf("- StoryStart") && log.IndexOf("- StoryStart") < log.IndexOf("+ Xuanren"), log);
		Assert.True(ui.IsInShow("Xuanren"));
		// A new player's name stays empty until one is accepted.
		Assert.Equal(string.Empty, player.name);
		Assert.Equal(DbManager.Instance.Get<DictHero>(1).name, HeroDesc);
	}

	[Fact]
	public void NextAndPreviousChangeTheShownHero()
	{
		GameBoot game = EnterGame("newUser2");
		game.Run("click Xuanren/btn_next");
		Assert.Equal(DbManager.Instance.Get<DictHero>(2).name, HeroDesc);
		// The hero choice wraps around. From hero 2, two steps back give hero 1 and then hero 3.
		game.Run("click Xuanren/btn_last", "click Xuanren/btn_last");
		Assert.Equal(DbManager.Instance.Get<DictHero>(3).name, HeroDesc);
		GoWrapper wrapper = (GoWrapper)((GGraph)Player.Find("Xuanren/role_root")).displayObject;
		// The shown model is the wrapped GameObject, named after the hero's resName.
		Assert.Equal(DbManager.Instance.Get<DictHero>(3).resName, wrapper.wrapTarget.name);
	}

	[Fact]
	public void RandomNameFillsTheInput()
	{
		GameBoot game = EnterGame("newUser3");
		game.Run("click Xuanren/btn_randomName");
		DictMakeName names = DbManager.Instance.Get<DictMakeName>(1);
		// The input must be a surname from xingArray followed by a given name from mingArray. If
		// either Find matches nothing it gives null, and the joined string then cannot equal the
		// input.
		Assert.Contains(Array.Find(names.xingArray, x => Input.StartsWith(x)) + Array.Find(names.mingArray, m => Input.EndsWith(m)), new[] { Input });
	}

	[Fact]
	public void StartWithTheDefaultNameIsRefused()
	{
		GameBoot game = EnterGame("newUser4");
		Assert.Contains("+ PopupMessage", game.Run("click Xuanren/btn_start"));
		Assert.Equal(Text(EnumLanguageTextId.nameBuhefa), Popup);
		Assert.True(ui.IsInShow("Xuanren"));
		Assert.Equal(string.Empty, player.name);
	}

	[Fact]
	public void ATypedNameIsTaken()
	{
		GameBoot game = EnterGame("newUser5");
		// btn_next selects hero 2, which is why the new player's first hero below has dictId 2.
		game.Run("click Xuanren/btn_next", "text Xuanren/text_inputName Hero7");
		string log = game.Run("click Xuanren/btn_start");
		Assert.Contains("- Xuanren", log);
		Assert.Equal("Hero7", player.name);
		// the new player's first level comes at once, Home put aside for after it
		Assert.Contains("+ FightTransition", log);
		Assert.True(ui.IsInShow("LevelFight"), log);
		Assert.Equal(1, DataManager.Instance.GetData<MsgMineLevel>().dictMineLevelId);
		// The Zhucheng window already shows the new name even while the level is in front of it.
		Assert.Equal("Hero7", ui.GetWindow("Zhucheng").contentPane.GetChild("text_name").text);
		MsgHero hero = player.heroDict[player.heroGroups[0].heroIdList[0]];
		Assert.Equal(2, hero.dictId);
	}

	// A new player has the first chapter opened from the start: quitting the first level, the gold box reads it.
	[Fact]
	public void ANewPlayerHasTheFirstChapterOpened()
	{
		GameBoot game = EnterGame("newUser7");
		// Confirms the tutorial window that opens over the first level.
		game.Run("text Xuanren/text_inputName Hero8", "click Xuanren/btn_start", "wait 3", "click Jiaoxue/btn_tile_confirm");
		// Quits the first level through pause, the quit confirm and the loss screen, returning to
		// Home.
		game.Run("click LevelFight/btn_pause", "click Zhanlipin/btn_quit", "click QuitConfirm/btn_ok", "wait 3", "click LevelLost/btn_back", "wait 3");
		Assert.Contains("+ MaiJinbiConfirm", game.Run("click Home/label_gold/btn_buy"));
		Assert.Contains("text_desc: Buy 10K gold for", game.Run("show"));
	}

	// The server's refusal comes as push 103, which its handler shows.
	[Fact]
	public void APushReachesItsHandler()
	{
		GameBoot game = EnterGame("newUser6");
		((GTextInput)Player.Find("Xuanren/text_inputName")).text = "  ";
		TextWriter stderr = Console.Error;
		StringWriter debug = new StringWriter();
		// The refusal is logged to standard error, so it is captured here. The finally block puts
		// the real stream back even if Run throws.
		Console.SetError(debug);
		string log;
		try
		{
			log = game.Run("click Xuanren/btn_start");
		}
		finally
		{
			Console.SetError(stderr);
		}
		Assert.Contains("SetNewPlayer refused", debug.ToString());
		Assert.Contains("+ PopupMessage", log);
		Assert.Equal(Text(EnumLanguageTextId.nameBuhefa), Popup);
		// The refusal also closes the Waiting window.
		Assert.False(ui.IsInShow("Waiting"));
		Assert.Equal(string.Empty, player.name);
	}

	[Fact]
	public void ACountdownRunsOutAndRestarts()
	{
		GameBoot game = EnterGame();
		// Fires the endless-level countdown signal by hand with 2 seconds left, which the Zhucheng
		// button shows as 0:0:2.
		BaseContext.GetInstance<WuxianLevelTimeUpSignal>().Dispatch(new MsgCountDownTimeUp { refreshTimes = 1, waitingTime = 2 });
		Assert.Equal("0:0:2", Player.Find("Zhucheng/zhucheng/zhucheng/btn_wuxianguanqia/text_countDown").text);
		game.Run("wait 1");
		Assert.Equal("0:0:1", Player.Find("Zhucheng/zhucheng/zhucheng/btn_wuxianguanqia/text_countDown").text);
		// After 2.5 seconds in all, the 2-second countdown has ended. The handler restarts it with
		// more than 80000 seconds, which reads as 23 hours and some.
		game.Run("wait 1.5");
		Assert.True(player.wuxianLevelTimeUp.waitingTime > 80000, "restarted with " + player.wuxianLevelTimeUp.waitingTime);
		Assert.StartsWith("23:", Player.Find("Zhucheng/zhucheng/zhucheng/btn_wuxianguanqia/text_countDown").text);
	}

	[Fact]
	public void ADroppedConnectionLogsInAgain()
	{
		GameBoot game = EnterGame();
		MsgPlayer before = player;
		// The client notices the closed connection and logs in again within 3 seconds, replacing
		// the cached MsgPlayer with a new object.
		DropConnections();
		game.Run("wait 3");
		Assert.NotSame(before, player);
		Assert.Equal("player1", player.name);
		Assert.True(ui.IsInShow("Home"));
	}

	// A new countdown replaces the running one of its name.
	[Fact]
	public void ACountdownReplacesTheOneOfItsName()
	{
		GameBoot game = new GameBoot(false);
		int first = 0, second = 0;
		// Both countdowns share the name test, so the second replaces the first. The first never
		// calls back, and the second, of 2 with step 1, calls back twice within the 4 seconds
		// waited.
		new CountDownObject("test", 5, 1, (end, left) => first++);
		new CountDownObject("test", 2, 1, (end, left) => second++);
		game.Run("wait 4");
		Assert.Equal(0, first);
		Assert.Equal(2, second);
	}

	// The game server stand-in closing every connection, as a server restart would.
	internal static void DropConnections()
	{
		const BindingFlags flags = BindingFlags.Static | BindingFlags.Instance | BindingFlags.NonPublic;
		object photon = typeof(GameServerStandIn.GameServer).GetField("photon", flags).GetValue(null);
		// The loop runs over a copy of the peers list, so a disposal that changes the live list
		// does not break the enumeration.
		foreach (object peer in new ArrayList((IList)photon.GetType().GetField("peers", flags).GetValue(photon)))
		{
			((IDisposable)peer.GetType().GetField("client", flags).GetValue(peer)).Dispose();
		}
	}
}
