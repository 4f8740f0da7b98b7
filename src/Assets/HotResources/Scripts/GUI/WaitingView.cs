/*
 * Shows a waiting overlay configured by the show arguments: args[0] switches the spinning state on
 * and args[1] sets the message text. While that state is on, each Update call turns the icon 10
 * degrees. OnHide switches the state off, so the spinning stops.
 */
using FairyGUI;
using Common;
using DG.Tweening;

public class WaitingView : BaseUiView
{
    private UI_Waiting m_waiting;

    private bool isShow;

    public WaitingView()
    {
    }

    public override void OnCreate()
    {
        m_waiting = (UI_Waiting)ui.RegisiterWindow<StaticWindow>(this, false, null);
    }

    public override void OnShow()
    {
        base.OnShow();

        if (args != null && args.Length > 0)
        {
            isShow = (bool)args[0];
        }
        else
        {
            isShow = false;
        }

        // Index 1 selects the spinner state and index 0 the plain one.
        m_waiting.m_ctrl_show.selectedIndex = isShow ? 1 : 0;

        if (args != null && args.Length >= 2)
        {
            m_waiting.m_text_content.text = (string)args[1];
        }
        else
        {
            m_waiting.m_text_content.text = string.Empty;
        }
    }

    public override void OnShown()
    {
        base.OnShown();
    }

    public override void OnHide()
    {
        isShow = false;
    }

    private void Update()
    {
        if (isShow == false)
        {
            return;
        }
        float z = m_waiting.m_icon.rotation;
        z += 10;

        // Wraps past a full turn, e.g. 355 + 10 = 365 becomes 5; a value of exactly 360 is kept as
        // it is.
        if (z > 360)
        {
            z = z % 360;
        }

        m_waiting.m_icon.rotation = z;
    }
}
