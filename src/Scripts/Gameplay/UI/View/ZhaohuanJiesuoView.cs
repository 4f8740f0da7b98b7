/*
 * Lists every chapter in the table with the heroes it unlocks, and greys out chapters past the
 * player's highest opened one. The mediator forwards the view's closeAboveHomeSignal, raised by
 * the single button, to the injected global signal and removes that listener in OnRemove. The list
 * is emptied in OnShow and filled in OnShown.
 */
using SimpleUI;
using SimpleModel;
using FairyGUI;
using Home;
using HellWarriorsBase.Message;
using DG.Tweening;
using HellWarriorsBase.Table;
using HellWarriors.Enum;
using UnityEngine;
using strange.extensions.signal.impl;

public class ZhaohuanJiesuoMediator : BaseMediator<ZhaohuanJiesuoView>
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

public class ZhaohuanJiesuoView : BaseUiView
{
    private UI_ZhaohuanJiesuo m_main;

    public Signal closeAboveHomeSignal = new Signal();

    public override void OnCreate()
    {
        m_main = (UI_ZhaohuanJiesuo)ui.RegisiterWindow<MaskWindow>(this, true, WinNames.BlackMask);
        m_main.m_btn_zhaohuan.onClick.Add(closeAboveHomeSignal.Dispatch);
    }

    public override void OnShow()
    {
        base.OnShow();
        m_main.m_list.RemoveChildrenToPool();
    }

    public override void OnShown()
    {
        base.OnShown();
        MsgPlayer player = dm.GetData<MsgPlayer>();
        m_main.m_list.RemoveChildrenToPool();
        var chapterList = db.GetList<DictChapter>();
        for (int i = 0; i < chapterList.Count; i++)
        {
            var dictChapter = (DictChapter)chapterList[i];
            UI_Label_ZhaohuanJiesuoItem ui_item = (UI_Label_ZhaohuanJiesuoItem)m_main.m_list.AddItemFromPool();
            ui_item.m_label_title.text = dictChapter.name;
            ui_item.m_list.RemoveChildrenToPool();
            var heros = dictChapter.jiesuoYongbingArray;
            for (int j = 0; j < heros.Length; j++)
            {
                var dictHero = db.Get<DictHero>(heros[j]);
                var uiItem = (UI_Label_Yongbing)ui_item.m_list.AddItemFromPool();
                UiUtil.SetHeroIcon(uiItem, dictHero);
                FGUITouchHoldManager.inst.TouchHold(uiItem, m_main.m_popupArea, false, "Intro", dictHero.name, dictHero.descr);
            }
            // Sizing the inner list to its item count makes each chapter row large enough to show
            // all of its heroes.
            ui_item.m_list.ResizeToFit(ui_item.m_list.numItems);

            if (ui_item.filter == null)
            {
                ui_item.filter = new ColorFilter();
            }
            var colorFilter = (ColorFilter)ui_item.filter;
            // Pooled rows keep the filter from earlier shows, so without Reset the saturation
            // changes would stack up.
            colorFilter.Reset();
            // With openedMaxChapterId 3, chapters 1 to 3 get saturation 0 and keep their colour,
            // while chapter 4 gets -1 and is drawn grey.
            if (dictChapter.id <= player.openedMaxChapterId)
            {
                colorFilter.AdjustSaturation(0);
            }
            else
            {
                colorFilter.AdjustSaturation(-1);
            }
        }
    }

}
