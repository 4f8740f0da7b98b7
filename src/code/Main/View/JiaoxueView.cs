/*
 * Shows a tutorial window that stops game time while it is on stage. args[0] selects the type
 * controller page, and for the tile type args[1] is the id of a DictMineLevelTileGuide row whose
 * icon, name and description are filled in.
 */
using strange.extensions.mediation.impl;
using HellWarriorsBase.Message;
using FairyGUI;
using UnityEngine;
using HellWarriorsBase.Table;

public class JiaoxueMediator : BaseMediator<JiaoxueView>
{
    public JiaoxueMediator() { }
}

public class JiaoxueView : BaseUiView
{
    private Home.UI_Jiaoxue m_main;
    public JiaoxueView() { }

    public override void OnCreate()
    {
        m_main = (Home.UI_Jiaoxue)ui.RegisiterWindow<MaskWindow>(this, true, WinNames.TranslucentMask);
        m_main.m_btn_tile_confirm.onClick.Add(OnTileGuideComfirm);
        // Time.timeScale is set to 0 when the window joins the stage and to 1 when it leaves,
        // whatever the scale was before.
        this.ui.GetWindow(WinNames.Jiaoxue).onAddedToStage.Add(delegate { Time.timeScale = 0; });
        this.ui.GetWindow(WinNames.Jiaoxue).onRemovedFromStage.Add(delegate { Time.timeScale = 1; });
    }

    public override void OnShow()
    {
        base.OnShow();
        m_main.m_ctrl_type.selectedIndex = (int)args[0];
        // args[1] is read only for the tile type, so callers may pass a single argument for the
        // other types.
        if (m_main.m_ctrl_type.selectedIndex == (int)Home.EnumJiaoxueIndexType.tile) {
            HellWarriorsBase.Table.DictMineLevelTileGuide tileGuide = db.Get<DictMineLevelTileGuide>((int)args[1]);
            m_main.m_tile_icon.url = ui.GetIconUrl("Home", tileGuide.icon);
            m_main.m_text_tile_name.text = tileGuide.name;
            m_main.m_text_tile_descr.text = tileGuide.descr;
        }
    }

    private void OnTileGuideComfirm()
    {
        ui.CloseWindow(WinNames.Jiaoxue);
    }
}
