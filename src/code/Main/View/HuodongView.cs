/*
 * Shows two offer lists, baoxiang and ziyuan, each with a refresh countdown, and routes a click on
 * an offer through a confirm window to a buy request. Each list is rebuilt from MsgHuodong: every
 * id is looked up in its Dict table, and the item is grayed when its remaining-times entry is not
 * 1. Each item's condition controller is set from the player's zuanshi against the offer's cost.
 * The click handlers later read only this stored state, so a change in diamonds or buy limits
 * appears only after a Refresh method runs again. The public Refresh methods return early unless
 * the Huodong window is showing.
 */
using System.Collections.Generic;
using FairyGUI;
using HellWarriors.Enum;
using HellWarriorsBase;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using JALVEDOR.Game.GameDataCenter;
using strange.extensions.mediation.impl;


public class HuodongView : BaseUiView
{
    /// <summary>
    /// Dispatched with EnumHomeTab.zhuCheng when the frame's close button is clicked, so whoever
    /// listens performs the tab change that closes this view.
    /// </summary>
    public strange.extensions.signal.impl.Signal<int> changeHomeTabSignal = new strange.extensions.signal.impl.Signal<int>();
    private Home.UI_Huodong m_main;
    public HuodongView() { }

    public override void OnCreate()
    {
        // Every handler and Refresh method reaches the UI through m_main, so OnCreate has to run
        // before any of them does real work.
        m_main = (Home.UI_Huodong)ui.RegisiterWindow<MaskZoomWindow>(this, true, WinNames.TranslucentMask);
        OnCreateHuodong();
    }

    public override void OnShow()
    {
        base.OnShow();
        OnShowHuodong();
    }

    private void OnCreateHuodong()
    {
        m_main.m_frame.m_closeButton.onClick.Add(() => {
            changeHomeTabSignal.Dispatch((int)EnumHomeTab.zhuCheng);
        });
        m_main.m_huodong.m_btn_shuoming.onClick.Add(OnShowHuodongShuoming);
    }

    private void OnShowHuodongShuoming()
    {
        ui.ShowWindow(WinNames.HuodongShuoming);
    }

    private void OnShowHuodong()
    {
        RefreshHuodongBaoxiang();
        RefreshHuodongZiyuan();
    }

    public void RefreshHuodongBaoxiang()
    {
        // Refresh methods may be called while the window is hidden; returning here keeps them from
        // touching UI that is not on screen.
        if (!ui.IsInShow(WinNames.Huodong)) {
            return;
        }

        MsgPlayer playerData = dm.GetData<MsgPlayer>();
        MsgHuodong huodongData = dm.GetData<MsgHuodong>();
        Home.UI_Label_Huodong huodong = m_main.m_huodong;
        huodong.m_text_baoxiangRefreshTime.text = MathUtil.DoubleToCountDownStr(huodongData.huodongBaoxiangRefreshTimeUp.waitingTime);
        RefreshBaoxiangCountDown();
        GList list = huodong.m_list_baoxiang;
        // Returns the previous items to the pool so that AddItemFromPool below reuses them;
        // without this the items from each earlier refresh would remain in the list.
        list.RemoveChildrenToPool();
        for (int i = 0; i < huodongData.buyBaoxiangIdList.Count; i++)
        {
            DictHuodongBaoxiang dictBaoxiang = db.Get<DictHuodongBaoxiang>(huodongData.buyBaoxiangIdList[i]);
            Home.UI_Btn_TehuibaoxiangItem item = (Home.UI_Btn_TehuibaoxiangItem)list.AddItemFromPool();
            // The limit is indexed by baoxiangType, not by i, so offers sharing a type share one
            // entry. For example, an entry of 1 leaves the item buyable, while 0 grays it.
            bool isAllowBuy = huodongData.buyBaoxiangRemainTimesArray[dictBaoxiang.baoxiangType] == 1 ? true : false;
            AddBaoxiangItem(item, dictBaoxiang, playerData, isAllowBuy);
        }
        // Sizes the list to exactly the number of items just added.
        list.ResizeToFit(list.numItems);
    }

    public void RefreshBaoxiangCountDown()
    {
        if (!ui.IsInShow(WinNames.Huodong)) {
            return;
        }

        MsgHuodong huodongData = dm.GetData<MsgHuodong>();
        Home.UI_Label_Huodong huodong = m_main.m_huodong;
        huodong.m_text_baoxiangRefreshTime.text = MathUtil.DoubleToCountDownStr(huodongData.huodongBaoxiangRefreshTimeUp.waitingTime);
    }

