/*
 * Shows the juexing screen for the MsgHero passed as args[0]: current fight, life and attack, the
 * gain from one more juexing, the prop costs and the gold price. Init computes all of this and
 * runs again after a successful upgrade or a gold or Zuanshi change. The juexing button sends one
 * request at a time, guarded by isWaiting, or else falls back to the Jinbi purchase flow or a
 * shortage message. When the result arrives through UpgradeHeroJuexing, an animation plays before
 * the view refreshes, reports success and closes.
 */
using UnityEngine;
using FairyGUI;
using System;
using Common;
using Home;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using System.Collections.Generic;
using HellWarriorsBase;
using strange.extensions.signal.impl;
using HellWarriors.Enum;
using DarkTonic.MasterAudio;

public class YongbingJuexingView : BaseUiView
{
    public Signal closeAboveHomeSignal = new Signal();

    private UI_YongbingJuexing m_main;

    private FightRoleItem curRole;

    private MsgHero hero;
    /// <summary>
    /// isWaiting blocks repeated requests between a click and the upgrade result; isGoldReady and
    /// isConditionReady are set by Init and read by the click handler.
    /// </summary>
    private bool isWaiting;
    private bool isGoldReady;
    private bool isConditionReady;

    public YongbingJuexingView()
    {
    }

    public override void OnCreate()
    {
        m_main = (UI_YongbingJuexing)ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMask");
        m_main.m_btn_juexing.onClick.Add(OnClickJuexing);
        m_main.m_btn_yongbing.onClick.Add(closeAboveHomeSignal.Dispatch);
    }

    public override void OnShow()
    {
        base.OnShow();

        hero = (MsgHero)args[0];

        // Cleared on each show so a fresh window accepts a click.
        isWaiting = false;
        Init();
    }

    public override void OnShown()
    {
        base.OnShown();
    }

