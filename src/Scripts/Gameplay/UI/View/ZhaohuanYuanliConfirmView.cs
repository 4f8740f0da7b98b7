/*
 * Confirm window for summoning one hero. OnShow takes a ConfirmBoxObject from args[0] and shows
 * the cost from Args[0] and the icon of the hero whose id is Args[1]. The buttons run the box's
 * onCancel or onOk, when set, then close the window.
 */
using SimpleUI;
using SimpleModel;
using FairyGUI;
using Home;
using HellWarriorsBase.Message;
using DG.Tweening;
using HellWarriorsBase.Table;
using HellWarriors.Enum;
using UnityEngine;
using strange.extensions.signal.impl;

public class ZhaohuanYuanliConfirmMediator : BaseMediator<ZhaohuanYuanliConfirmView>
{

}

public class ZhaohuanYuanliConfirmView : BaseUiView
{
    private UI_ZhaohuanYuanliConfirm m_main;

    private ConfirmBoxObject confirmBoxObject;

    public override void OnCreate()
    {
        m_main = (UI_ZhaohuanYuanliConfirm)ui.RegisiterWindow<MaskZoomWindow>(this, true, WinNames.TranslucentMaskFullScreen);
        m_main.m_btn_canel.onClick.Add(OnCanel);
        m_main.m_btn_confirm.onClick.Add(OnOk);
    }

    public override void OnShow()
    {
        base.OnShow();
        var box = (ConfirmBoxObject)args[0];
        confirmBoxObject = box;
        m_main.m_text_cost.text = MathUtil.Simplify1000ToStr((int)confirmBoxObject.Args[0]);
        // Both Args entries are unboxed as int, so the caller must put an int cost first and an
        // int hero id second.
        var heroId = (int)confirmBoxObject.Args[1];
        var hero = db.Get<DictHero>(heroId);
        UiUtil.SetHeroIcon(m_main.m_icon, hero);
        // Forced to 1, since ZhaohuanView opens this window only after its cost check passes.
        m_main.m_ctrl_condition.selectedIndex = 1;
    }
    public override void OnShown()
    {
        base.OnShown();
    }

    private void OnCanel()
    {
        if (confirmBoxObject != null && confirmBoxObject.onCancel != null)
        {
            confirmBoxObject.onCancel();
        }
        ui.CloseWindow(WinNames.ZhaohuanYuanliConfirm);
    }

    private void OnOk()
    {
        if (confirmBoxObject != null && confirmBoxObject.onOk != null)
        {
            confirmBoxObject.onOk();
        }
        ui.CloseWindow(WinNames.ZhaohuanYuanliConfirm);
    }
}
