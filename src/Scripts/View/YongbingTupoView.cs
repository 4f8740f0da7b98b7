/*
 * Shows one hero's tupo panel and sends the tupo request. OnShow takes the hero from args[0], and
 * Init draws the hero's tianfu rows, then the cost rows and condition pages unless tupo is
 * unavailable. A click sends RequestUpgradeHeroTupo and sets isWaiting. The mediator routes
 * UpgradeHeroTupoSignal to UpgradeHeroTupo, which plays the progress animation and then redraws
 * with the returned hero, clearing isWaiting, and spawns an effect kept until the next show or
 * hide. UpdatePropsSignal redraws on gold or putongshengjishi changes.
 */
using DarkTonic.MasterAudio;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using System;
using System.Collections.Generic;
using UnityEngine;

public class YongbingTupoMediator : BaseMediator<YongbingTupoView>
{
    [Inject]
    public UpgradeHeroTupoSignal UpgradeHeroTupoSignal { get; set; }

    [Inject]
    public CloseAboveHomeSignal CloseAboveHomeSignal { get; set; }

    [Inject]
    public UpdatePropsSignal UpdatePropsSignal { get; set; }

	public override void OnRegister()
	{
        // Each listener added here is removed in OnRemove with the same delegate.
        this.UpgradeHeroTupoSignal.AddListener(view.UpgradeHeroTupo);
        view.closeAboveHomeSignal.AddListener(CloseAboveHomeSignal.Dispatch);
        this.UpdatePropsSignal.AddListener(view.UpdateProps);
	}

	public override void OnRemove()
	{
        this.UpgradeHeroTupoSignal.RemoveListener(view.UpgradeHeroTupo);
        view.closeAboveHomeSignal.RemoveListener(CloseAboveHomeSignal.Dispatch);
        this.UpdatePropsSignal.RemoveListener(view.UpdateProps);
	}
}

public class YongbingTupoView : BaseUiView
{
    Home.UI_YongbingTupo m_main;
    MsgHero hero;
    /// <summary>
    /// Set while a tupo request is outstanding so repeated clicks send nothing; cleared by Refresh
    /// and by OnShow.
    /// </summary>
    bool isWaiting;
    /// <summary>
    /// The spawned effect; RemoveEffect destroys it on show and on hide.
    /// </summary>
    Transform effect;

    public Signal closeAboveHomeSignal = new Signal();

    public override void OnCreate()
    {
        this.m_main = (Home.UI_YongbingTupo)ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMask");
        m_main.m_btn_tupo.onClick.Add(OnClickTupo);
        m_main.m_btn_yongbing.onClick.Add(() =>
        {
            closeAboveHomeSignal.Dispatch();
        });
    }

    public override void OnShow()
    {
        base.OnShow();

        hero = (MsgHero)args[0];
        isWaiting = false;

        m_main.m_tianfuList.RemoveChildrenToPool();
        m_main.m_propList.RemoveChildrenToPool();

        RemoveEffect();

        Init();
    }

    public override void OnShown()
    {
        base.OnShown();
    }

    public override void OnHide()
    {
        RemoveEffect();
    }

    void RemoveEffect()
    {
        if (effect != null)
        {
            GameObject.DestroyImmediate(effect.gameObject);
            effect = null;
        }
    }

