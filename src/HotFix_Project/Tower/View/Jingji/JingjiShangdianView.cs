/*
 * Shows the arena shop: three prop balances and one pooled list that mixes hero exchanges from the
 * rank data with prop purchases from the DictShop table. RefreshShangdian rebuilds the whole list
 * from the cached MsgPlayer and MsgPvpRank data. Its overload taking changed prop ids calls it
 * only when prop 1, 4 or 5 changed. A row's buy button carries its record as data only when both
 * its prop 4 and prop 5 costs are met. The click handlers show a shortage popup on null data, and
 * otherwise open a confirm window whose OK sends the buy request.
 */
using HellWarriors.Enum;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using System;
using System.Collections.Generic;

public class JingjiShangdianView : BaseUiView
{
    private Home.UI_JingjiShangdian m_main;
    /// <summary>
    /// Dispatched with no arguments when m_btn_jingji is clicked.
    /// </summary>
    public Signal closeAboveHomeSignal = new Signal();

    public override void OnCreate()
    {
        m_main = (Home.UI_JingjiShangdian)ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMask");

        m_main.m_btn_jingji.onClick.Add(closeAboveHomeSignal.Dispatch);
    }
    public override void OnShow()
    {
        base.OnShow();

        RefreshShangdian();
    }

    public override void OnShown()
    {
        base.OnShown();
    }

    /// <summary>
    /// Filters prop-change notifications: it rebuilds only when one of the three displayed props
    /// (1, 4, 5) is in propUpdateIds. For example, [2, 7] does nothing while [7, 5] rebuilds. When
    /// the shop is showing, a null list throws at Contains.
    /// </summary>
    public void RefreshShangdian(List<int> propUpdateIds)
    {
        if (!ui.IsInShow("JingjiShangdian"))
        {
            return;
        }

        if (propUpdateIds.Contains(4) || propUpdateIds.Contains(5) || propUpdateIds.Contains(1))
        {
            RefreshShangdian();
        }
    }

    /// <summary>
    /// Full rebuild; it returns without touching any widget when the shop is not showing.
    /// </summary>
    public void RefreshShangdian()
    {
        if (!ui.IsInShow("JingjiShangdian"))
        {
            return;
        }

        MsgPvpRank msgPvpRank = dm.GetData<MsgPvpRank>();
        MsgPlayer msgPlayer = dm.GetData<MsgPlayer>();

        m_main.m_label_xunzhang.text = MathUtil.Simplify1000ToStr(PlayerUtil.GetPropCount(msgPlayer.propDict, 4L));
        m_main.m_label_suipian.text = MathUtil.Simplify1000ToStr(PlayerUtil.GetPropCount(msgPlayer.propDict, 5L));
        m_main.m_label_gold.text = MathUtil.Simplify1000ToStr(PlayerUtil.GetPropCount(msgPlayer.propDict, 1L));

        // Pooled items are returned before refilling, so the list holds the hero entries followed
        // by the shop entries. With two hero gen ids and three shop rows, items 0–1 get type 0 and
        // items 2–4 get type 1.
        m_main.m_list.RemoveChildrenToPool();
        for (int i = 0; i < msgPvpRank.duihuanHeroGenList.Count; i++)
        {
            Home.UI_JingjiShopItem item = (Home.UI_JingjiShopItem)m_main.m_list.AddItemFromPool();

            item.m_ctrl_type.selectedIndex = 0;

            int dictHeroGenId = msgPvpRank.duihuanHeroGenList[i];
            DictHeroGen dictHeroGen = db.Get<DictHeroGen>((long)dictHeroGenId);
            DictHero dictHero = db.Get<DictHero>(dictHeroGen.dictHeroId);

            item.m_text_name.text = dictHero.name;
            item.m_text_desc.text = dictHero.descr;
            UiUtil.SetHeroIcon(item.m_icon_hero, dictHero);

            bool isXunzhangReady = PlayerUtil.IsPropReady(msgPlayer.propDict, dictHero.jingjiShopCost, 4);
            item.m_btn_buy.m_ctrl_condition_xunzhang.selectedIndex = isXunzhangReady ? 1 : 0;
            bool isSuipianReady = PlayerUtil.IsPropReady(msgPlayer.propDict, dictHero.jingjiShopCost, 5);
            item.m_btn_buy.m_ctrl_condition_suipian.selectedIndex = isSuipianReady ? 1 : 0;

            item.m_btn_buy.m_text_xunzhangCount.text = MathUtil.Simplify1000ToStr(PlayerUtil.GetPropCount(dictHero.jingjiShopCost, 4));
            item.m_btn_buy.m_text_suipianCount.text = MathUtil.Simplify1000ToStr(PlayerUtil.GetPropCount(dictHero.jingjiShopCost, 5));

            // Null data marks the row as unaffordable. Both costs must be ready, so meeting only
            // the prop 4 cost still leaves null and OnBuyHero shows the shortage popup.
            item.m_btn_buy.data = (isXunzhangReady && isSuipianReady) ? dictHeroGen : null;
            // Pooled items keep earlier click handlers, so clearing first leaves one handler per
            // button and lets a reused row switch between OnBuyHero and OnBuyProp.
            item.m_btn_buy.onClick.Clear();
            item.m_btn_buy.onClick.Add(OnBuyHero);
        }

        string query = string.Format("select * from DictShop where shopType == {0}", 1);
        List<DictShop> resultList = db.GetList<DictShop>(query);
        for (int i = 0; i < resultList.Count; i++)
        {
            Home.UI_JingjiShopItem item = (Home.UI_JingjiShopItem)m_main.m_list.AddItemFromPool();

            item.m_ctrl_type.selectedIndex = 1;

            DictShop dictShop = resultList[i];
            DictProp dictProp = db.Get<DictProp>(dictShop.propId);

            item.m_text_name.text = dictProp.name;
            item.m_text_desc.text = dictProp.descr;
            item.m_icon_prop.m_ctrl_state.selectedIndex = 1;
            item.m_icon_prop.icon = FGUIManager.Instance.GetIconUrl("Home", dictProp.icon);
            item.m_icon_prop.m_text_count.text = string.Empty + dictShop.propCount;

            bool isXunzhangReady = PlayerUtil.IsPropReady(msgPlayer.propDict, dictShop.costPropList, 4);
            item.m_btn_buy.m_ctrl_condition_xunzhang.selectedIndex = isXunzhangReady ? 1 : 0;
            bool isSuipianReady = PlayerUtil.IsPropReady(msgPlayer.propDict, dictShop.costPropList, 5);
            item.m_btn_buy.m_ctrl_condition_suipian.selectedIndex = isSuipianReady ? 1 : 0;

            item.m_btn_buy.m_text_xunzhangCount.text = MathUtil.Simplify1000ToStr(PlayerUtil.GetPropCount(dictShop.costPropList, 4));
            item.m_btn_buy.m_text_suipianCount.text = MathUtil.Simplify1000ToStr(PlayerUtil.GetPropCount(dictShop.costPropList, 5));

            item.m_btn_buy.data = (isXunzhangReady && isSuipianReady) ? dictShop : null;
            item.m_btn_buy.onClick.Clear();
            item.m_btn_buy.onClick.Add(OnBuyProp);
        }
    }

