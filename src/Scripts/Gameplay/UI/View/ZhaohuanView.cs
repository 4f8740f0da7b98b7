/*
 * Drives a summon panel with two lists. The first holds draw entries from the player's highest
 * opened chapter, paid with EnumProp.ZUANSHI. The second holds hero gens from the player's data,
 * paid with EnumProp.YUANLISUIPIAN and limited by remaining times and a countdown. The mediator
 * links the three injected refresh signals to the public Refresh methods and forwards the view's
 * tab signal outward. OnShow rebuilds both lists, and each Refresh method returns early when the
 * window is not shown. A click on an entry checks its limits, then opens a confirm window whose OK
 * callback sends the matching request.
 */
using SimpleUI;
using SimpleModel;
using FairyGUI;
using Home;
using System.Collections.Generic;
using HellWarriorsBase.Message;
using DG.Tweening;
using HellWarriorsBase.Table;
using HellWarriors.Enum;
using UnityEngine;
using strange.extensions.signal.impl;

public class ZhaohuanMediator : BaseMediator<ZhaohuanView>
{
    [Inject]
    public ChangeHomeTabSignal ChangeHomeTabSignal { get; set; }

    [Inject]
    public RefreshYongbingZhaohuanSignal RefreshYongbingZhaohuanSignal { get; set; }

    [Inject]
    public RefreshYuanliZhaohuanSignal RefreshYuanliZhaohuanSignal { get; set; }

    [Inject]
    public RefreshYuanliZhaohuanCountDownSignal RefreshYuanliZhaohuanCountDownSignal { get; set; }

    public override void OnRegister()
    {
        view.changeHomeTabSignal.AddListener(ChangeHomeTabSignal.Dispatch);
        RefreshYongbingZhaohuanSignal.AddListener(view.RefreshYongbingZhaohuan);
        RefreshYuanliZhaohuanSignal.AddListener(view.RefreshYuanliZhaohuan);
        RefreshYuanliZhaohuanCountDownSignal.AddListener(view.RefreshYuanliZhaohuanCountDown);
    }

    public override void OnRemove()
    {
        // Each listener is removed with an equal method-group delegate, so a later OnRegister does
        // not leave duplicate handlers attached.
        view.changeHomeTabSignal.RemoveListener(ChangeHomeTabSignal.Dispatch);
        RefreshYongbingZhaohuanSignal.RemoveListener(view.RefreshYongbingZhaohuan);
        RefreshYuanliZhaohuanSignal.RemoveListener(view.RefreshYuanliZhaohuan);
        RefreshYuanliZhaohuanCountDownSignal.RemoveListener(view.RefreshYuanliZhaohuanCountDown);
    }
}

public class ZhaohuanView : BaseUiView
{
    private UI_Zhaohuan m_main;

    private List<int> genIds;

    public Signal<int> changeHomeTabSignal = new Signal<int>();

    public override void OnCreate()
    {
        m_main = (UI_Zhaohuan)ui.RegisiterWindow<MaskZoomWindow>(this, true, WinNames.TranslucentMask);
        OnCreateZhaohuan();
    }

    public override void OnShow()
    {
        base.OnShow();
        OnShowZhaohuan();
    }

    public override void OnShown()
    {
        base.OnShown();
    }

    private void OnCreateZhaohuan()
    {
        // Dispatches the summon tab's own value, and the mediator passes it on to
        // ChangeHomeTabSignal.
        m_main.m_frame.m_closeButton.onClick.Add(() => { changeHomeTabSignal.Dispatch((int)EnumHomeTab.Zhaohuan); });
        m_main.m_label.m_btn_jiesuo.onClick.Add(OnShowZhaohuanJiesuo);
        m_main.m_label.m_btn_yuanlishuoming.onClick.Add(OnShowYuanliShuoming);
    }

    private void OnShowZhaohuan()
    {
        RefreshYongbingZhaohuan();
        RefreshYuanliZhaohuan();
    }

    private void OnShowZhaohuanJiesuo()
    {
        ui.ShowWindow(WinNames.ZhaohuanJiesuo);
    }

    private void OnShowYuanliShuoming()
    {
        ui.ShowWindow(WinNames.YuanliShuoming);
    }