    void Init()
    {
        DictHero dictHero = db.Get<DictHero>(hero.dictId);
        MsgPlayer player = dm.GetData<MsgPlayer>();
        int qianghua = HeroUtil.CheckHeroQianghuaState(hero, dictHero);
        // Tupo is unavailable when tupoTimes has reached maxTupoTimes or the qianghua state is
        // anything but 1, the state for which the upgrade list shows its tupo button.
        bool maxTupo = hero.tupoTimes == dictHero.maxTupoTimes || (qianghua != 1);
        // Page 2 marks tupo as unavailable; page 0 holds only until the condition check below sets
        // 0 or 1.
        m_main.m_ctrl_condition.selectedIndex = maxTupo ? 2 : 0;

        m_main.m_text_name.text = dictHero.name;
        UiUtil.SetHeroIcon(m_main.m_icon, hero, HellWarriors.Enum.EnumYongbingShowType.tianfu);
        m_main.m_text_tupoTimes.text = string.Empty + hero.tupoTimes;

        m_main.m_tianfuList.RemoveChildrenToPool();
        if (hero.tianfuLevelArray != null && hero.tianfuLevelArray.Length > 0)
        {
            for (int i = 0; i < hero.tianfuLevelArray.Length; i++)
            {
                int level = hero.tianfuLevelArray[i];
                int dictId = dictHero.tianfuArray[i];
                DictSkill dictSkill = HeroUtil.GetDictSkill(dictId, level);

                Home.UI_YongbingTupoItem item = (Home.UI_YongbingTupoItem)m_main.m_tianfuList.AddItemFromPool();
                item.m_ctrl_condition.selectedIndex = hero.tupoTimes > i ? 1 : 0;//已获得
                item.m_text_id.text = string.Empty + (i + 1);
                item.m_text_name.text = dictSkill.name;
                item.m_text_descr.text = dictSkill.descr;
            }
            if (hero.tupoTimes > 0)
            {
                m_main.m_tianfuList.ScrollToView(hero.tupoTimes - 1);
            }
        }

        if (!maxTupo)
        {
            //突破条件
            bool condition;
            // Cost row for the current tupoTimes and qianghuaTimes.
            DictHeroTupo heroTupoDictNow = HeroUtil.GetDictHeroTupo(hero.tupoTimes, hero.qianghuaTimes, dictHero.upgradeGroupId);
            HeroUtil.CheckHeroUpgradeTupoCondition(player.propDict, hero, out condition, heroTupoDictNow);
            m_main.m_ctrl_condition.selectedIndex = condition ? 1 : 0;

            m_main.m_propList.RemoveChildrenToPool();
            if (heroTupoDictNow.costPropList != null && heroTupoDictNow.costPropList.Count > 0)
            {
                for (int i = 0; i < heroTupoDictNow.costPropList.Count; i++)
                {
                    // Each entry is [prop id, count needed]; e.g. owning 3 of 5 prints 3/5 and
                    // selects page 0.
                    int[] costProp = heroTupoDictNow.costPropList[i];
                    Home.UI_Label_Prop propItem = (Home.UI_Label_Prop)m_main.m_propList.AddItemFromPool();
                    propItem.m_ctrl_state.selectedIndex = 2;
                    DictProp dictProp = db.Get<DictProp>(costProp[0]);
                    propItem.icon = FGUIManager.Instance.GetIconUrl("Home", dictProp.icon);
                    long ownNum = PlayerUtil.GetPropCount(player.propDict, dictProp.id);
                    int costNum = costProp[1];
                    propItem.m_ctrl_condition.selectedIndex = (ownNum < costNum) ? 0 : 1;
                    propItem.m_text_cost.text = string.Format("{0}/{1}", ownNum, costNum);
                    FGUITouchHoldManager.inst.TouchHold(propItem, m_main.m_popupArea, false, "Intro", dictProp.name, dictProp.descr);
                }
            }
            m_main.m_btn_tupo.m_ctrl_condition.selectedIndex = condition ? 1 : 0;
        }
    }

    void OnClickTupo()
    {
        if (isWaiting)
        {
            return;
        }
        // Page 1 was set in Init when the condition held, and the request goes out only then.
        if (m_main.m_ctrl_condition.selectedIndex == 1)
        {
            isWaiting = true;
            RequestUpgradeHeroTupo r = new RequestUpgradeHeroTupo();
            r.Request(hero.id);
        }
        else
        {
            ui.ShowWindowForce("PopupMessage", (int)HellWarriors.Enum.EnumPopupMessageType.text, LanguageUtil.GetText(HellWarriors.Enum.EnumLanguageTextId.cailiaoBuzu));
        }
    }

    public void UpgradeHeroTupo(MsgHero hero)
    {
        if (!ui.IsInShow(WinNames.YongbingTupo))
        {
            return;
        }

        MasterAudio.PlaySound("sound_ui_2");

        // The redraw waits for the animation to finish, so the old state stays visible while it
        // plays.
        m_main.m_anim_process.m_anim_process.Play(() =>
        {
            DictHero dictHero = db.Get<DictHero>(hero.dictId);

            Refresh(hero);

            MasterAudio.PlaySound("sound_ui_10");

            ui.ShowWindowForce("PopupMessage", (int)HellWarriors.Enum.EnumPopupMessageType.color, LanguageUtil.GetText(HellWarriors.Enum.EnumLanguageTextId.tupochenggong), "#F130E4", "#5B2A80");

            // Kept in effect so RemoveEffect can destroy it on the next show or hide.
            effect = UiUtil.LoadGameobjectFromPool("ui", "eff_ui_shanguang3", m_main.m_effect_root);
        });
    }

    void Refresh(MsgHero hero)
    {
        // The hero from the signal replaces the one passed on show, so Init reads the upgraded
        // values.
        this.hero = hero;
        isWaiting = false;
        Init();
    }

    public void UpdateProps(List<int> propUpdateIds)
    {
        if (!ui.IsInShow(WinNames.YongbingTupo))
        {
            return;
        }
        // Only gold or putongshengjishi changes redraw; other prop updates are ignored.
        if (propUpdateIds.Contains((int)HellWarriors.Enum.EnumProp.gold) 
            || propUpdateIds.Contains((int)HellWarriors.Enum.EnumProp.putongshengjishi))
        {
            Init();
        }
    }
}
