/*
 * Lists the player's heroes in a virtual list sorted by HeroUtil.OrderByDescending, shows the
 * roster size against maxHeroCount, and tracks one selected hero for the HeroJinengObject panel.
 * OnShow empties the list and clears the selection. OnShown rebuilds heroList from player.heroDict
 * and sets the item count. The item renderer selects the first hero the first time it draws it
 * while nothing is selected. Two buttons open YongbingShengji with argument 0 or 1.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using FairyGUI;
using Common;
using Home;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using HellWarriorsBase;
using HellWarriors.Enum;
using strange.extensions.signal.impl;

public class YongbingLiebiaoView : BaseUiView, IJinengMaster
{
    public Signal closeAboveHomeSignal = new Signal();

    private UI_YongbingLiebiao m_main;

    private List<MsgHero> heroList;
    /// <summary>
    /// curHeroIndex is -1 while nothing is selected, which SelectedHero turns into null.
    /// </summary>
    private int curHeroIndex;

    private HeroJinengObject jineng;

    private int defaultIndex;

    public MsgHero SelectedHero
    {
        get
        {
            if (curHeroIndex == -1)
            {
                return null;
            }
            return heroList[curHeroIndex];
        }
    }

    public YongbingLiebiaoView()
    {
    }

    public override void OnCreate()
    {
        m_main = (UI_YongbingLiebiao)ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMask");
        m_main.m_list.onClickItem.Add(OnSelectedHeroItem);

        jineng = new HeroJinengObject(this, m_main.m_label_jineng);
        jineng.Create();

        m_main.m_btn_yongbing.onClick.Add(closeAboveHomeSignal.Dispatch);
        m_main.m_btn_shengji.onClick.Add(() => { ui.ShowWindow("YongbingShengji", 0); });
        m_main.m_btn_qianghua.onClick.Add(() => { ui.ShowWindow("YongbingShengji", 1); });
    }

    public override void OnShow()
    {
        base.OnShow();
        m_main.m_list.SetVirtual();
        m_main.m_list.itemRenderer = this.ItemRenderer;
        // Setting zero items keeps the renderer from running before heroList is rebuilt in
        // OnShown.
        m_main.m_list.numItems = 0;

        curHeroIndex = -1;
        jineng.OnSelectedHero();
    }

    public override void OnShown()
    {
        base.OnShown();

        MsgPlayer player = dm.GetData<MsgPlayer>();
        Dictionary<long, MsgHero> heroDict = player.heroDict;

        heroList = new List<MsgHero>(heroDict.Values);
        heroList = HeroUtil.OrderByDescending(heroList);
        Init();
    }

    private void Init()
    {
        defaultIndex = 0;

        m_main.m_list.SetVirtual();
        m_main.m_list.itemRenderer = this.ItemRenderer;
        m_main.m_list.numItems = heroList.Count;

        MsgPlayer player = dm.GetData<MsgPlayer>();
        DictPlayer dictPlayer = PlayerUtil.GetDictPlayer(player);
        // Shows, for example, "7/20" for 7 heroes and a maxHeroCount of 20.
        m_main.m_label_heroCount.title = string.Format("{0}/{1}", heroList.Count, dictPlayer.maxHeroCount);
    }

    private void ItemRenderer(int index, GObject obj)
    {
        UI_Btn_YongbingListItem label = (UI_Btn_YongbingListItem)obj;
        MsgHero hero = heroList[index];

        UiUtil.SetHeroIcon(label.m_icon, hero, EnumYongbingShowType.fight);

        // Auto-selects index 0 once per show: after OnSelectedHeroItem sets curHeroIndex, later
        // renders skip this step.
        if (index == defaultIndex && curHeroIndex == -1)
        {
            m_main.m_list.AddSelection(defaultIndex, false);
            OnSelectedHeroItem();
        }

        DictHero dictHero = db.Get<DictHero>(hero.dictId);
        FGUITouchHoldManager.inst.TouchHold(label, m_main.m_popupArea, false, "Intro", dictHero.name, dictHero.descr);
    }

    private void OnSelectedHeroItem()
    {
        // Reads the list's own selection, so it serves both clicks and the AddSelection call in
        // the renderer.
        curHeroIndex = m_main.m_list.selectedIndex;
        OnSelectedHero();
    }

    private void OnSelectedHero()
    {
        jineng.OnSelectedHero();
    }


    public void ShowYongbingTianfu()
    {
        MsgHero hero = SelectedHero;
        // Does nothing while no hero is selected.
        if (hero != null)
        {
            ui.ShowWindow("YongbingTianfu", hero);
        }
    }

    public void ShowJinengHezuoShuoming(int skillComboId)
    {
        ui.ShowWindow("JinengHezuoShuoming", skillComboId);
    }
}
