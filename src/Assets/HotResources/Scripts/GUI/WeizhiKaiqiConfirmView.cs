/*
 * Confirmation popup that lists the props a DictGroupHeroCount costs, each shown as owned/required
 * with a hold-to-see tooltip. On a button press it runs the caller's onOk or onCancel and then
 * closes itself. OnShow expects args[0] to be a ConfirmBoxObject and args[1] a DictGroupHeroCount.
 */
using FairyGUI;
using Common;
using Home;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;

public class WeizhiKaiqiConfirmView : BaseUiView
{
    private UI_WeizhiKaiqiConfirm m_main;

    private ConfirmBoxObject confirmBoxObject;

    private DictGroupHeroCount dictGroupHeroCount;

    public WeizhiKaiqiConfirmView()
    {
    }

    public override void OnCreate()
    {
        m_main = (UI_WeizhiKaiqiConfirm)ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMaskFullScreen");
        m_main.m_btn_canel.onClick.Add(OnCanel);
        m_main.m_btn_confirm.onClick.Add(OnOk);
    }

    public override void OnShow()
    {
        base.OnShow();

        // Stored in fields so the button handlers, which run later, can reach the callbacks and
        // group data.
        ConfirmBoxObject confirmBoxObject = (ConfirmBoxObject)args[0];
        this.confirmBoxObject = confirmBoxObject;

        DictGroupHeroCount dictGroupHeroCount = (DictGroupHeroCount)args[1];
        this.dictGroupHeroCount = dictGroupHeroCount;

        MsgPlayer player = dm.GetData<MsgPlayer>();

        // Pooled rows are returned first, so reopening the popup does not stack rows from a
        // previous show.
        m_main.m_list.RemoveChildrenToPool();

        for (int i = 0; i < dictGroupHeroCount.costPropList.Count; i++)
        {
            int[] item = dictGroupHeroCount.costPropList[i];
            UI_Label_Prop label = (UI_Label_Prop)m_main.m_list.AddItemFromPool();
            label.m_ctrl_state.selectedIndex = 2;

            DictProp dictProp = db.Get<DictProp>(item[0]);
            label.icon = FGUIManager.Instance.GetIconUrl("Home", dictProp.icon);

            long playerProp = PlayerUtil.GetPropCount(player.propDict, dictProp.id);
            int cost = item[1];

            // State 0 marks a shortfall, e.g. 3 owned against 5 required shows "3/5" in state 0,
            // while 5 or more owned selects state 1.
            label.m_ctrl_condition.selectedIndex = playerProp < cost ? 0 : 1;

            label.m_text_cost.text = string.Format("{0}/{1}", playerProp, cost);

            FGUITouchHoldManager.inst.TouchHold(label, m_main.m_popupArea, false, "Intro", dictProp.name, dictProp.descr);
        }
    }

    private void OnCanel()
    {
        if (confirmBoxObject != null)
        {
            if (confirmBoxObject.onCancel != null)
            {
                confirmBoxObject.onCancel();
            }
        }

        // The window closes whether or not a callback was set.
        ui.CloseWindow("WeizhiKaiqiConfirm");
    }

    private void OnOk()
    {
        if (confirmBoxObject != null)
        {
            if (confirmBoxObject.onOk != null)
            {
                confirmBoxObject.onOk();
            }
        }

        ui.CloseWindow("WeizhiKaiqiConfirm");
    }
}
