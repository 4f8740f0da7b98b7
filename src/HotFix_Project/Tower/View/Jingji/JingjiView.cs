/*
 * Drives the arena window: rank, prop 4 balance, a virtual list of opponents and a challenge
 * cooldown. Showing the window sends a rank data request, and the Refresh methods redraw from the
 * cached MsgPlayer and MsgPvpRank. RefreshJingji chains RefreshJingjiTimeUp and RefreshJingjiCd;
 * the latter hands off to RefreshJingjiCdCountDown, which is public and can also be called on its
 * own. Opponent rows carry their MsgPvpRankEnemy as button data for the fight and lineup handlers.
 */
using System.Collections.Generic;
using HellWarriors.Enum;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;

public class JingjiView : BaseUiView
{
    private Home.UI_Jingji m_main;
    /// <summary>
    /// Opponent list captured by RefreshJingjiTimeUp. JingjiItemRenderer indexes into it, so rows
    /// show the list as of the last such call.
    /// </summary>
    private List<MsgPvpRankEnemy> jingjiFights;

    /// <summary>
    /// Dispatched with 0 when the frame's close button is clicked.
    /// </summary>
    public Signal<int> changeHomeTabSignal = new Signal<int>();

    public override void OnCreate()
    {
        m_main = (Home.UI_Jingji)ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMask");

        OnCreateJingji();
    }

    public override void OnShow()
    {
        base.OnShow();
    }

    public override void OnShown()
    {
        base.OnShown();

        OnShowJingji();
    }

    private void OnCreateJingji()
    {
        Home.UI_Jingji view = m_main;

        view.m_frame.m_closeButton.onClick.Add(() =>
        {
            changeHomeTabSignal.Dispatch(0);
        });
        view.m_btn_help.onClick.Add(OnClickJingjiHelp);
        view.m_btn_jingjiShop.onClick.Add(OnClickJingjiShop);
        view.m_btn_rankingList.onClick.Add(OnRankingList);
        view.m_btn_zhenrong.onClick.Add(OnMyZhenrong);
    }

    private void OnShowJingji()
    {
        Home.UI_Jingji view = m_main;

        // Index 1 is the state RefreshJingjiCdCountDown uses for a zero wait, so the view starts
        // in that state until rank data redraws it.
        view.m_ctrl_cd.selectedIndex = 1;

        RequestPvpRank requestPvpRank = new RequestPvpRank();
        requestPvpRank.Request();
    }

    private void OnClickJingjiHelp()
    {
        ui.ShowWindow("PaihangShuoming");
    }

    private void OnClickJingjiShop()
    {
        ui.ShowWindow("JingjiShangdian");
    }

    private void OnRankingList()
    {
        ui.ShowWindow("Paihangbang");
    }

    private void OnMyZhenrong()
    {
        ui.ShowWindow("Zhenrong");
    }

    /// <summary>
    /// Has no IsInShow guard of its own, but both callees return early when the window is not
    /// showing.
    /// </summary>
    public void RefreshJingji()
    {
        MsgPlayer msgPlayer = dm.GetData<MsgPlayer>();
        MsgPvpRank msgPvpRank = dm.GetData<MsgPvpRank>();
        Home.UI_Jingji view = this.m_main;

        view.m_label_xunzhang.title = MathUtil.Simplify1000ToStr(PlayerUtil.GetPropCount(msgPlayer.propDict, 4L));
        view.m_text_ranking.text = string.Empty + msgPvpRank.ranking;

        RefreshJingjiTimeUp();
        RefreshJingjiCd();
    }

    public void RefreshJingjiTimeUp()
    {
        if (!ui.IsInShow("Jingji"))
        {
            return;
        }

        MsgPlayer msgPlayer = dm.GetData<MsgPlayer>();
        MsgPvpRank msgPvpRank = dm.GetData<MsgPvpRank>();
        Home.UI_Jingji view = this.m_main;

        // When reached through RefreshJingji, RefreshJingjiCdCountDown runs later and writes
        // cdTimeUp.refreshTimes to this same label, so that value is the one left on screen.
        view.m_label_remainCount.title = string.Empty + msgPvpRank.refreshTimeUp.refreshTimes;

        jingjiFights = msgPvpRank.fightList;
        // Virtual mode creates only the visible rows and reuses them while scrolling. Setting
        // numItems makes the list call JingjiItemRenderer for each visible index.
        view.m_list.SetVirtual();
        view.m_list.itemRenderer = JingjiItemRenderer;
        view.m_list.numItems = jingjiFights.Count;
    }

