/*
 * Shows a list of recharge offers and starts a purchase when one is tapped. OnShow reads whether
 * to scroll to a special offer and sends a recharge request. When the mediator routes
 * GetRechargeSignal here, GetRecharge caches the offer list and Refresh rebuilds the items. Each
 * item's buy button carries its offer record, which OnClickBuy reads back. RechargeBegin stores
 * the id, and PayForProduct hands the offer to UserManager.Pay behind a Waiting window that both
 * payment callbacks close.
 */
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using DG.Tweening;
using Home;
using HellWarriorsBase.Message;
using GallaTra.Message;
using HellWarriorsBase.Table;
using HellWarriors.Enum;

public class ShangchengView : BaseUiView
{
    public Signal<int> changeHomeTabSignal = new Signal<int>();
    UI_Shangcheng m_main;
    List<MsgDictRecharge> dictRechargeList;
    Dictionary<int, MsgDictRecharge> dictRechargeDict;

    /// <summary>
    /// Set from the first show argument; when true, filling the list scrolls to the item whose
    /// propId is 6.
    /// </summary>
    bool isSelectYueka;
    int curRechargeId;

    public override void OnCreate()
    {
        m_main = ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMask") as UI_Shangcheng;
        OnCreateShangcheng();
    }

    void OnCreateShangcheng(){
        // Closing dispatches tab 0 through changeHomeTabSignal, which the mediator forwards to
        // ChangeHomeTabSignal.
        m_main.m_frame.m_closeButton.onClick.Add(() => {
            changeHomeTabSignal.Dispatch(0);
        });
    }

    public override void OnShow()
    {
        base.OnShow();
        // The first show argument must be a bool, or the cast throws.
        isSelectYueka = (bool)args[0];
        RequestGetRecharge request = new RequestGetRecharge();
        request.Request();
    }

    public override void OnShown()
    {
        base.OnShown();
    }

	public void GetRecharge()
    {
        dictRechargeList = dm.GetData<List<MsgDictRecharge>>();
        dictRechargeDict = new Dictionary<int, MsgDictRecharge>();
        for (int i = 0; i < dictRechargeList.Count; i++)
        {
            // Dictionary.Add throws if two offers share an id.
            dictRechargeDict.Add(dictRechargeList[i].id, dictRechargeList[i]);
        }
        Refresh();
    }

    public void Refresh()
    {
        Init();
    }

    void Init()
    {
        // Skips the rebuild while the window isn't shown, so an update signal arriving while it is
        // hidden leaves the list untouched.
        if(!ui.IsInShow("Shangcheng")){
            return;
        }
        // Returns old items to the pool before adding, so repeated refreshes reuse rows instead of
        // piling them up.
        m_main.m_list.RemoveChildrenToPool();
        var dictCommon = db.Get<DictCommon>(1);
        for (int i = 0; i < dictRechargeList.Count; i++)
        {
            MsgDictRecharge dictRecharge = dictRechargeList[i];
            // When the first DictCommon row has vipMode 2, offers whose propId is 6 get no item.
            if (dictCommon.vipMode == 2 && dictRecharge.propId == 6)
            {
                continue;
            }
            UI_ShangchengItem item = (UI_ShangchengItem)m_main.m_list.AddItemFromPool();
            SetShangchengItem(item, dictRecharge, i);
        }
    }

    void SetShangchengItem(UI_ShangchengItem item, MsgDictRecharge dictRecharge, int index)
    {
        MsgPlayer player = dm.GetData<MsgPlayer>();
        var dictProp = db.Get<DictProp>(dictRecharge.propId);
        // First-buy applies only when the offer has a first-purchase bonus and the player's count
        // for this offer id is 0. For example, propCount 60 and firstAddCount 60 shows 120 until
        // the first purchase.
        bool isFirstBuy = dictRecharge.firstAddCount > 0 && player.rechargeTimesArray[dictRecharge.id] == 0;
        // 是否首充
        item.m_ctrl_firstBuy.selectedIndex = (!isFirstBuy) ? 0 : 1;
        // 图标
        item.m_icon_prop.m_ctrl_state.selectedIndex = 1; // 正常形态 显示品质
        item.m_icon_prop.icon = ui.GetIconUrl("Home", dictProp.icon);
        // 奖品名称
        item.m_text_name.text = dictRecharge.name;
        // 说明文本
        if (isFirstBuy)
        {
            item.m_text_desc.text = dictRecharge.firstDescr; // 首充说明文本
            item.m_icon_prop.m_text_count.text = $"{dictRecharge.propCount + dictRecharge.firstAddCount}";
        }
        else
        {
            item.m_text_desc.text = dictRecharge.descr; // 说明文本
            item.m_icon_prop.m_text_count.text = $"{dictRecharge.propCount}";
        }
        // 按钮内容
        item.m_btn_buy.title = MathUtil.CurrencyToSymbol(dictRecharge.currencyType) + dictRecharge.price;
        // Pooled buttons keep old handlers, so the list is cleared before OnClickBuy is added;
        // otherwise one tap could fire it more than once.
        item.m_btn_buy.onClick.Clear();
        item.m_btn_buy.data = dictRecharge;
        item.m_btn_buy.onClick.Add(OnClickBuy);
        // 特殊：月卡
        if (dictRecharge.propId == 6 && isSelectYueka) {
            m_main.m_list.ScrollToView(index, false, false);
        }
    }

    void OnClickBuy(EventContext context)
    {
        GButton button = (GButton)context.sender;
        MsgDictRecharge dictRecharge = (MsgDictRecharge)button.data;
        MsgPlayer player = dm.GetData<MsgPlayer>();
        // For the propId 6 offer, a player with vipLevel above 0 gets a message instead of a
        // purchase.
        if (dictRecharge.propId == 6 && player.vipLevel > 0)
        {
            ui.ShowWindowForce("PopupMessage", 1, LanguageUtil.GetText(EnumLanguageTextId.yuekaUsing));
            return;
        }
        RechargeBegin(dictRecharge.id);
    }

    // 开始充值
    void RechargeBegin(int rechargeId)
    {
        // Kept in a field because PayForProduct looks the offer up again by this id.
        curRechargeId = rechargeId;
        PayForProduct();
    }

    void PayForProduct()
    {
        MsgDictRecharge dictRecharge = RechargeUtil.GetRecharge(dm.GetData<List<MsgDictRecharge>>(), curRechargeId);
        MsgGameServer gameServer = dm.GetData<MsgGameServer>();
        DictProp dictProp = db.Get<DictProp>(dictRecharge.propId);
        MsgPlayer player = dm.GetData<MsgPlayer>();

        // The forced Waiting window stays open until OnIapSuccess or OnIapFail closes it.
        ui.ShowWindowForce("Waiting", true);
        UserManager.Instance.Pay(dictRecharge, dictProp, gameServer, player, OnIapSuccess, OnIapFail);
    }

    void OnIapSuccess(){
        ui.CloseWindow("Waiting");
    }

    void OnIapFail(){
        // On failure the Waiting window is closed first, then a message box with an empty OK
        // handler reports the failed check.
        ui.CloseWindow("Waiting");
        MessageBoxObject messageBoxObject = new MessageBoxObject();
        messageBoxObject.Content = LanguageUtil.GetText(EnumLanguageTextId.rechargeCheckFail);
        messageBoxObject.onOkButton = () => {};
        ui.ShowWindow("MessageBox", messageBoxObject);
    }
}
