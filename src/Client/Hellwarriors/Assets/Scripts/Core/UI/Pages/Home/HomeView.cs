/*
 * Drives the home screen: it shows fight, gold, diamond and mianbao counts, keeps the Jingji tab
 * locked until unlocked, and opens one page window per tab. Tab index 0 to 5 selects Zhucheng,
 * Yongbing, Jingji, Shangcheng, Zhaohuan or Beibao; RefreshTab opens that page and CloseAboveHome
 * closes other windows. The mianbao and Jinbi buttons check the remaining buy count and pick the
 * price row for the next purchase. They send the request only after confirmation and a diamond
 * check. Its public update methods are reached through HomeMediator's signals.
 */
using UnityEngine;
using Home;
using FairyGUI;
using HellWarriors.Command;
using HellWarriors.Item;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using HellWarriors.UI.Confirm;
using HellWarriors.Enum;
using System.Collections.Generic;

public class HomeView : BaseUiView 
{
	private UI_Home m_main;

	public override void OnCreate()
	{
		m_main = (UI_Home)ui.RegisiterWindow<StaticWindow>(this);
		// Any tab change, whether from a click or from ChangeHomeTab, reaches OnHomeTabChange,
		// which swaps the page windows.
		m_main.m_ctrl_home.onChanged.Add(OnHomeTabChange);
		m_main.m_label_mianbao.m_btn_buy.onClick.Add(OnClickBuyMianbao);
		m_main.m_label_zuanshi.m_btn_buy.onClick.Add(OnClickBuyZuanshi);
		m_main.m_label_gold.m_btn_buy.onClick.Add(OnClickBuyJinbi);
		m_main.m_btn_jingji_lock.onClick.Add(OnClickJingjiLock);
	}

	public override void OnShow()
	{
		base.OnShow();
	}

	public override void OnShown()
	{
		base.OnShown();

		// 刷新
		UpdateFight();
		UpdateDiamond();
		UpdatePower();
		UpdateGold();
		UpdateUnlock();
		m_main.m_btn_zhucheng.selected = true;

		// 刷新选择窗体
		ui.CloseAllShowWindowExceptBackup("Home");
		RefreshTab();
	}

	private void OnHomeTabChange()
	{
		// Keeps Home and Zhucheng open while the page for the new tab is opened.
		ui.CloseAllShowWindowExceptBackup("Home", "Zhucheng");
		RefreshTab();
	}

	private void OnClickBuyMianbao()
	{
		MsgPlayer playerMsg = dm.GetData<MsgPlayer>();
		DictPlayer dictPlayer = PlayerUtil.GetDictPlayer(playerMsg);
		// A remaining count of zero or less ends the purchase with a popup.
		if (playerMsg.buyMianbaoTimesRefreshTimeUp.refreshTimes <= 0)
		{
			ui.ShowWindowForce("PopupMessage", EnumPopupMessageType.Error, LanguageUtil.GetText(EnumLanguageTextId.goumaiCishuBuzu));
			return;
		}

		long propCount = PlayerUtil.GetPropCount(playerMsg.propDict, EnumProp.MIANBAO); 
		// No purchase is made once the mianbao count has reached the player's cap.
		if (propCount >= dictPlayer.maxMianbaoCount) 
		{
			ui.ShowWindowForce("PopupMessage", EnumPopupMessageType.Error, LanguageUtil.GetText(EnumLanguageTextId.mianbaoShangxian));
			return;
		}

		List<object> dictBuyMianbaoList = db.GetList<DictBuyMianbao>();
		// Purchases already made select the price row: with buyMianbaoTimes 5 and 5 left the index
		// is 0, and with 2 left it is 3.
		int buyIndex = dictPlayer.buyMianbaoTimes - playerMsg.buyMianbaoTimesRefreshTimeUp.refreshTimes;
		DictBuyMianbao dictBuyMianbao = (DictBuyMianbao)dictBuyMianbaoList[buyIndex];

		ConfirmBoxObject confirmObj = new ConfirmBoxObject();
		// The confirm box gets the ordinal of this purchase and the total, for example 4 and 5
		// when 2 purchases are left.
		confirmObj.Args = new List<object>(){dictPlayer.buyMianbaoTimes - playerMsg.buyMianbaoTimesRefreshTimeUp.refreshTimes + 1, dictPlayer.buyMianbaoTimes};
		confirmObj.Content = dictBuyMianbao.descr;
		// 点确定
		confirmObj.onOk = delegate () 
		{
			// 购买免爆, 钻石不足
			if (!PlayerUtil.IsPropReady(playerMsg.propDict, EnumProp.DIAMOND, dictBuyMianbao.costZuanshi)) 
			{
				ConfirmBoxObject noZuanshiConfirmObj = new ConfirmBoxObject();
				noZuanshiConfirmObj.onOk = delegate() 
				{
					// 打开钻石商店
					ui.ShowWindow("Shangcheng", false);
				};

				// Without enough diamonds a second confirm opens, and its OK opens the Shangcheng
				// shop.
				ui.ShowWindow("MaiZuanshiConfirm", noZuanshiConfirmObj);
				return;
			}

			RequestBuyMianbao request = new RequestBuyMianbao();
			request.Request();
		};
		ui.ShowWindow("MaiMianbaoConfirm", confirmObj);
	}
	
