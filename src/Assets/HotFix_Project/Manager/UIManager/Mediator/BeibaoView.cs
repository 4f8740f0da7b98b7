/*
 * Shows the player's owned props in a virtual FairyGUI list with two tabs, filtered by each prop's
 * table property and sorted by table order. OnCreate registers the window and wires the close
 * button and tab controller; OnShow resets the list, selects the first tab and refreshes.
 * RefreshBeibao rebuilds beibaoPropList and sets numItems, which makes the list call
 * BeibaoPropItemRenderer for visible rows. The row at defaultIndex is auto-selected on its first
 * render so the detail panel fills without a click.
 */
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using System.Linq;
using HellWarriors.Enum;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;

public class BeibaoView : BaseUiView
{
    private Home.UI_Beibao m_main;
    /// <summary>
    /// Row to auto-select on the next render: each refresh sets it to 0, and it becomes -1 once
    /// that row is selected, so later renders of row 0 do not select it again.
    /// </summary>
    private int defaultIndex;
    /// <summary>
    /// Props of the current tab in display order; the renderer and the selection handlers index
    /// into it by list position, so its count must match numItems.
    /// </summary>
    private List<MsgProp> beibaoPropList;

    public Signal<int> changeHomeTabSignal = new Signal<int>();

    public override void OnCreate()
    {
        m_main = ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMask") as Home.UI_Beibao;
        OnCreateBeibao();
    }

    public override void OnShow()
    {
        base.OnShow();
        GList list = m_main.m_list;
        list.SetVirtual();
        list.itemRenderer = BeibaoPropItemRenderer;
        // Setting numItems to 0 clears rows left from a previous show before RefreshBeibao refills
        // the list.
        list.numItems = 0;
        OnShowBeibao();
    }

	public override void OnShown()
	{
        base.OnShown();
	}

    void OnCreateBeibao()
    {
        m_main.m_frame.m_closeButton.onClick.Add(() =>
        {
            changeHomeTabSignal.Dispatch(0);
        });
        m_main.m_ctrl_tab.onChanged.Add(OnBeibaoTabChanged);
    }

    void OnShowBeibao()
    {
        m_main.m_tab_prop.selected = true;
        m_main.m_list.onClickItem.Add(OnSelectedBeibaoPropItem);
        RefreshBeibao();
    }

    void OnBeibaoTabChanged()
    {
        RefreshBeibao();
    }

    void RefreshBeibao()
    {
        // With no selected tab page the list is left as it was.
        if (m_main.m_ctrl_tab.selectedIndex < 0)
        {
            return;
        }
        // Tab 0 lists props whose table property is beibaoProp and tab 1 those with beibaoRes; any
        // other index keeps the previous list.
        switch (m_main.m_ctrl_tab.selectedIndex)
        {
            case 0:
                beibaoPropList = GetBeibaoPropList(EnumPropProperty.beibaoProp);
                break;
            case 1:
                beibaoPropList = GetBeibaoPropList(EnumPropProperty.beibaoRes);
                break;
        }
        GList list = m_main.m_list;
        defaultIndex = 0;
        // Page 0 of prop_exist stays shown until a selection switches it to 1, which covers an
        // empty tab.
        m_main.m_ctrl_prop_exist.selectedIndex = 0;
        list.SetVirtual();
        list.itemRenderer = BeibaoPropItemRenderer;
        list.numItems = beibaoPropList.Count;
    }

    /// <summary>
    /// Called by the virtual list for each row it draws; the count shown comes from the player's
    /// propDict, not from the MsgProp held in the list.
    /// </summary>
    void BeibaoPropItemRenderer(int index, GObject obj)
    {
        Home.UI_Btn_PropItem btn = obj as Home.UI_Btn_PropItem;
        Home.UI_Label_Prop label = btn.m_label_prop;
        label.m_ctrl_state.selectedIndex = 1;
        MsgPlayer self = dm.GetData<MsgPlayer>();
        MsgProp prop = beibaoPropList[index];
        DictProp dictProp = db.Get<DictProp>(prop.dictId);
        label.icon = ui.GetIconUrl("Home", dictProp.icon);
        label.m_text_count.text = "" + PlayerUtil.GetPropCount(self.propDict, prop.dictId);
        // Only the first render of defaultIndex after a refresh selects it; AddSelection with
        // false does not scroll, and the detail panel is filled directly because this selection
        // raises no click event.
        if (index == defaultIndex)
        {
            defaultIndex = -1;
            m_main.m_list.AddSelection(index, false);
            OnSelectedBeibaoPropItem();
        }
    }

    /// <summary>
    /// Fills the detail panel from the list's current selection and returns early when nothing is
    /// selected; the use button is cleared before binding so it holds one handler.
    /// </summary>
    void OnSelectedBeibaoPropItem()
    {
        Home.UI_Beibao beibao = m_main;
        if (beibao.m_list.selectedIndex < 0)
        {
            return;
        }
        m_main.m_ctrl_prop_exist.selectedIndex = beibao.m_list.selectedIndex < 0 ? 0 : 1;
        MsgProp prop = beibaoPropList[beibao.m_list.selectedIndex];
        DictProp dictProp = db.Get<DictProp>(prop.dictId);

        beibao.m_label_prop.m_ctrl_state.selectedIndex = 0;
        beibao.m_label_prop.icon = ui.GetIconUrl("Home", dictProp.icon);
        beibao.m_text_name.text = dictProp.name;
        beibao.m_text_desc.text = dictProp.descr;
        beibao.m_btn_use.onClick.Clear();
        beibao.m_btn_use.onClick.Add(UseProp);
    }

    /// <summary>
    /// Walks the player's propDict, keeps entries whose DictProp.propProperty equals the given
    /// value and sorts them by DictProp.orderId; OrderBy is stable, so equal orderId values keep
    /// dictionary order. Example: orderIds 3, 1, 2 come out as 1, 2, 3.
    /// </summary>
    List<MsgProp> GetBeibaoPropList(EnumPropProperty property)
    {
        List<MsgProp> result = new List<MsgProp>();
        var self = dm.GetData<MsgPlayer>();
        foreach (var item in self.propDict)
        {
            var prop = db.Get<DictProp>(item.Key);
            if (prop.propProperty == (int)property)
            {
                result.Add(item.Value);
            }
        }
        if (result.Count > 0)
        {
            result = result.OrderBy(p => db.Get<DictProp>(p.dictId).orderId).ToList();
        }
        return result;
    }

    /// <summary>
    /// Reads the selected prop by list position, so a row must be selected.
    /// </summary>
    void UseProp()
    {
        int index = m_main.m_list.selectedIndex;
        var prop = beibaoPropList[index];
    }
}