    public void RefreshYongbingZhaohuan()
    {
        if (!ui.IsInShow(WinNames.Zhaohuan)) return;
        MsgPlayer player = dm.GetData<MsgPlayer>();
        var m = m_main;
        var list = m.m_label.m_list_yongbing;
        // Entries come only from the highest opened chapter, so opening a new chapter replaces the
        // whole list on the next refresh.
        var chapter = db.Get<DictChapter>(player.openedMaxChapterId);
        list.RemoveChildrenToPool();
        for (int i = 0; i < chapter.choujiangIdArray.Length; i++)
        {
            var choujiang = db.Get<DictChoujiang>(chapter.choujiangIdArray[i]);
            AddChoujiangItem(choujiang, list, player);
        }
        list.ResizeToFit(list.numItems);
    }

    private void AddChoujiangItem(DictChoujiang dictChoujiang, GList listYongbing, MsgPlayer player)
    {
        var item = (UI_Btn_ZhaohuanYongbongItem)listYongbing.AddItemFromPool();
        item.SetPivot(0.5f, 0.5f);
        // Index 1 marks an entry the player can afford. The click handler later treats index 0 as
        // unaffordable, so the check reflects the prop count at the last refresh.
        var conditionMet = PlayerUtil.IsPropReady(player.propDict, (int)EnumProp.ZUANSHI, dictChoujiang.choujiangCost);
        item.m_ctrl_condition.selectedIndex = conditionMet ? 1 : 0;
        item.icon = FGUIManager.Instance.GetIconUrl("Home", dictChoujiang.icon);
        item.m_text_name.text = dictChoujiang.name;
        item.m_text_desc.text = dictChoujiang.descr;
        item.m_text_cost.text = MathUtil.Simplify1000ToStr(dictChoujiang.choujiangCost);
        // The table row is stored on the item so the shared click handler can tell which entry was
        // clicked.
        item.data = dictChoujiang;
        // Pooled items keep their handlers, so clearing first stops repeated refreshes from firing
        // the handler several times per click.
        item.onClick.Clear();
        item.onClick.Add(OnYongbingZhaohuanItem);
    }


    public void RefreshYuanliZhaohuan()
    {
        if (!ui.IsInShow(WinNames.Zhaohuan)) return;
        MsgPlayer player = dm.GetData<MsgPlayer>();
        var m = m_main;
        // Concatenation with an empty string turns the count into text.
        m.m_label.m_text_remainTimes.text = string.Empty + player.yuanliZhaohuanTimeUp.refreshTimes;
        RefreshYuanliZhaohuanCountDown();
        var list = m.m_label.m_list_yuanli;
        genIds = player.yuanliZhaohuanHeroGenList;
        bool isAnyOneCanZhaohuan = false;
        list.RemoveChildrenToPool();
        for (int i = 0; i < genIds.Count; i++)
        {
            var gen = db.Get<DictHeroGen>(genIds[i]);
            var hero = db.Get<DictHero>(gen.dictHeroId);
            var item = (UI_Btn_ZhaohuanYuanliItem)list.AddItemFromPool();
            item.SetPivot(0.5f, 0.5f);
            var conditionMet = PlayerUtil.IsPropReady(player.propDict, (int)EnumProp.YUANLISUIPIAN, hero.yuanliZhaohuanCost);
            // Becomes true if at least one gen is affordable. With costs 10 and 30 and 20 of the
            // prop held, the result is true and the title controller switches to index 1.
            isAnyOneCanZhaohuan |= conditionMet;
            item.m_ctrl_condition.selectedIndex = conditionMet ? 1 : 0;
            UiUtil.SetHeroIcon(item.m_icon, hero);
            item.m_text_name.text = hero.name;
            item.m_text_cost.text = MathUtil.Simplify1000ToStr(hero.yuanliZhaohuanCost);
            item.data = gen;
            item.onClick.Clear();
            item.onClick.Add(OnYuanliZhaohuanItem);
        }
        list.ResizeToFit(list.numItems);
        m.m_label.m_yuanlizhaohuanTitle.m_ctrl_change.selectedIndex = isAnyOneCanZhaohuan ? 1 : 0;
    }