	private void OnClickBuyZuanshi()
	{
		ui.ShowWindow("Shangcheng", false);
	}
	
	private void OnClickBuyJinbi()
	{
		MsgPlayer playerMsg = dm.GetData<MsgPlayer>();
		DictPlayer dictPlayer = PlayerUtil.GetDictPlayer(playerMsg);
		if (playerMsg.buyJinbiTimesRefreshTimeUp.refreshTimes <= 0)
		{
			ui.ShowWindowForce("PopupMessage", EnumPopupMessageType.Error, LanguageUtil.GetText(EnumLanguageTextId.goumaiCishuBuzu));
			return;
		}
		
		List<object> dictBuyJinbiList = db.GetList<DictBuyJinbi>();
		// Uses the same indexing as mianbao: buyJinbiTimes 3 with 1 left picks row 2 and shows 3
		// of 3.
		int buyIndex = dictPlayer.buyJinbiTimes - playerMsg.buyJinbiTimesRefreshTimeUp.refreshTimes;
		DictBuyJinbi dictBuyJinbi = (DictBuyJinbi)dictBuyJinbiList[buyIndex];
		
		ConfirmBoxObject confirmObj = new ConfirmBoxObject();
		confirmObj.Args = new List<object>() {dictPlayer.buyJinbiTimes - playerMsg.buyJinbiTimesRefreshTimeUp.refreshTimes + 1, dictPlayer.buyJinbiTimes};

		DictChapter dictOpenedMaxChapter = db.Get<DictChapter>(playerMsg.openedMaxChapterId);
		// The row's descr is a format string whose placeholder receives the Jinbi amount of the
		// player's highest opened chapter, shortened by Simplify1000ToStr.
		confirmObj.Content = string.Format(dictBuyJinbi.descr, MathUtil.Simplify1000ToStr(dictOpenedMaxChapter.buyJinbiCount));
		// 点确定
		confirmObj.onOk = delegate () 
		{
			// 购买金币, 钻石不足
			if (!PlayerUtil.IsPropReady(playerMsg.propDict, EnumProp.DIAMOND, dictBuyJinbi.costZuanshi)) 
			{
				ConfirmBoxObject noZuanshiConfirmObj = new ConfirmBoxObject();
				noZuanshiConfirmObj.onOk = delegate() 
				{
					// 打开钻石商店
					ui.ShowWindow("Shangcheng", false);
				};

				ui.ShowWindow("MaiZuanshiConfirm", noZuanshiConfirmObj);
				return;
			}

			RequestBuyJinbi request = new RequestBuyJinbi();
			request.Request();
		};
		ui.ShowWindow("MaiJinbiConfirm", confirmObj);
	}

	public void RefreshTab()
	{
		// Indexes outside 0 to 5 open no window.
		switch (m_main.m_ctrl_home.selectedIndex)
		{
		case 0:
			ui.ShowWindow("Zhucheng");
			break;
		case 1:
			ui.ShowWindow("Yongbing");
			break;
		case 2:
			ui.ShowWindow("Jingji");
			break;
		case 3:
			ui.ShowWindow("Shangcheng", false);
			break;
		case 4:
			ui.ShowWindow("Zhaohuan");
			break;
		case 5:
			ui.ShowWindow("Beibao");
			break;
		}
	}

	public void ChangeHomeTab(int index)
	{
		// 不能直接切换到已锁住的竞技页签
		if (index == 2 && m_main.m_ctrl_jingji_lock.selectedIndex == 0)
		{
			OnClickJingjiLock();
			return;
		}

		// Setting the controller fires OnHomeTabChange, which swaps the page windows.
		m_main.m_ctrl_home.selectedIndex = index;
	}

