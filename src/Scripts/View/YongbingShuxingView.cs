/// <summary>
/// Shows a fight panel whose m_ctrl_fight page comes from args[0]. Its close button raises a signal
/// that the mediator forwards to CloseAboveHomeSignal between OnRegister and OnRemove, and its
/// zhandoushuoming button closes this window and opens ZhandouShuoming.
/// </summary>
public class YongbingShuxingMediator : BaseMediator<YongbingShuxingView>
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

public class YongbingShuxingView : BaseUiView
{
    Home.UI_YongbingShuxing m_main;
    public Signal closeAboveHomeSignal = new Signal();

    public override void OnCreate()
    {
        this.m_main = (Home.UI_YongbingShuxing)ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMask");
        m_main.m_btn_yongbing.onClick.Add(() =>
        {
            closeAboveHomeSignal.Dispatch();
        });
        m_main.m_btn_zhandoushuoming.onClick.Add(OnClickZhandoushuoming);
    }

    public override void OnShow()
    {
        base.OnShow();

        // args[0] must be a boxed int, since the cast unboxes it; it selects the m_ctrl_fight
        // page.
        m_main.m_ctrl_fight.selectedIndex = (int)args[0];
    }

    public override void OnShown()
    {
        base.OnShown();
    }

    void OnClickZhandoushuoming()
    {
        ui.CloseWindow(WinNames.YongbingShuxing);
        ui.ShowWindow(WinNames.ZhandouShuoming);
    }
}