    public void RefreshYuanliZhaohuanCountDown()
    {
        if (!ui.IsInShow(WinNames.Zhaohuan)) return;
        MsgPlayer player = dm.GetData<MsgPlayer>();
        var m = m_main;
        m.m_label.m_label_suipian.text = MathUtil.Simplify1000ToStr(PlayerUtil.GetPropCount(player.propDict, (int)EnumProp.YUANLISUIPIAN));
        m.m_label.m_text_refreshTime.text = MathUtil.DoubleToCountDownStr(player.yuanliZhaohuanTimeUp.waitingTime);
    }

    private void OnYongbingZhaohuanItem(EventContext context)
    {
        var m = m_main;
        UI_Btn_ZhaohuanYongbongItem item = (UI_Btn_ZhaohuanYongbongItem)context.sender;
        var list = m.m_label.m_list_yongbing;
        var dictChoujiang = (DictChoujiang)item.data;
        MsgPlayer player = dm.GetData<MsgPlayer>();
        var dictPlayer = PlayerUtil.GetDictPlayer(player);
        // The hero cap is checked before cost, so a full roster shows the cap toast even for an
        // entry the player can't afford.
        if (player.heroDict.Count >= dictPlayer.maxHeroCount)
        {
            ui.ShowWindowForce(WinNames.PopupMessage, (int)EnumPopupMessageType.TOAST, LanguageUtil.GetText(EnumLanguageTextId.chaochuyongbingshangxian));
            return;
        }
        // When the entry can't be afforded, OK on the confirm box opens the Shangcheng window
        // instead of drawing.
        if (item.m_ctrl_condition.selectedIndex == 0)
        {
            ConfirmBoxObject box = new ConfirmBoxObject();
            box.onOk = () => { ui.ShowWindow(WinNames.Shangcheng, false); };
            ui.ShowWindow(WinNames.MaiZuanshiConfirm, box);
        }
        else
        {
            ConfirmBoxObject box = new ConfirmBoxObject()
            {
                Title = dictChoujiang.name,
                Content = dictChoujiang.descr,
                Args = new List<object>() { dictChoujiang.choujiangCost },
                onOk = () =>
                {
                    var request = new RequestChoujiang();
                    request.Request(dictChoujiang.id);
                }
            };
            ui.ShowWindow(WinNames.ZhaohuanYongbingConfirm, box);
        }
    }

    private void OnYuanliZhaohuanItem(EventContext context)
    {
        MsgPlayer player = dm.GetData<MsgPlayer>();
        UI_Btn_ZhaohuanYuanliItem item = (UI_Btn_ZhaohuanYuanliItem)context.sender;
        // The checks run in a fixed order: remaining times, then hero cap, then cost. The first
        // one that fails shows its toast and stops.
        if (player.yuanliZhaohuanTimeUp.refreshTimes <= 0)
        {
            ui.ShowWindowForce(WinNames.PopupMessage, (int)EnumPopupMessageType.TOAST, LanguageUtil.GetText(EnumLanguageTextId.zhaohuanCishuBuzu));
            return;
        }
        var dictPlayer = PlayerUtil.GetDictPlayer(player);
        if (player.heroDict.Count >= dictPlayer.maxHeroCount)
        {
            ui.ShowWindowForce(WinNames.PopupMessage, (int)EnumPopupMessageType.TOAST, LanguageUtil.GetText(EnumLanguageTextId.chaochuyongbingshangxian));
            return;
        }
        if (item.m_ctrl_condition.selectedIndex == 0)
        {
            ui.ShowWindowForce(WinNames.PopupMessage, (int)EnumPopupMessageType.TOAST, LanguageUtil.GetText(EnumLanguageTextId.yuanlisuipianBuzu));
            return;
        }
        var m = m_main;
        var list = m.m_label.m_list_yuanli;
        var gen = (DictHeroGen)item.data;
        var hero = db.Get<DictHero>(gen.dictHeroId);
        ConfirmBoxObject clickBox = new ConfirmBoxObject()
        {
            Args = new List<object>() { hero.yuanliZhaohuanCost, gen.dictHeroId },
            onOk = () =>
            {
                var request = new RequestYuanliZhaohuan();
                // The request carries the gen id, not the hero id shown in the confirm window.
                request.Request(gen.id);
            }
        };
        ui.ShowWindow(WinNames.ZhaohuanYuanliConfirm, clickBox);
    }
}
