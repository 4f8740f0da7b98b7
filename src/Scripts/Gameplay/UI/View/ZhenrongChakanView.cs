/*
 * Shows an opposing player's heroes from a MsgPvpRankEnemy passed in args[0], using a virtual list
 * that ItemRenderer fills. The mediator forwards the view's closeAboveHomeSignal, raised by the
 * single button, to the injected global signal.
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

public class ZhenrongChakanMediator : BaseMediator<ZhenrongChakanView>
{
    [Inject]
    public CloseAboveHomeSignal CloseAboveHomeSignal { get; set; }

    public override void OnRegister()
    {
        view.closeAboveHomeSignal.AddListener(CloseAboveHomeSignal.Dispatch);
    }

    public override void OnRemove()
    {
        view.closeAboveHomeSignal.RemoveListener(CloseAboveHomeSignal.Dispatch);
    }
}

public class ZhenrongChakanView : BaseUiView
{
    private UI_ZhenrongChakan m_main;
    private List<MsgPvpRankEnemyHero> heros;

    public Signal closeAboveHomeSignal = new Signal();

    public override void OnCreate()
    {
        m_main = (UI_ZhenrongChakan)ui.RegisiterWindow<MaskZoomWindow>(this, true, WinNames.TranslucentMask);
        m_main.m_btn_jingji.onClick.Add(closeAboveHomeSignal.Dispatch);
    }

    public override void OnShow()
    {
        base.OnShow();
        var enemy = (MsgPvpRankEnemy)args[0];
        heros = enemy.heros;
        m_main.m_frame.title = enemy.name;
        m_main.m_list.SetVirtual();
        m_main.m_list.itemRenderer = ItemRenderer;
        // With zero items nothing renders during OnShow, and the real count is set in OnShown.
        m_main.m_list.numItems = 0;
    }

    public override void OnShown()
    {
        base.OnShown();
        m_main.m_list.SetVirtual();
        m_main.m_list.itemRenderer = ItemRenderer;
        // A null hero list gives an empty list rather than an error.
        m_main.m_list.numItems = heros != null ? heros.Count : 0;
    }

    /// <summary>
    /// Called by the virtual list for each index scrolled into view, so pooled objects are refilled
    /// with different heroes. The index runs from 0 to heros.Count - 1.
    /// </summary>
    private void ItemRenderer(int index, GObject obj)
    {
        var item = (UI_Label_Yongbing)obj;
        var msgHero = heros[index];
        var dictHero = db.Get<DictHero>(msgHero.dictHeroId);
        UiUtil.SetHeroIcon(item, dictHero);
        FGUITouchHoldManager.inst.TouchHold(item, m_main.m_popupArea, false, "Intro", dictHero.name, dictHero.descr);
    }
}
