/*
 * Plays the reveal for heroes from a summon result passed in args[0] as a list of MsgHeroUpdate.
 * OnShow stores the list, and OnShown builds one scroll item per hero, hides the frame and plays
 * the panel's appear animation. Items are then revealed one at a time through ItemAnimBegin and
 * NextItemAnim, with appearIndex as shared state. Effect objects spawned on the way are kept in
 * spawnedEffects and destroyed in OnHide.
 */
using System;
using System.Linq;
using SimpleUI;
using SimpleModel;
using FairyGUI;
using Home;
using System.Collections.Generic;
using HellWarriorsBase.Message;
using DG.Tweening;
using HellWarriorsBase.Table;
using HellWarriors.Enum;
using UnityEngine;
using strange.extensions.signal.impl;
using DarkTonic.MasterAudio;

public class ZhaohuanYongbingMediator : BaseMediator<ZhaohuanYongbingView>
{

}

public class ZhaohuanYongbingView : BaseUiView
{
    private UI_ZhaohuanYongbing m_main;
    private List<MsgHeroUpdate> heroUpdateList;

    private int appearIndex;

    private List<Transform> spawnedEffects = new List<Transform>();

    public override void OnCreate()
    {
        m_main = (UI_ZhaohuanYongbing)ui.RegisiterWindow<MaskWindow>(this, true, WinNames.BlackMaskFullScreen);
    }

    public override void OnShow()
    {
        base.OnShow();
        heroUpdateList = (List<MsgHeroUpdate>)args[0];
        m_main.m_list.RemoveChildrenToPool();
    }

    public override void OnShown()
    {
        base.OnShown();
        Init();
    }

    public override void OnHide()
    {
        for (int i = 0; i < spawnedEffects.Count; i++)
        {
            if (spawnedEffects[i] != null)
            {
                // DestroyImmediate removes them at once. Entries already destroyed compare equal
                // to null under Unity's equality and are skipped.
                UnityEngine.Object.DestroyImmediate(spawnedEffects[i].gameObject);
            }
        }
        spawnedEffects.Clear();
    }

    private void Init()
    {
        m_main.m_list.RemoveChildrenToPool();
        for (int i = 0; i < heroUpdateList.Count; i++)
        {
            var msgHero = heroUpdateList[i].hero;
            var dictHero = db.Get<DictHero>(msgHero.dictId);
            UI_ZhaohuanYongbingItem item = (UI_ZhaohuanYongbingItem)m_main.m_list.AddItemFromPool();
            var dictQuality = DbManager.Instance.Get<DictHeroQuality>(dictHero.quality);
            item.m_icon_scroll.url = FGUIManager.Instance.GetIconUrl("Home", dictQuality.choujiangScrollResName);
            UiUtil.SetHeroIcon(item.m_icon, msgHero, EnumYongbingShowType.tianfu);
        }
        m_main.m_list.ResizeToFit(m_main.m_list.numItems);
        // The frame stays hidden until every item has been revealed, and then ItemAnimBegin shows
        // it.
        m_main.m_frame.visible = false;
        m_main.m_anim_appear.Play(OnAppearComplete);
    }


    private void OnAppearComplete()
    {
        appearIndex = 0;
        ItemAnimBegin();
    }

    private void ItemAnimBegin()
    {
        // With 3 heroes the frame appears when appearIndex reaches 3. With an empty list it
        // appears right after the panel animation.
        if (appearIndex >= heroUpdateList.Count)
        {
            m_main.m_frame.visible = true;
            return;
        }
        MsgPlayer player = dm.GetData<MsgPlayer>();
        // Child order matches heroUpdateList because Init adds the items in list order.
        UI_ZhaohuanYongbingItem item = (UI_ZhaohuanYongbingItem)m_main.m_list.GetChildAt(appearIndex);
        var heroUpdate = heroUpdateList[appearIndex];
        var dictHero = db.Get<DictHero>(heroUpdate.hero.dictId);
        var dictQuality = DbManager.Instance.Get<DictHeroQuality>(dictHero.quality);
        var effect = UiUtil.LoadGameobjectFromPool("ui", dictQuality.choujiangEffect, item.m_effect_root);
        spawnedEffects.Add(effect);
        MasterAudio.PlaySound("sound_ui_11");
        item.m_anim_scroll_disappear.Play(delegate
        {
            item.m_anim_icon_appear.Play(delegate
            {
                // A hero whose group is not yet obtained adds that group to the player's list and
                // opens YongbingZhanshi, which gets NextItemAnim to continue. A later hero of the
                // same group in the batch skips that window.
                if (!player.gettedHeroGroupList.Contains(dictHero.heroGroupId))
                {
                    player.gettedHeroGroupList.Add(dictHero.heroGroupId);
                    ui.ShowWindow(WinNames.YongbingZhanshi, heroUpdate.hero, new Action(NextItemAnim));
                }
                else
                {
                    NextItemAnim();
                }
            });
        });
    }
    private void NextItemAnim()
    {
        appearIndex++;
        ItemAnimBegin();
    }
}
