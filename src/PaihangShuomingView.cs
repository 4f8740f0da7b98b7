/*
 * A masked list of rank award entries read from the DictPvpRankAward table, showing each entry's
 * name and its xunzhang and zuanshi prop counts; its button dispatches closeAboveHomeSignal for
 * the mediator to forward.
 */
using FairyGUI;
using Home;
using HellWarriorsBase.Table;
using System.Collections.Generic;
using strange.extensions.signal.impl;

public class PaihangShuomingView : BaseUiView
{
    private UI_PaihangShuoming m_main;

    public Signal closeAboveHomeSignal = new Signal();

    public override void OnCreate()
    {
        m_main = (UI_PaihangShuoming)ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMask");
        m_main.m_btn_jingji.onClick.Add(closeAboveHomeSignal.Dispatch);
    }

    public override void OnShow()
    {
        base.OnShow();
        // Clearing on show keeps old rows from appearing until OnShown refills the list.
        m_main.m_list.RemoveChildrenToPool();
    }

    public override void OnShown()
    {
        base.OnShown();
        // Cleared again so a repeated OnShown never appends duplicate rows.
        m_main.m_list.RemoveChildrenToPool();
        List<object> awardList = db.GetList<DictPvpRankAward>();
        for(int i = 0; i < awardList.Count; i++)
        {
            var item = (UI_PaihangShuomingItem)m_main.m_list.AddItemFromPool();
            var data = (DictPvpRankAward)awardList[i];
            item.m_text_name.text = data.name;
            // Concatenating with string.Empty only turns the int count into text.
            item.m_text_xunzhangCount.text = string.Empty + PlayerUtil.GetPropCount(data.awardPropList, (int)HellWarriors.Enum.EnumProp.xunzhang);
            item.m_text_zuanshiCount.text = string.Empty + PlayerUtil.GetPropCount(data.awardPropList, (int)HellWarriors.Enum.EnumProp.zuanshi);
        }
    }
}
