/*
 * Confirm dialog for a hero: args[1] is a DictHeroGen whose dictHeroId selects the DictHero shown
 * by name and icon, and the list shows each jingjiShopCost entry as owned against needed amounts.
 * args[0] holds the ConfirmBoxObject; both buttons run their callback if present and then close
 * the DuihuanYongbingConfirm window.
 */
using FairyGUI;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using HellWarriorsBase.Table;
using HellWarriorsBase.Message;

public class DuihuanYongbingConfirmView : BaseUiView
{
    private Home.UI_DuihuanYongbingConfirm m_main;
    private string text_duihuanName;
    private ConfirmBoxObject confirmBoxObject;
    private DictHeroGen dictHeroGen;

    public override void OnCreate()
    {
        m_main = ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMaskFullScreen") as Home.UI_DuihuanYongbingConfirm;
        m_main.m_btn_canel.onClick.Add(OnCanel);
        m_main.m_btn_confirm.onClick.Add(OnOk);
    }

    public override void OnShow()
    {
        base.OnShow();
        ConfirmBoxObject confirmBoxObject = args[0] as ConfirmBoxObject;
        this.confirmBoxObject = confirmBoxObject;
        // A direct cast, so an args[1] that is not a DictHeroGen throws InvalidCastException.
        DictHeroGen dictHeroGen = (DictHeroGen)args[1];
        this.dictHeroGen = dictHeroGen;
        MsgPlayer self = dm.GetData<MsgPlayer>();
        DictHero dictHero = db.Get<DictHero>(dictHeroGen.dictHeroId);
        m_main.m_text_name.text = dictHero.name;
        UiUtil.SetHeroIcon(m_main.m_icon_hero, dictHero);

        // Pooling the old rows keeps reopened dialogs from showing stale cost rows.
        m_main.m_list.RemoveChildrenToPool();
        for (int i = 0; i < dictHero.jingjiShopCost.Count; i++)
        {
            // Same layout as shop costs: prop id at [0], needed count at [1].
            int[] costProp = dictHero.jingjiShopCost[i];
            Home.UI_Label_Prop label = (Home.UI_Label_Prop)m_main.m_list.AddItemFromPool();
            label.m_ctrl_state.selectedIndex = 2;
            DictProp costPropDict = db.Get<DictProp>(costProp[0]);
            label.icon = FGUIManager.Instance.GetIconUrl("Home", costPropDict.icon);
            long has = PlayerUtil.GetPropCount(self.propDict, costPropDict.id);
            int need = costProp[1];
            // E.g. owning 7 with 5 needed gives page 1 and the text 7/5.
            label.m_ctrl_condition.selectedIndex = has < need ? 0 : 1;
            label.m_text_cost.text = string.Format("{0}/{1}", has, need);
            FGUITouchHoldManager.inst.TouchHold(label, m_main.m_popupArea, false, "Intro", costPropDict.name, costPropDict.descr);
        }
    }

	public override void OnShown()
	{
        base.OnShown();
	}

    /// <summary>
    /// Callback first, then the window closes.
    /// </summary>
    void OnCanel()
    {
        if (confirmBoxObject != null && confirmBoxObject.onCancel != null)
        {
            confirmBoxObject.onCancel();
        }
        ui.CloseWindow("DuihuanYongbingConfirm");
    }

    void OnOk()
    {
        if (confirmBoxObject != null && confirmBoxObject.onOk != null)
        {
            confirmBoxObject.onOk();
        }
        ui.CloseWindow("DuihuanYongbingConfirm");
    }
}
