/*
 * The login screen keeps the last selected server and turns its two buttons into signals: the
 * server item asks for the list, the login button dispatches that server.
 */
using GallaTra.Message;
using FairyGUI;
using HellWarriors.Enum;
using Login;
using strange.extensions.signal.impl;

public class LoginView : BaseUiView
{
    private UI_Login m_main;
    private MsgGameServer curServer;

    public Signal openServerListSignal = new Signal();
    public Signal<MsgGameServer> enterGameSignal = new Signal<MsgGameServer>();

    public override void OnCreate()
    {
        m_main = (UI_Login)ui.RegisiterWindow<StaticWindow>(this, true, null);
        m_main.m_btn_serverItem.onClick.Add(openServerListSignal.Dispatch);
        m_main.m_btn_login.onClick.Add(() =>
        {
            // curServer is read at click time, so it is whatever the latest UpdateServerState call
            // stored.
            enterGameSignal.Dispatch(curServer);
        });
    }

    public void UpdateServerState(MsgGameServer curServer)
    {
        this.curServer = curServer;
        m_main.m_btn_serverItem.title = curServer.name;
        // Controller page 0 marks an open server, page 1 a closed one.
        m_main.m_btn_serverItem.m_label_state.m_ctrl_state.selectedIndex = curServer.isOpened ? 0 : 1;
        m_main.m_text_version.text = VersionUtil.GetPackageVersion();
    }

}
