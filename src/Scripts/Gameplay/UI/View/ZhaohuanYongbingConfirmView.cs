/*
 * Confirm window for a draw entry. OnShow takes a ConfirmBoxObject from args[0] and shows its
 * title, its content and the cost from Args[0]. The two buttons run the box's onCancel or onOk,
 * when set, before closing the window.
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

public class ZhaohuanYongbingConfirmMediator : BaseMediator<ZhaohuanYongbingConfirmView>
{

}

public class ZhaohuanYongbingConfirmView : BaseUiView
{
    private UI_ZhaohuanYongbingConfirm m_main;

    private ConfirmBoxObject confirmBoxObject;

    public override void OnCreate()
    {
        m_main = (UI_ZhaohuanYongbingConfirm)ui.RegisiterWindow<MaskZoomWindow>(this, true, WinNames.TranslucentMaskFullScreen);
        m_main.m_btn_canel.onClick.Add(OnCanel);
        m_main.m_btn_confirm.onClick.Add(OnOk);
    }

    public override void OnShow()
    {
        base.OnShow();
        var box = (ConfirmBoxObject)args[0];
        confirmBoxObject = box;
        m_main.m_frame.title = confirmBoxObject.Title;
        m_main.m_text_desc.text = confirmBoxObject.Content;
        m_main.m_text_cost.text = MathUtil.Simplify1000ToStr((int)confirmBoxObject.Args[0]);
        // Always set to 1, because ZhaohuanView opens this window only when the entry's condition
        // index is not 0.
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
        ui.CloseWindow(WinNames.ZhaohuanYongbingConfirm);
    }

    private void OnOk()
    {
        if (confirmBoxObject != null && confirmBoxObject.onOk != null)
        {
            // The callback runs before the close, so any request it sends starts while this window
            // is still shown.
            confirmBoxObject.onOk();
        }
        ui.CloseWindow(WinNames.ZhaohuanYongbingConfirm);
    }
}
