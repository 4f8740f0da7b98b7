/*
 * A ranking window built on a virtual list. OnShow resets it to zero items, and OnShown reads the
 * MsgPvpRank top list from dm and sets numItems, after which the list calls ItemRenderer only for
 * rows it needs. Each row shows hero icon, rank, name, fight and award counts, and its icon button
 * opens ZhenrongChakan with that row's entry.
 */
using FairyGUI;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using System.Collections.Generic;
using strange.extensions.signal.impl;
using System;
using Home;

public class PaihangbangView : BaseUiView
{
    private UI_Paihangbang m_main;

    public Signal closeAboveHomeSignal = new Signal();

    private List<MsgPvpRankEnemy> tops;

    public override void OnCreate()
    {
        m_main = (UI_Paihangbang)ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMask");
        m_main.m_btn_jingji.onClick.Add(closeAboveHomeSignal.Dispatch);
    }

    public override void OnShow()
    {
        base.OnShow();
        m_main.m_list.SetVirtual();
        m_main.m_list.itemRenderer = ItemRenderer;
        // Starting from zero items means no row renders before tops is set for this show.
        m_main.m_list.numItems = 0;
    }

    public override void OnShown()
    {
        base.OnShown();
        MsgPvpRank msgPvpRank = dm.GetData<MsgPvpRank>();
        tops = msgPvpRank.topList;
        // numItems is set last, after itemRenderer is assigned, because setting it makes the list
        // render rows.
        m_main.m_list.SetVirtual();
        m_main.m_list.itemRenderer = ItemRenderer;
        m_main.m_list.numItems = tops.Count;
    }

    private void ItemRenderer(int index, GObject obj)
    {
        UI_RankingItem item = (UI_RankingItem)obj;
        MsgPvpRankEnemy msg = tops[index];
        DictHero dictHero = db.Get<DictHero>(msg.firstHeroDictId);
        UiUtil.SetHeroIcon(item.m_btn_icon.m_icon, dictHero);
        item.m_text_ranking.text = string.Empty + msg.ranking;
        // Ranks up to 4 select their own page and higher ranks share page 4; rank 7 selects page
        // 4.
        item.m_ctrl_ranking.selectedIndex = msg.ranking <= 4 ? msg.ranking : 4;
        item.m_text_name.text = string.Empty + msg.name;
        item.m_text_fight.text = MathUtil.Simplify1000ToStr(msg.fight);
        DictPvpRankAward award = PvpRankUtil.GetRankingAward(msg.ranking);
        // A rank without an award entry shows zero for both counts.
        int xunzhangCount = award != null ? PlayerUtil.GetPropCount(award.awardPropList, (int)HellWarriors.Enum.EnumProp.xunzhang) : 0;
        item.m_text_xunzhangCount.text = MathUtil.Simplify1000ToStr(xunzhangCount);
        int zuanshiCount = award != null ? PlayerUtil.GetPropCount(award.awardPropList, (int)HellWarriors.Enum.EnumProp.zuanshi) : 0;
        item.m_text_zuanshiCount.text = MathUtil.Simplify1000ToStr(zuanshiCount);

        item.m_btn_icon.data = msg;
        // Rows are recycled, so the click list is cleared before adding to keep one handler per
        // row; data carries the row's entry to that handler.
        item.m_btn_icon.onClick.Clear();
        item.m_btn_icon.onClick.Add(OnClickZhenrongChakan);
    }

    private void OnClickZhenrongChakan(EventContext context)
    {
        // The sender's data is the entry ItemRenderer stored, so the window opens for the row
        // currently shown.
        GButton eventButton = (GButton)context.sender;
        GComponent parent = eventButton.parent;
        MsgPvpRankEnemy msg = (MsgPvpRankEnemy)eventButton.data;
        ui.ShowWindow("ZhenrongChakan", msg);
    }
}