    private void Init()
    {
        DictHero dictHero = db.Get<DictHero>(hero.dictId);
        MsgPlayer player = dm.GetData<MsgPlayer>();

        HeroUtil.SpawnUiHero(m_main.m_role_root, dictHero.resName, ref curRole);

        // Condition index 2 is chosen when juexingTimes has reached maxJuexingTimes or level
        // differs from maxLevel; in that case the preview and cost sections below are skipped and
        // both ready flags stay false.
        bool isUpgradeFull = hero.juexingTimes == dictHero.maxJuexingTimes || hero.level != dictHero.maxLevel;
        m_main.m_ctrl_condition.selectedIndex = isUpgradeFull ? 2 : 0;

        m_main.m_text_name.text = dictHero.name;

        UiUtil.SetHeroIcon(m_main.m_icon, hero, EnumYongbingShowType.level);

        // Integer percentage, e.g. 2 of 5 juexing steps gives 200 / 5 = 40.
        m_main.m_bar_star.value = hero.juexingTimes * 100 / dictHero.maxJuexingTimes;

        long oldFight = hero.fight;
        m_main.m_label_fight.m_text_value.text = MathUtil.Simplify1000ToStr(oldFight);

        int oldLife = HeroUtil.GetShengming(hero.attributeDict, hero.grow);
        m_main.m_label_life.m_text_value.text = MathUtil.Simplify1000ToStr(oldLife);

        int oldAttack = HeroUtil.GetGongji(hero.attributeDict, hero.grow);
        m_main.m_label_attack.m_text_value.text = MathUtil.Simplify1000ToStr(oldAttack);

        // Reset before the check, so a skipped section leaves the button unable to send a request.
        isGoldReady = false;
        isConditionReady = false;
        if (isUpgradeFull == false)
        {
            DictHeroJuexing dictHeroJuexing = HeroUtil.GetDictHeroJuexing(hero.juexingTimes, dictHero.upgradeGroupId);

            HeroUtil.CheckHeroUpgradeJuexingCondition(player.propDict, hero, out isGoldReady, out isConditionReady, dictHeroJuexing);

            m_main.m_ctrl_condition.selectedIndex = isConditionReady ? 1 : 0;

            // A copy with juexingTimes + 1 and level 1 is passed to CalcHeroAttribute to compute
            // the post-juexing stats used for the gains below.
            MsgHero newHero = new MsgHero
            {
                dictId = hero.dictId,
                grow = hero.grow,
                level = 1,
                juexingTimes = hero.juexingTimes + 1,
                qianghuaTimes = hero.qianghuaTimes,
                tupoTimes = hero.tupoTimes,
                tianfuLevelArray = hero.tianfuLevelArray,
                attributeDict = hero.attributeDict,
                fight = hero.fight,
                id = hero.id,
                juexingFight = hero.juexingFight,
                levelFight = hero.levelFight,
                qianghuaFight = hero.qianghuaFight,
            };
            HeroUtil.CalcHeroAttribute(newHero);

            // Gains are differences, e.g. a fight of 12000 after against 10000 before shows "+"
            // with the simplified 2000.
            long newFight = newHero.fight - hero.fight;
            m_main.m_label_fight.m_text_add.text = string.Format("+{0}", MathUtil.Simplify1000ToStr(newFight));

            int newLife = HeroUtil.GetShengming(newHero.attributeDict, hero.grow) - oldLife;
            m_main.m_label_life.m_text_add.text = string.Format("+{0}", MathUtil.Simplify1000ToStr(newLife));

            int newGongji = HeroUtil.GetGongji(newHero.attributeDict, hero.grow) - oldAttack;
            m_main.m_label_attack.m_text_add.text = string.Format("+{0}", MathUtil.Simplify1000ToStr(newGongji));

            m_main.m_propList.RemoveChildrenToPool();
            // Rows are only added when the juexing step lists costs; the list was emptied just
            // above, so none show otherwise.
            if (dictHeroJuexing.costPropList != null && dictHeroJuexing.costPropList.Count > 0)
            {
                for (int i = 0; i < dictHeroJuexing.costPropList.Count; i++)
                {
                    int[] item = dictHeroJuexing.costPropList[i];
                    UI_Label_Prop label = (UI_Label_Prop)m_main.m_propList.AddItemFromPool();
                    label.m_ctrl_state.selectedIndex = 2;

                    DictProp dictProp = db.Get<DictProp>(item[0]);
                    label.icon = FGUIManager.Instance.GetIconUrl("Home", dictProp.icon);

                    long playerProp = PlayerUtil.GetPropCount(player.propDict, dictProp.id);
                    int cost = item[1];

                    // State 0 marks a shortfall, e.g. 3 owned of 5 shows "3/5" in state 0.
                    label.m_ctrl_condition.selectedIndex = playerProp < cost ? 0 : 1;

                    label.m_text_cost.text = string.Format("{0}/{1}", playerProp, cost);

                    FGUITouchHoldManager.inst.TouchHold(label, m_main.m_popupArea, false, "Intro", dictProp.name, dictProp.descr);
                }
            }

            m_main.m_btn_juexing.m_ctrl_condition.selectedIndex = isConditionReady ? 1 : 0;

            m_main.m_btn_juexing.m_title.text = MathUtil.Simplify1000ToStr(dictHeroJuexing.costGold);
        }
    }

    public void UpgradeHeroJuexing(MsgHero hero)
    {
        if (ui.IsInShow("YongbingJuexing") == false)
        {
            return;
        }

        MasterAudio.PlaySound("sound_ui_2");

        // The refresh, second sound, success popup and close all wait for the process animation to
        // finish.
        m_main.m_anim_process.m_anim_process.Play(() =>
        {
            Refresh(hero);

            MasterAudio.PlaySound("sound_ui_3");

            ui.ShowWindowForce("PopupMessage", 2, LanguageUtil.GetText(EnumLanguageTextId.juexingchenggong), "#FFE033", "#E74700");
            ui.CloseWindow("YongbingJuexing");
        });
    }

