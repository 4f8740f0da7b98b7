/*
 * Builds a list of the DictMineLevel rows whose wuxianLevelId is positive and marks each one as
 * opened, new or first locked relative to the player's completedMaxWuxianLevelId. The list keeps
 * its first child and appends one pooled button per level after it. OnShown rebuilds this, and
 * Refresh repeats it only while the window is shown. Clicking an opened level checks power and
 * hero capacity, then backs up the window state and sends a create request.
 */
using UnityEngine;
using FairyGUI;
using Common;
using Home;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using System.Collections.Generic;
using HellWarriorsBase;
using HellWarriors.Enum;
using strange.extensions.signal.impl;

public class WuxianGuanqiaView : BaseUiView
{
    public Signal closeAboveHomeSignal = new Signal();

    private UI_WuxianGuanqia m_main;

    private List<DictMineLevel> levels;

    public WuxianGuanqiaView()
    {
    }

    public override void OnCreate()
    {
        m_main = (UI_WuxianGuanqia)ui.RegisiterWindow<MaskZoomWindow>(this, true, "BlackMask");
        m_main.m_btn_zhucheng.onClick.Add(closeAboveHomeSignal.Dispatch);
        m_main.m_list.onClickItem.Add(OnClickWuxianLevelItem);
    }

    public override void OnShow()
    {
        base.OnShow();

        if (m_main.m_list.numItems > 1)
        {
            // Clears everything except the first child, e.g. with 5 items it removes indices 1
            // through 4.
            m_main.m_list.RemoveChildrenToPool(1, m_main.m_list.numItems - 1);
        }
    }

    public override void OnShown()
    {
        MsgPlayer player = dm.GetData<MsgPlayer>();

        string sql = string.Format("select * from DictMineLevel where wuxianLevelId > 0");
        levels = db.GetList<DictMineLevel>(sql);

        if (m_main.m_list.numItems > 1)
        {
            m_main.m_list.RemoveChildrenToPool(1, m_main.m_list.numItems - 1);
        }

        if (levels.Count > 0)
        {
            for (int i = 0; i < levels.Count; i++)
            {
                UI_Btn_GuanqiaWuxianItem item = (UI_Btn_GuanqiaWuxianItem)m_main.m_list.AddItemFromPool();
                SetGuanqia(item, levels[i], i);
            }
        }
    }

    public void Refresh()
    {
        if (ui.IsInShow("WuxianGuanqia") == false)
        {
            return;
        }

        OnShown();
    }

    private void SetGuanqia(UI_Btn_GuanqiaWuxianItem item, DictMineLevel level, int index)
    {
        MsgPlayer player = dm.GetData<MsgPlayer>();

        // With completedMaxWuxianLevelId 3, levels 1 to 4 are opened, level 4 is new and level 5
        // is the first locked one.
        bool opened = level.wuxianLevelId <= player.completedMaxWuxianLevelId + 1;
        bool isNew = level.wuxianLevelId == player.completedMaxWuxianLevelId + 1;
        bool isFristClose = level.wuxianLevelId == player.completedMaxWuxianLevelId + 2;

        // Cycles through six visual types by position.
        item.m_ctrl_type.selectedIndex = index % 6;
        item.m_ctrl_opened.selectedIndex = opened ? 1 : 0;
        item.m_ctrl_new.selectedIndex = isNew ? 1 : 0;
        item.m_ctrl_firstCloseed.selectedIndex = isFristClose ? 1 : 0;

        item.m_text_name.text = level.name;
        item.m_text_descr.text = level.descr;
        item.m_label_guanqia.m_text_power.text = MathUtil.Simplify1000ToStr(level.costPower);
        // Locked levels ignore touches, so the click handler only sees opened ones.
        item.touchable = opened;
        item.data = level;
        // Pooled items are reused across rebuilds, so the handler is cleared before being added to
        // avoid stacking duplicates.
        item.onClick.Clear();
        item.onClick.Add(OnClickWuxianLevelItem);

        if (isNew)
        {
            m_main.m_list.ScrollToView(index, false, false);
        }
    }

    private void OnClickWuxianLevelItem(EventContext context)
    {
        GButton guanqiaItem = context.sender as GButton;
        if (guanqiaItem == null)
        {
            return;
        }
        DictMineLevel mineLevel = (DictMineLevel)guanqiaItem.data;

        MsgPlayer player = dm.GetData<MsgPlayer>();

        // Power must cover the level's costPower; otherwise a message is shown and nothing is
        // sent.
        if (PlayerUtil.IsPropReady(player.propDict, EnumProp.Power, mineLevel.costPower) == false)
        {
            ui.ShowWindowForce("PopupMessage", 1, LanguageUtil.GetText(EnumLanguageTextId.mianbaoBuzu));
            return;
        }

        DictPlayer dictPlayer = PlayerUtil.GetDictPlayer(player);
        // A roster already at maxHeroCount also blocks entry.
        if (player.heroDict.Count >= dictPlayer.maxHeroCount)
        {
            ui.ShowWindowForce("PopupMessage", 1, LanguageUtil.GetText(EnumLanguageTextId.chaochuyongbingshangxian));
            return;
        }

        ui.BackupWindow();
        RequestCreateMineLevel request = new RequestCreateMineLevel();
        request.Request(mineLevel.id);
    }
}
