/*
 * Fills the level-won summary from the current MsgMineLevel when shown: title, depth, the four
 * attribute levels, gold, diamond, and a list of heroes and props gained. It stops the "music" bus
 * and plays the victory track first. The back button closes the window and then fires backSignal,
 * which LevelWinMediator forwards as FightBackSignal.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Home;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using strange.extensions.signal.impl;
using DarkTonic.MasterAudio;

public class LevelWinView : BaseUiView
{
	private UI_LevelWin m_main;
	public Signal backSignal = new Signal ();

	public override void OnCreate ()
	{
		m_main = ui.RegisiterWindow<MaskZoomWindow> (this, true, "TranslucentMask") as UI_LevelWin;

		m_main.m_btn_back.onClick.Add (() => {
			ui.CloseWindow ("LevelWin");
			backSignal.Dispatch ();
		});
	}

	public override void OnShow ()
	{
		base.OnShow ();
		DarkTonic.MasterAudio.MasterAudio.StopBus("music");
		DarkTonic.MasterAudio.MasterAudio.PlaySound ("music_battle_victory", 1.0f);
		// Runs in OnShow, so the content is filled before the window finishes showing.
		Init ();
	}

	public override void OnShown ()
	{
		base.OnShown ();
	}

	private void Init ()
	{
		// args[0] must be a List<int> of hero group ids, otherwise the cast throws; it decides
		// which heroes are marked new.
		List<int> newHeroGrops = (List<int>)args [0];
		MsgMineLevel mineLevel = dm.GetData<MsgMineLevel> ();
		DictMineLevel dictMineLevel = db.Get<DictMineLevel> (mineLevel.dictMineLevelId);
		// putong shows chapter and level names separated by two spaces, wuxian shows only the
		// level name, and other types keep the previous title.
		switch ((HellWarriors.Enum.EnumGameLevelType)mineLevel.levelType) {
		case HellWarriors.Enum.EnumGameLevelType.putong:
			DictChapter dictChapter = db.Get<DictChapter> (dictMineLevel.chapterId);
			m_main.m_frame.title = string.Format ("{0}  {1}", dictChapter.name, dictMineLevel.name);
			break;
		case HellWarriors.Enum.EnumGameLevelType.wuxian:
			m_main.m_frame.title = dictMineLevel.name;
			break;
		}
		m_main.m_text_depth.text = string.Empty + mineLevel.depth;
		// Base level in white, then "+added" in green; for example 4 and 2 render as "4+2" in two
		// colours.
		m_main.m_label_feng.title = string.Format ("[color=#FFFFFF]{0}[/color][color=#5ecb23]+{1}[/color]", LevelUtil.GetFenglinhuoshanLevel (mineLevel.fenglinhuoshanLevel, (int)HellWarriors.Enum.EnumFightAttributeType.feng), LevelUtil.GetFenglinhuoshanLevel (mineLevel.fenglinhuoshanLevelAdd, (int)HellWarriors.Enum.EnumFightAttributeType.feng));
		m_main.m_label_lin.title = string.Format ("[color=#FFFFFF]{0}[/color][color=#5ecb23]+{1}[/color]", LevelUtil.GetFenglinhuoshanLevel (mineLevel.fenglinhuoshanLevel, (int)HellWarriors.Enum.EnumFightAttributeType.lin), LevelUtil.GetFenglinhuoshanLevel (mineLevel.fenglinhuoshanLevelAdd, (int)HellWarriors.Enum.EnumFightAttributeType.lin));
		m_main.m_label_huo.title = string.Format ("[color=#FFFFFF]{0}[/color][color=#5ecb23]+{1}[/color]", LevelUtil.GetFenglinhuoshanLevel (mineLevel.fenglinhuoshanLevel, (int)HellWarriors.Enum.EnumFightAttributeType.huo), LevelUtil.GetFenglinhuoshanLevel (mineLevel.fenglinhuoshanLevelAdd, (int)HellWarriors.Enum.EnumFightAttributeType.huo));
		m_main.m_label_shan.title = string.Format ("[color=#FFFFFF]{0}[/color][color=#5ecb23]+{1}[/color]", LevelUtil.GetFenglinhuoshanLevel (mineLevel.fenglinhuoshanLevel, (int)HellWarriors.Enum.EnumFightAttributeType.shan), LevelUtil.GetFenglinhuoshanLevel (mineLevel.fenglinhuoshanLevelAdd, (int)HellWarriors.Enum.EnumFightAttributeType.shan));
		m_main.m_label_gold.title = MathUtil.Simplify1000ToStr (PlayerUtil.GetPropCount (mineLevel.propDict, (int)HellWarriors.Enum.EnumProp.Jinbi));
		m_main.m_label_zuanshi.title = MathUtil.Simplify1000ToStr (PlayerUtil.GetPropCount (mineLevel.propDict, (int)HellWarriors.Enum.EnumProp.Zuanshi));
		long propNumber = 0;
		// Return old items to the pool first so showing the window again does not stack entries.
		m_main.m_list.RemoveChildrenToPool ();
		foreach (var item in mineLevel.heroDict) {
			UI_ZhanlipinItem heroItem = m_main.m_list.AddItemFromPool () as UI_ZhanlipinItem;
			heroItem.m_ctrl_type.selectedIndex = 1;
			UiUtil.SetHeroIcon (heroItem.m_icon, item.Value, HellWarriors.Enum.EnumYongbingShowType.tianfu);
			DictHero dictHero = db.Get<DictHero> (item.Value.dictId);
			// New-marker state 0 if the hero's group is in the new list, otherwise 1.
			heroItem.m_ctrl_new.selectedIndex = newHeroGrops.Contains (dictHero.heroGroupId) ? 0 : 1;
			FGUITouchHoldManager.inst.TouchHold (heroItem, m_main.m_popupArea, false, "Intro", dictHero.name, dictHero.descr);
		}

		foreach (var item in mineLevel.propDict) {
			DictProp dictProp = db.Get<DictProp> (item.Key);
			// Only Normal and King props are listed and counted; all others are skipped.
			if (dictProp.propProperty != (int)HellWarriors.Enum.EnumPropProperty.Normal && dictProp.propProperty != (int)HellWarriors.Enum.EnumPropProperty.King)
				continue;
			UI_ZhanlipinItem propItem = m_main.m_list.AddItemFromPool () as UI_ZhanlipinItem;
			propItem.m_ctrl_type.selectedIndex = 0; 
			propItem.m_icon_prop.url = FGUIManager.Instance.GetIconUrl ("Home", dictProp.icon);
			propItem.m_text_prop_count.text = string.Format ("x{0}", item.Value.number);
			// Sums item quantities rather than entries: x3 and x2 give 5, while the hero count is
			// the number of heroDict entries.
			propNumber += item.Value.number;
			FGUITouchHoldManager.inst.TouchHold (propItem, m_main.m_popupArea, false, "Intro", dictProp.name, dictProp.descr);
		}

		m_main.m_text_hero_count.text = MathUtil.Simplify1000ToStr (mineLevel.heroDict.Count);
		m_main.m_text_prop_count.text = MathUtil.Simplify1000ToStr (propNumber);
	}
}