    private void AddBaoxiangItem(Home.UI_Btn_TehuibaoxiangItem item, DictHuodongBaoxiang dictBaoxiang, MsgPlayer player, bool isAllowBuy)
    {
        item.SetPivot(0.5f, 0.5f);
        // This flag is computed once per refresh and stored in the controller page, which
        // OnBuyBaoxiangItem reads back instead of checking diamonds again.
        bool isPropEnough = PlayerUtil.IsPropReady(player.propDict, EnumProp.zuanshi, dictBaoxiang.cost);
        item.m_ctrl_condition.selectedIndex = isPropEnough ? (int)EnumPropEnough.enough : (int)EnumPropEnough.lack;
        item.m_icon.url = FGUIManager.Instance.GetIconUrl(UiPackageName.Home, dictBaoxiang.icon);
        item.m_text_name.text = dictBaoxiang.name;
        item.m_text_desc.text = dictBaoxiang.descr;
        item.m_text_cost.text = MathUtil.Simplify1000ToStr(dictBaoxiang.cost);
        item.data = dictBaoxiang;
        // grayed doubles as the 'cannot buy again' flag that the click handler tests.
        item.grayed = !isAllowBuy;
        // Pooled items keep their old handlers, so without Clear every refresh would add another
        // OnBuyBaoxiangItem and one click would open several confirm windows.
        item.onClick.Clear();
        item.onClick.Add(OnBuyBaoxiangItem);
    }

    private void OnBuyBaoxiangItem(EventContext context)
    {
        Home.UI_Btn_TehuibaoxiangItem item = (Home.UI_Btn_TehuibaoxiangItem)context.sender;
        // A grayed offer only shows the unableToRepeatBuy warning; no confirm window opens and no
        // request is sent.
        if (item.grayed) {
            ui.ShowWindowForce(WinNames.PopupMessage, (int)EnumPopupMessageType.warn, LanguageUtil.GetText(EnumLanguageTextId.unableToRepeatBuy));
            return;
        }
        DictHuodongBaoxiang dictBaoxiang = (DictHuodongBaoxiang)item.data;
        MsgPlayer player = dm.GetData<MsgPlayer>();
        DictPlayer dictPlayer = PlayerUtil.GetDictPlayer(player);
        // On the lack page the player gets the MaiZuanshiConfirm window instead, whose OK opens
        // Shangcheng rather than buying anything.
        if (item.m_ctrl_condition.selectedIndex == (int)EnumPropEnough.lack) {
            ConfirmBoxObject confirmBoxObject = new ConfirmBoxObject();
            confirmBoxObject.onOk = () => {
                ui.ShowWindow(WinNames.Shangcheng, false);
            };
            ui.ShowWindow(WinNames.MaiZuanshiConfirm, confirmBoxObject);
        } else {
            // Args go to MaiBaoxiangConfirm in the order name, cost, icon, and the buy request is
            // sent only when OK is pressed.
            ConfirmBoxObject confirmBoxObject = new ConfirmBoxObject() {
                Title = dictBaoxiang.name,
                Content = dictBaoxiang.descr,
                Args = new List<object>() {
                    dictBaoxiang.name,
                    dictBaoxiang.cost,
                    dictBaoxiang.icon,
                },
                onOk = () => {
                    RequestBuyHuodongBaoxiang request = new RequestBuyHuodongBaoxiang();
                    request.Request(dictBaoxiang.id);
                },
            };
            ui.ShowWindow(WinNames.MaiBaoxiangConfirm, confirmBoxObject);
        }
    }

    /// <summary>
    /// Follows the same flow as RefreshHuodongBaoxiang, but uses the ziyuan id list, the
    /// DictHuodongZiyuan table and limits indexed by ziyuanType.
    /// </summary>
    public void RefreshHuodongZiyuan()
    {
        if (!ui.IsInShow(WinNames.Huodong)) {
            return;
        }

        MsgPlayer playerData = dm.GetData<MsgPlayer>();
        MsgHuodong huodongData = dm.GetData<MsgHuodong>();
        Home.UI_Label_Huodong huodong = m_main.m_huodong;
        huodong.m_text_ziyuanRefreshTime.text = MathUtil.DoubleToCountDownStr(huodongData.huodongZiyuanRefreshTimeUp.waitingTime);
        RefreshZiyuanCountDown();
        GList list = huodong.m_list_ziyuan;
        list.RemoveChildrenToPool();
        for (int i = 0; i < huodongData.buyZiyuanIdList.Count; i++)
        {
            DictHuodongZiyuan dictZiyuan = db.Get<DictHuodongZiyuan>(huodongData.buyZiyuanIdList[i]);
            Home.UI_Btn_TehuiziyuanItem item = (Home.UI_Btn_TehuiziyuanItem)list.AddItemFromPool();
            // For example, buyZiyuanRemainTimesArray[ziyuanType] equal to 1 leaves the item
            // buyable; any other value grays it.
            bool isAllowBuy = huodongData.buyZiyuanRemainTimesArray[dictZiyuan.ziyuanType] == 1 ? true : false;
            AddZiyuanItem(item, dictZiyuan, playerData, isAllowBuy);
        }
        list.ResizeToFit(list.numItems);
    }