	// 关闭关主上面的窗体
	public void CloseAboveHome()
	{
		// Each case keeps Home, Zhucheng and the selected tab's page; on tab 0, only Home and
		// Zhucheng stay.
		switch (m_main.m_ctrl_home.selectedIndex)
		{
		case 0:
			ui.CloseAllShowWindowExceptBackup("Home", "Zhucheng");
			break;
		case 1:
			ui.CloseAllShowWindowExceptBackup("Home", "Zhucheng", "Yongbing");
			break;
		case 2:
			ui.CloseAllShowWindowExceptBackup("Home", "Zhucheng", "Jingji");
			break;
		case 3:
			ui.CloseAllShowWindowExceptBackup("Home", "Zhucheng", "Shangcheng");
			break;
		case 4:
			ui.CloseAllShowWindowExceptBackup("Home", "Zhucheng", "Zhaohuan");
			break;
		case 5:
			ui.CloseAllShowWindowExceptBackup("Home", "Zhucheng", "Beibao");
			break;
		}
	}

	public void UpdateProps(List<int> propUpdateIds)
	{
		MsgPlayer playerMsg = dm.GetData<MsgPlayer>();
		// Returns before player data exists; after that, only labels whose prop ids are listed are
		// redrawn.
		if (playerMsg == null) return;

		if (propUpdateIds.Contains(EnumProp.GOLD)) UpdateGold();
		if (propUpdateIds.Contains(EnumProp.DIAMOND)) UpdateDiamond();
		if (propUpdateIds.Contains(EnumProp.MIANBAO)) UpdatePower();
	}

	public void UpdateFight()
	{
		MsgPlayer playerMsg = dm.GetData<MsgPlayer>();
		m_main.m_label_fight.text = MathUtil.Simplify1000ToStr(playerMsg.heroGroups[playerMsg.curGroupIndex].fight);
	}

	public void UpdateGold()
	{
		MsgPlayer playerMsg = dm.GetData<MsgPlayer>();
		m_main.m_label_gold.text = MathUtil.Simplify1000ToStr(PlayerUtil.GetPropCount(playerMsg.propDict, EnumProp.GOLD));
	}
	
	public void UpdateDiamond()
	{
		MsgPlayer playerMsg = dm.GetData<MsgPlayer>();
		m_main.m_label_zuanshi.title = MathUtil.Simplify1000ToStr(PlayerUtil.GetPropCount(playerMsg.propDict, EnumProp.DIAMOND));
	}

	public void UpdatePower()
	{
		MsgPlayer playerMsg = dm.GetData<MsgPlayer>();
		m_main.m_label_mianbao.title = MathUtil.Simplify1000ToStr(PlayerUtil.GetPropCount(playerMsg.propDict, EnumProp.MIANBAO));
	}

	public void UpdateUnlock()
	{
		MsgPlayer playerMsg = dm.GetData<MsgPlayer>();
		m_main.m_ctrl_yongbing_lock.selectedIndex = 1;
		// Only the Jingji lock depends on unlock data; the other locks are set to 1 every time.
		m_main.m_ctrl_jingji_lock.selectedIndex = !PlayerUtil.GetUnlockState(playerMsg.unlockArray, EnumUnlockId.OPEN_JINGJI_SYSTEM) ? 0 : 1;
		m_main.m_ctrl_shangdian_lock.selectedIndex = 1;
		m_main.m_ctrl_zhaohuan_lock.selectedIndex = 1;
		m_main.m_ctrl_beibao_lock.selectedIndex = 1;
	}

	// 切换主页页签
	public void SwithHomeTab(int index)
	{
		// Unlike ChangeHomeTab, this sets the tab without the Jingji lock check.
		m_main.m_ctrl_home.selectedIndex = index;
	}

	private void OnClickJingjiLock()
	{
		DictUnlock dictUnlock = db.Get<DictUnlock>((long)EnumUnlockId.OPEN_JINGJI_SYSTEM);
		ui.ShowWindowForce("PopupMessage", EnumPopupMessageType.Error, dictUnlock.descr);
	}
	
	private void OnClickShangdianLock()
	{
		DictUnlock dictUnlock = db.Get<DictUnlock>((long)EnumUnlockId.OPEN_SHANGCHENG_SYSTEM);
		ui.ShowWindowForce("PopupMessage", EnumPopupMessageType.Error, dictUnlock.descr);
	}

	// 设置主页页签的状态
	public void SetHomeTabStateChange(bool isShow)
	{
		// Ignored while Home is not shown; true sets tab state 1 and false sets 0.
		if (!ui.IsInShow("Home")) return;

		m_main.m_ctrl_tab_state.selectedIndex = !isShow ? 0 : 1;
	}
}