    /// <summary>
    /// The hero cap check runs before the affordability check, so a full roster shows the cap
    /// message even on an unaffordable row. The purchase is already refused when heroDict.Count
    /// equals maxHeroCount.
    /// </summary>
    private void OnBuyHero(FairyGUI.EventContext context)
    {
        MsgPlayer msgPlayer = dm.GetData<MsgPlayer>();
        DictPlayer dictPlayer = PlayerUtil.GetDictPlayer(msgPlayer);

        if (msgPlayer.heroDict.Count >= dictPlayer.maxHeroCount)
        {
            ui.ShowWindowForce("PopupMessage", 1, LanguageUtil.GetText(EnumLanguageTextId.chaochuyongbingshangxian));
            return;
        }

        FairyGUI.GButton btn_buy = (FairyGUI.GButton)context.sender;
        DictHeroGen dictHeroGen = (DictHeroGen)btn_buy.data;

        if (dictHeroGen == null)
        {
            ui.ShowWindowForce("PopupMessage", 1, LanguageUtil.GetText(EnumLanguageTextId.ziyuanbuzu));
            return;
        }

        ConfirmBoxObject box = new ConfirmBoxObject();
        // The request is sent only when the confirm window's OK fires; the captured dictHeroGen
        // supplies the id.
        box.onOk = delegate ()
        {
            RequestJingjichangDuihuan requestJingjichangDuihuan = new RequestJingjichangDuihuan();
            requestJingjichangDuihuan.Request(dictHeroGen.id);
        };
        ui.ShowWindow("DuihuanYongbingConfirm", box, dictHeroGen);
    }

    /// <summary>
    /// Same flow as OnBuyHero but without the hero cap check. Null data means the prop 4 or prop 5
    /// cost is not met.
    /// </summary>
    private void OnBuyProp(FairyGUI.EventContext context)
    {
        FairyGUI.GButton btn_buy = (FairyGUI.GButton)context.sender;
        DictShop dictShop = (DictShop)btn_buy.data;

        if (dictShop == null)
        {
            ui.ShowWindowForce("PopupMessage", 1, LanguageUtil.GetText(EnumLanguageTextId.ziyuanbuzu));
            return;
        }

        ConfirmBoxObject box = new ConfirmBoxObject();
        box.onOk = delegate ()
        {
            RequestBuyProp requestBuyProp = new RequestBuyProp();
            requestBuyProp.Request(dictShop.id);
        };
        ui.ShowWindow("DuihuanDaojuConfirm", box, dictShop);
    }
}
