/*
 * Shows one chapter's normal levels as a scrollable list and starts a fight when an open level is
 * clicked. OnShow reads the chapter id from args[0] and sets the title and background. OnShown
 * loads that chapter's DictMineLevel rows and rebuilds one item per level after the background.
 * Each item is marked open, new or next-locked against the highest passed section. A click checks
 * the power prop and the hero cap before dispatching pveFightSignal with the level id.
 */
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using Home;
using HellWarriorsBase.Table;
using HellWarriorsBase.Message;
using HellWarriors.Command;
using HellWarriors.Message;
using HellWarriors.Const;
using HellWarriors.Enum;

public class GuanqiaView : BaseUiView 
{
	public Signal<int> pveFightSignal = new Signal<int>();		// 普通关卡战斗
	public Signal closeAboveHomeSignal = new Signal();			// 关闭所有关主上面的窗体

	private int chapterId;
	private UI_Guanqia m_main;
	private List<DictMineLevel> levels;

	public override void OnCreate()
	{
		m_main = (UI_Guanqia)ui.RegisiterWindow<MaskZoomWindow>(this, true, "BlackMask");
		m_main.m_btn_zhucheng.onClick.Add(closeAboveHomeSignal.Dispatch);
	}

	public override void OnShow()
	{
		base.OnShow();

		chapterId = (int)args[0];

		DictChapter chapter = db.Get<DictChapter>(chapterId);
		m_main.m_frame.title = chapter.name;

		// 刷新背景
		if (m_main.m_list.numItems > 1)
		{
			// Keeps only child 0, the background label, and returns the rest to the pool, so
			// GetChildAt(0) below gets that background.
			m_main.m_list.RemoveChildrenToPool(1, m_main.m_list.numItems - 1);
		}

		UI_Label_Guanqia_Background background = (UI_Label_Guanqia_Background)m_main.m_list.GetChildAt(0);
		background.icon = ui.GetIconUrl("Home", chapter.backgroundRes);
		background.title = chapter.name;
	}

	public override void OnShown()
	{
		base.OnShown();

		// 刷新项
		string selectLevelSql = string.Format("select * from DictMineLevel where chapterId = {0}", chapterId);
		levels = db.GetList<DictMineLevel>(selectLevelSql);

		// The same trim is repeated here because Refresh calls OnShown directly, without OnShow.
		if (m_main.m_list.numItems > 1) 
		{
			m_main.m_list.RemoveChildrenToPool(1, m_main.m_list.numItems - 1);
		}

		int maxCompletedSectionId = GetCurChapterMaxCompletedSectionId();
		if (levels.Count > 0)
		{
			for (int i = 0; i < levels.Count; i++) 
			{			
				UI_Btn_GuanqiaPutongItem item = (UI_Btn_GuanqiaPutongItem)m_main.m_list.AddItemFromPool();
				SetGuanqia(item, levels[i], i, maxCompletedSectionId);
			}
		}
	}

	// 得到当前章的已完成最大节
	private int GetCurChapterMaxCompletedSectionId()
	{
		// Returns the sectionId of the last passed level in query order, not a numeric maximum,
		// and 0 when none is passed.
		int maxCompletedSectionId = 0;

		MsgPlayer playerMsg = dm.GetData<MsgPlayer>();
		for (int i = 0; i < levels.Count; i++)
		{
			if (playerMsg.completedPutongLevelList.Contains(levels[i].id))		// 当前章的关卡已经通过
			{
				maxCompletedSectionId = levels[i].sectionId;
			}
		}

		return maxCompletedSectionId;
	}

	private void SetGuanqia(UI_Btn_GuanqiaPutongItem item, DictMineLevel level, int index, int maxCompletedSectionId)
	{
		MsgPlayer playerMsg = dm.GetData<MsgPlayer>();

		// Example: if section 3 is the highest passed, sections up to 4 are open, 4 is new, 5 is
		// flagged first-closed and 6 onward are locked.
		bool opened = level.sectionId <= maxCompletedSectionId + 1;
		bool isNew = level.sectionId == maxCompletedSectionId + 1;
		bool isFirstCloseed = level.sectionId == maxCompletedSectionId + 2;

		// Cycles through six background styles by list position.
		item.m_ctrl_type.selectedIndex = index % 6;											// 背景
		item.m_ctrl_opened.selectedIndex = !opened ? 0 : 1;									// 是否开启: 0 缩小置灰, 1 开启
		item.m_ctrl_new.selectedIndex = !isNew ? 0 : 1;										// 是否 New
		item.m_ctrl_firstCloseed.selectedIndex = !isFirstCloseed ? 0 : 1;					// 是否卡在下一节

		item.m_text_name.text = level.name;
		item.m_text_descr.text = level.descr;

		item.m_label_guanqia.m_text_power.text = MathUtil.Simplify1000ToStr(level.costPower);
		DictMonster boss = db.Get<DictMonster>((long)level.bossId);
		item.m_label_guanqia.m_icon_hero.url = FGUIManager.Instance.GetIconUrl("Home", boss.icon);

		// planeResArray must hold at least two entries.
		item.m_icon_1.url = ui.GetIconUrl("Home", level.planeResArray[0]);
		item.m_icon_2.url = ui.GetIconUrl("Home", level.planeResArray[1]);

		// Locked items ignore touches; handlers are cleared first because pooled items are reused
		// and would otherwise stack click handlers.
		item.touchable = opened;
		item.data = level;
		item.onClick.Clear();
		item.onClick.Add(OnClickSectionItem);

		// 滑动到最前面的一关
		if (isNew)
		{
			m_main.m_list.ScrollToView(index, false, false);
		}
	}

	private void OnClickSectionItem(EventContext context)
	{
		GButton sender = (GButton)context.sender;
		MsgPlayer playerMsg = dm.GetData<MsgPlayer>();
		DictMineLevel dictMineLevel = (DictMineLevel)sender.data;

		// 免爆不足, 弹出提示
		if (!PlayerUtil.IsPropReady(playerMsg.propDict, EnumProp.MIANBAO, dictMineLevel.costPower))
		{
			ui.ShowWindowForce("PopupMessage", EnumPopupMessageType.Error, LanguageUtil.GetText(EnumLanguageTextId.mianbaoBuzu));
			return;
		}

		// 检测英雄数量达到上限
		DictPlayer curDictPlayer = PlayerUtil.GetDictPlayer(playerMsg);
		// A fight is refused once the hero count reaches the player's maxHeroCount.
		if (playerMsg.heroDict.Count >= curDictPlayer.maxHeroCount)
		{
			ui.ShowWindowForce("PopupMessage", EnumPopupMessageType.Error, LanguageUtil.GetText(EnumLanguageTextId.chaochuyongbingshangxian));
			return;
		}

		pveFightSignal.Dispatch(dictMineLevel.id);
	}

	public void Refresh()
	{
		// Rebuilds the list only while the "Guanqia" window is on screen.
		if (!ui.IsInShow("Guanqia")) return;

		OnShown();
	}
}