    private void Refresh(MsgHero hero)
    {
        this.hero = hero;
        // Clearing isWaiting here lets the button send again once the result has been applied.
        isWaiting = false;
        Init();
    }

    private void OnClickJuexing()
    {
        if (isWaiting)
        {
            return;
        }

        // Checks run in order: a ready condition sends the request, missing gold opens the Jinbi
        // purchase flow, and anything else is reported as lacking materials.
        if (isConditionReady)
        {
            isWaiting = true;
            RequestUpgradeHeroJuexing request = new RequestUpgradeHeroJuexing();
            request.Request(hero.id);
        }
        else
        {
            if (isGoldReady == false)
            {
                OnShowBuyJinbi();
            }
            else
            {
                ui.ShowWindowForce("PopupMessage", 1, LanguageUtil.GetText(EnumLanguageTextId.cailiaoBuzu));
            }
        }
    }

    private void OnShowBuyJinbi()
    {
        MsgPlayer player = dm.GetData<MsgPlayer>();
        DictPlayer dictPlayer = PlayerUtil.GetDictPlayer(player);

        // refreshTimes counts the remaining Jinbi purchases; at zero only the shortage message is
        // shown.
        if (player.buyJinbiTimesRefreshTimeUp.refreshTimes <= 0)
        {
            ui.ShowWindowForce("PopupMessage", 1, LanguageUtil.GetText(EnumLanguageTextId.jinbiBuzu));
            return;
        }
        List<object> dictList = db.GetList<DictBuyJinbi>();
        // The purchases already made pick the price row, e.g. buyJinbiTimes 5 and refreshTimes 3
        // select row 2, and Args becomes [3, 5] for the third of five purchases.
        int index = dictPlayer.buyJinbiTimes - player.buyJinbiTimesRefreshTimeUp.refreshTimes;
        DictBuyJinbi dictBuyJinbi = (DictBuyJinbi)dictList[index];

        ConfirmBoxObject obj = new ConfirmBoxObject();
        obj.Args = new List<object> { dictPlayer.buyJinbiTimes - player.buyJinbiTimesRefreshTimeUp.refreshTimes + 1, dictPlayer.buyJinbiTimes };

        DictChapter chapter = db.Get<DictChapter>(player.openedMaxChapterId);
        // The amount shown comes from the buyJinbiCount of the player's highest opened chapter.
        obj.Content = string.Format(dictBuyJinbi.descr, MathUtil.Simplify1000ToStr(chapter.buyJinbiCount));
        obj.onOk = () =>
        {
            // Zuanshi is checked when OK is pressed; if it is short, a second confirm appears
            // whose OK opens the Shangcheng window instead of sending a purchase.
            if (PlayerUtil.IsPropReady(player.propDict, EnumProp.Zuanshi, dictBuyJinbi.costZuanshi) == false)
            {
                ConfirmBoxObject obj_buy = new ConfirmBoxObject();
                obj_buy.onOk = () =>
                {
                    ui.ShowWindow("Shangcheng", false);
                };
                ui.ShowWindow("MaiZuanshiConfirm", obj_buy);
                return;
            }

            RequestBuyJinbi request = new RequestBuyJinbi();
            request.Request();
        };

        ui.ShowWindow("MaiJinbiConfirm", obj);
    }

    // 更新道具 ----------------------------------------------
    public void UpdateProps(List<int> propUpdateIds)
    {
        if (ui.IsInShow("YongbingJuexing") == false)
        {
            return;
        }

        // Only gold or Zuanshi updates trigger Init; other prop ids are ignored.
        if (propUpdateIds.Contains((int)EnumProp.Gold) || propUpdateIds.Contains((int)EnumProp.Zuanshi))
        {
            Init();
        }
    }
}
