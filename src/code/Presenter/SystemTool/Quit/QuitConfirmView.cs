/*
 * Shows a quit confirm box whose buttons run the callbacks of the ConfirmBoxObject passed as the
 * first show argument.
 */
using FairyGUI;
using Home;

public class QuitConfirmView : BaseUiView
{
    private UI_QuitConfirm m_main;
    private ConfirmBoxObject confirmBoxObject;
    public QuitConfirmView()
    {

    }

    public override void OnCreate()
    {
        m_main = (UI_QuitConfirm)ui.RegisiterWindow<MaskZoomWindow>(this, true, WinNames.TranslucentMaskFullScreen);
        m_main.m_btn_canel.onClick.Add(OnCanel);
        m_main.m_btn_ok.onClick.Add(OnOk);
    }

    public override void OnShow()
    {
        base.OnShow();
        // args[0] must be a ConfirmBoxObject or null, since any other type makes the cast throw.
        ConfirmBoxObject obj = (ConfirmBoxObject)args[0];
        this.confirmBoxObject = obj;
    }

    public override void OnShown()
    {
        base.OnShown();
    }

    private void OnCanel()
    {
        // Either button runs its callback only when it is set, and closes the QuitConfirm window
        // in every case after the callback.
        if (confirmBoxObject != null && confirmBoxObject.onCancel != null)
        {
            confirmBoxObject.onCancel();
               
        }
        ui.CloseWindow(WinNames.QuitConfirm);
    }

    private void OnOk()
    {
        if (confirmBoxObject != null && confirmBoxObject.onOk != null)
        {
            confirmBoxObject.onOk();
        }
        ui.CloseWindow(WinNames.QuitConfirm);
    }
}