    public void RefreshZiyuanCountDown()
    {
        if (!ui.IsInShow(WinNames.Huodong)) {
            return;
        }

        MsgHuodong huodongData = dm.GetData<MsgHuodong>();
        Home.UI_Label_Huodong huodong = m_main.m_huodong;
        huodong.m_text_ziyuanRefreshTime.text = MathUtil.DoubleToCountDownStr(huodongData.huodongZiyuanRefreshTimeUp.waitingTime);
    }

    private void AddZiyuanItem(Home.UI_Btn_TehuiziyuanItem item, DictHuodongZiyuan dictZiyuan, MsgPlayer player, bool isAllowBuy)
    {
        item.SetPivot(0.5f, 0.5f);
        bool isPropEnough = PlayerUtil.IsPropReady(player.propDict, EnumProp.zuanshi, dictZiyuan.cost);
        item.m_ctrl_condition.selectedIndex = isPropEnough ? (int)EnumPropEnough.enough : (int)EnumPropEnough.lack;
        // Switches the icon component to its IconView page before the icon and count fields are
        // filled.
        item.m_icon.m_ctrl_state.selectedIndex = (int)Home.UiTehuiziyuanIconModel.IconView;
        item.m_icon.m_icon.url = FGUIManager.Instance.GetIconUrl(UiPackageName.Home, dictZiyuan.icon);
        item.m_icon.m_text_count.text = dictZiyuan.count.ToString();
        item.m_text_name.text = dictZiyuan.name;
        item.m_text_desc.text = dictZiyuan.descr;
        item.m_text_cost.text = MathUtil.Simplify1000ToStr(dictZiyuan.cost);
        item.data = dictZiyuan;
        item.grayed = !isAllowBuy;
        // The handler list is cleared for the same reason as for baoxiang items: pooled items
        // would otherwise collect duplicate OnBuyZiyuanItem handlers.
        item.onClick.Clear();
        item.onClick.Add(OnBuyZiyuanItem);
    }

    private void OnBuyZiyuanItem(EventContext context)
    {
        Home.UI_Btn_TehuiziyuanItem item = (Home.UI_Btn_TehuiziyuanItem)context.sender;
        // Already bought or limited offers only show the unableToRepeatBuy warning.
        if (item.grayed) {
            ui.ShowWindowForce(WinNames.PopupMessage, (int)EnumPopupMessageType.warn, LanguageUtil.GetText(EnumLanguageTextId.unableToRepeatBuy));
            return;
        }
        DictHuodongZiyuan dictZiyuan = (DictHuodongZiyuan)item.data;
        MsgPlayer player = dm.GetData<MsgPlayer>();
        DictPlayer dictPlayer = PlayerUtil.GetDictPlayer(player);
        // This reads the affordability stored at refresh time, not the player's current zuanshi.
        if (item.m_ctrl_condition.selectedIndex == (int)EnumPropEnough.lack) {
            ConfirmBoxObject confirmBoxObject = new ConfirmBoxObject();
            confirmBoxObject.onOk = () => {
                ui.ShowWindow(WinNames.Shangcheng, false);
            };
            ui.ShowWindow(WinNames.MaiZuanshiConfirm, confirmBoxObject);
        } else {
            // The Args order matches baoxiang, with count appended as a fourth entry for
            // MaiZiyuanConfirm.
            ConfirmBoxObject confirmBoxObject = new ConfirmBoxObject() {
                Title = dictZiyuan.name,
                Content = dictZiyuan.descr,
                Args = new List<object>() {
                    dictZiyuan.name,
                    dictZiyuan.cost,
                    dictZiyuan.icon,
                    dictZiyuan.count,
                },
                onOk = () => {
                    RequestBuyHuodongZiyuan request = new RequestBuyHuodongZiyuan();
                    request.Request(dictZiyuan.id);
                },
            };
            ui.ShowWindow(WinNames.MaiZiyuanConfirm, confirmBoxObject);
        }
    }
}