    private void JingjiItemRenderer(int index, FairyGUI.GObject obj)
    {
        Home.UI_JingjiItem item = (Home.UI_JingjiItem)obj;
        MsgPvpRankEnemy enemy = jingjiFights[index];

        DictHero result = db.Get<DictHero>(enemy.firstHeroDictId);
        if (result != null)
        {
            UiUtil.SetHeroIcon(item.m_btn_icon, result);
        }
        item.m_text_ranking.text = string.Empty + enemy.ranking;
        item.m_text_name.text = string.Empty + enemy.name;
        item.m_text_fight.text = string.Empty + enemy.fight;

        item.m_btn_fight.data = enemy;
        // Rows are recycled, so handlers are cleared before adding; otherwise one more handler
        // would stack up on each render.
        item.m_btn_fight.onClick.Clear();
        item.m_btn_fight.onClick.Add(OnClickJingjiItemFight);

        item.m_btn_icon.data = enemy;
        item.m_btn_icon.onClick.Clear();
        item.m_btn_icon.onClick.Add(OnClickZhenrongChakan);
    }

    public void RefreshJingjiCd()
    {
        if (!ui.IsInShow("Jingji"))
        {
            return;
        }

        MsgPlayer msgPlayer = dm.GetData<MsgPlayer>();
        MsgPvpRank msgPvpRank = dm.GetData<MsgPvpRank>();
        Home.UI_Jingji view = this.m_main;

        RefreshJingjiCdCountDown();
    }

    public void RefreshJingjiCdCountDown()
    {
        if (!ui.IsInShow("Jingji"))
        {
            return;
        }

        MsgPlayer msgPlayer = dm.GetData<MsgPlayer>();
        MsgPvpRank msgPvpRank = dm.GetData<MsgPvpRank>();
        Home.UI_Jingji view = this.m_main;

        view.m_label_remainCount.title = string.Empty + msgPvpRank.cdTimeUp.refreshTimes;
        view.m_text_waitingTime.text = MathUtil.DoubleToCountDownStr(msgPvpRank.cdTimeUp.waitingTime);
        // Selects index 1 only at exactly zero wait. For example, waitingTime 45 gives index 0
        // with the countdown text shown.
        view.m_ctrl_cd.selectedIndex = msgPvpRank.cdTimeUp.waitingTime == 0 ? 1 : 0;
    }

    private void OnClickJingjiItemFight(FairyGUI.EventContext context)
    {
        FairyGUI.GButton btn_fight = (FairyGUI.GButton)context.sender;
        FairyGUI.GComponent item = btn_fight.parent;

        Home.UI_Jingji view = this.m_main;

        MsgPvpRankEnemy enemy = (MsgPvpRankEnemy)btn_fight.data;

        MsgPvpRank msgPvpRank = dm.GetData<MsgPvpRank>();
        // The gate reads the cached cdTimeUp.waitingTime, not the controller. A positive value
        // shows the cooldown popup, while zero or below lets the challenge go through.
        if (msgPvpRank.cdTimeUp.waitingTime > 0)
        {
            ui.ShowWindowForce("PopupMessage", 1, LanguageUtil.GetText(EnumLanguageTextId.tiaozhancd));
            return;
        }

        ui.BackupWindow();
        RequestPvpRankFight requestPvpRankFight = new RequestPvpRankFight();
        requestPvpRankFight.Request(enemy.ranking, enemy.enemyId);
    }

    private void OnClickZhenrongChakan(FairyGUI.EventContext context)
    {
        FairyGUI.GComponent btn_icon = (FairyGUI.GComponent)context.sender;
        FairyGUI.GComponent item = btn_icon.parent;

        Home.UI_Jingji view = this.m_main;
        MsgPvpRankEnemy enemy = (MsgPvpRankEnemy)btn_icon.data;

        // Opens the lineup viewer with the row's MsgPvpRankEnemy as its argument.
        ui.ShowWindow("ZhenrongChakan", enemy);
    }
}
