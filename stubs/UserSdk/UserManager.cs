// Stand-in for the platform sign-in / billing / analytics SDK behind UserManager (compiled into the game,
// since Pay takes the game's message types). Sign-in answers with the user id of the setting `userId`;
// billing answers unpaid unless a test's own call sets paid; analytics calls are printed.
using System;
using GallaTra.Message;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using UnityEngine;

public class UserManager
{
	// The signed-in user id: the host's --user option sets it.
	public static string userId = "player1";
	// Only a test sets this: what the billing stand-in answers.
	private static bool paid;

	public static UserManager Instance { get; private set; }

	public static void Init()
	{
		Instance = new UserManager();
	}

	public static void SetPaidForTest(bool isPaid)
	{
		paid = isPaid;
	}

	public void Login(Action<bool, string> onLogin, Action<bool, string> onFail)
	{
		onLogin(true, userId);
	}

	public void Loginwx(Action<bool, string> onLogin, Action<bool, string> onFail)
	{
		onLogin(true, userId);
	}

	public string GetUserId()
	{
		return userId;
	}

	public string GetChannelId()
	{
		return "default";
	}

	public void Pay(MsgDictRecharge recharge, DictProp prop, MsgGameServer server, MsgPlayer player, Action onSuccess, Action onFail)
	{
		Debug.Log("pay " + recharge.productId + " " + (paid ? "paid" : "unpaid"));
		if (paid && NotifyPaid(recharge))
			onSuccess();
		else
			onFail();
	}

	// As the billing platform does for a paid order: tells the game server (pay.php beside the login server), which sends the goods.
	bool NotifyPaid(MsgDictRecharge recharge)
	{
		string url = System.IO.Path.Combine(DebugSetting.Instance.CurChannelConfiguration.loginUrl, "pay.php");
		string answer = WebUtil.Post(url, new { identifier = userId, rechargeId = recharge.id, orderId = Guid.NewGuid().ToString("N") });
		return answer.Contains("\"isOk\":true");
	}

	public void SetRoleData(long roleId, string roleName, int level, int serverId, string serverName)
	{
		Debug.Log("sdk role " + roleId + " " + roleName + " server " + serverId);
	}

	public void SetDataEnterServer(long roleId, string roleName, int level, int serverId, string serverName, int balance, int vipLevel, string partyName, long createTime, long levelUpTime)
	{
		Debug.Log("sdk enter server " + serverId + " role " + roleId);
	}

	public void SetDataCreateRole(long roleId, string roleName, int level, int serverId, string serverName, int balance, int vipLevel, string partyName, long createTime, long levelUpTime)
	{
		Debug.Log("sdk create role " + roleId + " " + roleName);
	}

	public void SetDataLevelUp(long roleId, string roleName, int level, int serverId, string serverName, int balance, int vipLevel, string partyName, long createTime, long levelUpTime)
	{
		Debug.Log("sdk level up " + roleId + " " + level);
	}

	public void PaySuccess(string orderId, string currency, float rmb, int propCount, string name, int count, int channel)
	{
		Debug.Log("sdk pay success " + orderId + " " + rmb + currency);
	}

	public void AddZuanshi(string reason, int count, int total)
	{
		Debug.Log("sdk zuanshi +" + count);
	}

	public void UseZuanshi(string reason, int count, int total)
	{
		Debug.Log("sdk zuanshi -" + count);
	}

	public void CustomEvent(string name, string detail)
	{
		Debug.Log("sdk event " + name + ": " + detail);
	}
}

// Game Center sign-in (iOS only): never the Instance here.
public class GameCenterUserImpl : UserManager
{
}
