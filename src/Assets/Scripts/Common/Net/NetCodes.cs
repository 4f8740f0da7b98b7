// Codes shared by the client and the game server.

public static class Actor
{
    /// <summary>
    /// This is the listener name given to PhotonManager.Send. A listener must be added under this
    /// same name, or every send to it returns false.
    /// </summary>
    public const string server = "server";
}

public static class ReturnCode
{
    /// <summary>
    /// This is the success value to compare with the returnCode that MessageRequest subclasses
    /// receive.
    /// </summary>
    public const int Success = 0;
}

// Keys of the operation and event parameters.
public static class ParameterCode
{
    /// <summary>
    /// Each key holds one value per parameter dictionary, so two payloads in one message need two
    /// different keys.
    /// </summary>
    public const byte value = 2;
    public const byte value2 = 3;
    public const byte value3 = 4;
}

// Every operation's code, in one place (the server's numbers are lost: 10-18, 21-24, 27-33, 35, 37, 39, 48, 49 come from the requests, the rest fill the gaps).
public static class OperationRequestCode
{
    /// <summary>
    /// Each value must match the server's number for that operation. MessageManager matches answers
    /// to requests by this byte alone, so two operations with the same value would receive each
    /// other's answers.
    /// </summary>
    public const byte ServerTime = 10;
    public const byte LoginServer = 11;
    public const byte UpgradeHeroLevel = 12;
    public const byte UpgradeHeroQianghua = 13;
    public const byte CreateMineLevel = 14;
    public const byte WuxianLevelTimeUp = 15;
    public const byte OpenMineLevelTile = 16;
    public const byte OverMineLevel = 17;
    public const byte PvpRankFight = 18;
    public const byte BuyJinbi = 19;
    public const byte BuyJinbiTimesRefreshTimeUp = 20;
    public const byte UpdateGroupHero = 21;
    public const byte Zhuanhuan = 22;
    public const byte Jiegu = 23;
    public const byte Ronghe = 24;
    public const byte BuyMianbao = 25;
    public const byte BuyMianbaoTimesRefreshTimeUp = 26;
    public const byte YuanliZhaohuan = 27;
    public const byte YuanliZhaohuanTimeUp = 28;
    public const byte PvpRank = 29;
    public const byte PvpRankTimeUp = 30;
    public const byte JingjichangDuihuan = 31;
    public const byte PvpRankCdTimeUp = 32;
    public const byte OpenEmail = 33;
    public const byte BuyProp = 34;
    public const byte SetNewPlayer = 35;
    public const byte BuyWeizhi = 36;
    public const byte VipEndTimeUp = 37;
    public const byte ChangeGroup = 38;
    public const byte MianbaoAddCdTimeUp = 39;
    public const byte Cheats = 40;
    public const byte Choujiang = 41;
    public const byte BuyHuodongBaoxiang = 42;
    public const byte BuyHuodongBaoxiangRefreshTimeUp = 43;
    public const byte BuyHuodongZiyuan = 44;
    public const byte BuyHuodongZiyuanRefreshTimeUp = 45;
    public const byte UpgradeHeroJuexing = 46;
    public const byte UpgradeHeroTupo = 47;
    public const byte Duihuanma = 48;
    public const byte GetRecharge = 49;
}

// Codes of the server's pushes.
public static class EventCode
{
    /// <summary>
    /// Push codes are kept in their own dictionary in MessageManager, so they only need to be
    /// unique among events.
    /// </summary>
    public const byte EmailRefresh = 101;
    public const byte Recharge = 102;
    public const byte Tishi = 103;
}
