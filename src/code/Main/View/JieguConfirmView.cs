/*
 * Confirm window for jiegu: it shows a hero count and a converted amount from a ConfirmBoxObject,
 * then runs its onCancel or onOk before closing. Args must hold a value at index 0 and an int at
 * index 1, as JieguView builds them.
 */
using FairyGUI;
using HellWarriors.Enum;
using HellWarriorsBase.Message;
using strange.extensions.mediation.impl;

public class JieguConfirmMediator : BaseMediator<JieguConfirmView>
{
    public JieguConfirmMediator() { }
}

public class JieguConfirmView : BaseUiView
{
    private Home.UI_JieguConfirm m_main;
    /// <summary>
    /// Kept from OnShow so the button handlers can reach the callbacks of the box currently being
    /// shown.
    /// </summary>
    private ConfirmBoxObject confirmBoxObject;

    public JieguConfirmView() { }

    public override void OnCreate()
    {
        m_main = (Home.UI_JieguConfirm)ui.RegisiterWindow<MaskZoomWindow>(this, true, WinNames.TranslucentMaskFullScreen);
        m_main.m_btn_canel.onClick.Add(OnLeftButton);
        m_main.m_btn_confirm.onClick.Add(OnRightButton);
    }

    public override void OnShow()
    {
        base.OnShow();
        ConfirmBoxObject confirmBox = (ConfirmBoxObject)args[0];
        confirmBoxObject = confirmBox;
        m_main.m_label_heroCount.title = string.Empty + confirmBox.Args[0];
        // Args[1] is unboxed as int, so a boxed value of any other type throws here.
        m_main.m_label_convertCount.title = MathUtil.Simplify1000ToStr((int)confirmBox.Args[1]);
    }

    public override void OnShown()
    {
        base.OnShown();
    }

    private void OnLeftButton()
    {
        if (confirmBoxObject != null) {
            if (confirmBoxObject.onCancel != null) {
                confirmBoxObject.onCancel();
            }
        }
        // The window closes whether or not a callback existed; the same holds for the confirm
        // button.
        ui.CloseWindow(WinNames.JieguConfirm);
    }

    private void OnRightButton()
    {
        if (confirmBoxObject != null) {
            if (confirmBoxObject.onOk != null) {
                confirmBoxObject.onOk();
            }
        }
        ui.CloseWindow(WinNames.JieguConfirm);
    }
}
