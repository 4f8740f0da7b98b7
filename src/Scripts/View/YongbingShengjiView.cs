/*
 * Shows the player's heroes as rows of a virtual FairyGUI list and drives the level-up, juexing,
 * qianghua and tupo actions for each row. CreateHeroIdList fixes the row order in heroIdList, and
 * ItemRenderer fills each row on demand from MsgPlayer and the Dict tables. Click handlers read
 * the hero back from the row's data, then send a request or open a follow-up window. After a
 * single level-up, shengji10Index marks that row so the next render offers a multi-level button,
 * which a one-shot three-second timer hides again. Refresh, RefreshZhenrongStateChange and
 * UpdateProps return early unless this window is showing.
 */
using DarkTonic.MasterAudio;
using HellWarriors.Enum;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using System;
using System.Collections.Generic;
using UnityEngine;

public class YongbingShengjiView : BaseUiView
{
    /// <summary>
    /// Window content returned by RegisiterWindow in OnCreate; every other member reaches the UI
    /// through it, so OnCreate must run first.
    /// </summary>
    Home.UI_YongbingShengji m_main;
    /// <summary>
    /// Raised when m_btn_yongbing is clicked; listeners are attached from outside the view, as the
    /// mediators below do for their own views.
    /// </summary>
    public Signal closeAboveHomeSignal = new Signal();
    /// <summary>
    /// Hero ids in row order: row i of m_list shows heroIdList[i], so the list must be rebuilt
    /// before numItems is set or rows would show the wrong hero.
    /// </summary>
    List<long> heroIdList;
    /// <summary>
    /// Row index of the hero last levelled with the single button, or -1 for none; ItemRenderer
    /// offers the multi-level button only on this row.
    /// </summary>
    int shengji10Index = -1;
    /// <summary>
    /// One cached delegate for ShengjiTimer, passed both to Timers.Add and to Timers.Remove.
    /// </summary>
    FairyGUI.TimerCallback shengjiTimer;
    /// <summary>
    /// Row currently showing the multi-level button; ShengjiTimer collapses it and sets this back
    /// to null.
    /// </summary>
    Home.UI_YongbingShengjiItem curShengjiMoreItem;

    /// <summary>
    /// Effect instances spawned over rows by HeroUpgradeLevel; ClearEffect destroys them whenever
    /// rows may move or the window hides.
    /// </summary>
    List<Transform> spawnedEffects = new List<Transform>();

    public override void OnCreate()
    {
        this.m_main = (Home.UI_YongbingShengji)ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMask");
        // Switching tabs changes m_ctrl_state, and Refresh re-renders every row so each copies the
        // new tab index.
        m_main.m_ctrl_state.onChanged.Add(Refresh);
        m_main.m_btn_yongbing.onClick.Add(() =>
        {
            closeAboveHomeSignal.Dispatch();
        });

        shengjiTimer = ShengjiTimer;
    }

    public override void OnShow()
    {
        base.OnShow();

        // args[0] must be a boxed int; 0 selects the shengji tab and 1 the qianghua tab, and any
        // other value keeps the current selection.
        int index = (int)args[0];

        if (index == 0)
        {
            m_main.m_btn_shengji.selected = true;
        }
        if (index == 1)
        {
            m_main.m_btn_qianghua.selected = true;
        }

        ClearEffect();
        m_main.m_list.SetVirtual();
        m_main.m_list.itemRenderer = ItemRenderer;
        // Empties the list while showing; OnShown fills it through RefreshList.
        m_main.m_list.numItems = 0;
        // Forgets any multi-level row left from an earlier opening.
        shengji10Index = -1;

        heroIdList = CreateHeroIdList();


        RefreshZhenrongStateChange();
    }

    public override void OnShown()
    {
        base.OnShown();

        RefreshList();
    }

    public override void OnHide()
    {
        ClearEffect();
    }

    private void ClearEffect()
    {
        for (int i = 0; i < spawnedEffects.Count; i++)
        {
            // Unity's overloaded null test also catches instances already destroyed elsewhere, so
            // only live objects are passed to DestroyImmediate.
            if (spawnedEffects[i] != null)
            {
                GameObject.DestroyImmediate(spawnedEffects[i].gameObject);
            }
        }
        spawnedEffects.Clear();
    }

    /// <summary>
    /// Rebuilds the id order, then resets numItems so the virtual list re-renders each visible row
    /// through ItemRenderer; the scroll position is not kept here, and Refresh restores it itself.
    /// </summary>
    public void RefreshList()
    {
        heroIdList = CreateHeroIdList();

        m_main.m_list.SetVirtual();
        m_main.m_list.itemRenderer = ItemRenderer;
        m_main.m_list.numItems = heroIdList.Count;

        RefreshZhenrongStateChange();
    }

    /// <summary>
    /// Returns the ids of the current group's heroes in group order, then every other owned hero in
    /// HeroUtil.OrderByDescending order. Example: group [7, 3] with owned heroes 3, 5, 7 and 9
    /// gives 7, 3, then 5 and 9 in that sort's order.
    /// </summary>
    List<long> CreateHeroIdList()
    {
        MsgPlayer player = dm.GetData<MsgPlayer>();

        // curGroupIndex must be a valid index into heroGroups.
        MsgHeroGroup g = player.heroGroups[player.curGroupIndex];

        List<long> result = new List<long>();
        //添加卡组内武将

        List<MsgHero> notAddHeroList = new List<MsgHero>(player.heroDict.Values);

        for (int i = 0; i < g.heroIdList.Count; i++)
        {
            // Indexing heroDict throws KeyNotFoundException for a group id that is not owned;
            // removing the same object from notAddHeroList keeps group heroes out of the second
            // pass.
            MsgHero h = player.heroDict[g.heroIdList[i]];
            result.Add(g.heroIdList[i]);
            notAddHeroList.Remove(h);
        }

        //添加非卡组
        notAddHeroList = HeroUtil.OrderByDescending(notAddHeroList);
        for (int i = 0; i < notAddHeroList.Count; i++)
        {
            result.Add(notAddHeroList[i].id);
        }

        return result;
    }

    /// <summary>
    /// Called by the virtual list for each row it displays, often on a recycled item, so every
    /// field and handler is set again rather than assumed clean.
    /// </summary>
    void ItemRenderer(int index, FairyGUI.GObject obj)
    {
        Home.UI_YongbingShengjiItem item = (Home.UI_YongbingShengjiItem)obj;

        MsgPlayer player = dm.GetData<MsgPlayer>();

        MsgHero hero = player.heroDict[heroIdList[index]];
        item.data = hero;
        DictHero dictHero = db.Get<DictHero>(hero.dictId);


        // The row copies the window's tab: 0 renders the level and juexing controls, any other
        // value renders the qianghua and tupo controls.
        item.m_ctrl_state.selectedIndex = m_main.m_ctrl_state.selectedIndex;
        UiUtil.SetHeroIcon(item.m_icon, hero, EnumYongbingShowType.level);
        item.m_icon.m_ctrl_change.selectedIndex = PlayerUtil.IsHeroRedDot(player, hero) ? 1 : 0;
        FGUITouchHoldManager.inst.TouchHold(item.m_icon, m_main.m_popupArea, false, "Intro", dictHero.name, dictHero.descr);

        item.title = dictHero.name;
        item.m_text_fight.text = MathUtil.Simplify1000ToStr(hero.fight);
        // Integer percent of juexing done, e.g. 2 of 3 gives 200 / 3 = 66; maxJuexingTimes from
        // DictHero must be non-zero.
        item.m_bar_star.value = hero.juexingTimes * 100 / dictHero.maxJuexingTimes;

        if (item.m_ctrl_state.selectedIndex == 0)
        {
            // CheckHeroShengjiState picks the page: 0 shows the level-up button, 1 the juexing
            // button, and other values set up no button here.
            item.m_ctrl_shengji.selectedIndex = HeroUtil.CheckHeroShengjiState(hero, dictHero);

            if (item.m_ctrl_shengji.selectedIndex == 0)
            {
                DictHeroLevel heroLevelDictNow = HeroUtil.GetDictHeroLevel(hero.juexingTimes, hero.level, dictHero.upgradeGroupId);
                DictHeroLevel heroLevelDictNext = HeroUtil.GetDictHeroLevel(hero.juexingTimes, hero.level + 1, dictHero.upgradeGroupId);
                bool goldReady, levelReady;
                // levelReady drives the button's condition page and goldReady its gold page, both
                // judged against the current level's row.
                HeroUtil.CheckHeroUpgradeLevelCondition(player.propDict, hero, out goldReady, out levelReady, heroLevelDictNow);
                item.m_btn_shengji.m_ctrl_condition.selectedIndex = levelReady ? 1 : 0;
                item.m_btn_shengji.m_ctrl_gold.selectedIndex = goldReady ? 1 : 0;
                item.m_btn_shengji.m_text_gold.text = MathUtil.Simplify1000ToStr(heroLevelDictNow.costGold);
                // Gain preview: fight recomputed with the next level's fight added to levelFight,
                // minus current fight; e.g. CalcFight giving 1200 against a current 1000 shows
                // +200.
                long addFight = HeroUtil.CalcFight(hero.levelFight + heroLevelDictNext.fight, hero.juexingFight, hero.qianghuaFight, hero.grow) - hero.fight;
                item.m_btn_shengji.m_text_fight.text = string.Format("+{0}", MathUtil.Simplify1000ToStr(addFight));
                item.data = hero;
                // Recycled rows keep their old handlers, so clearing first keeps a click from
                // firing more than one handler.
                item.m_btn_shengji.onClick.Clear();
                item.m_btn_shengji.onClick.Add(OnClickItemShengji);

                int cost;
                int addLevel;
                // cost and addLevel come back from GetHeroMaxUpgradeLevelCount and feed the
                // multi-level button's gold text and fight preview.
                int maxLevelUpCount = HeroUtil.GetHeroMaxUpgradeLevelCount(player.propDict, hero, out cost, out addLevel);
                // Shown only on the row last levelled singly, and only when more than one level
                // can be bought at once.
                item.m_ctrl_shengji_more.selectedIndex = shengji10Index == index && maxLevelUpCount > 1 ? 1 : 0;
                if (item.m_ctrl_shengji_more.selectedIndex == 1)
                {
                    curShengjiMoreItem = item;

                    // One-shot timer: after three seconds ShengjiTimer collapses the button unless
                    // OnClickItemShengjiMore removes the timer first.
                    FairyGUI.Timers.inst.Add(3.0f, 1, shengjiTimer);

                    item.m_btn_shengji_more.m_text_gold.text = MathUtil.Simplify1000ToStr(cost);
                    long addFight10 = HeroUtil.CalcFight(hero.levelFight + addLevel, hero.juexingFight, hero.qianghuaFight, hero.grow) - hero.fight;
                    item.m_btn_shengji_more.m_text_fight.text = string.Format("+{0}", MathUtil.Simplify1000ToStr(addFight10));
                    // The icon name is built from the level count, e.g. 5 gives shengji_5.
                    item.m_btn_shengji_more.m_icon_shengji.url = FGUIManager.Instance.GetIconUrl("Home", string.Format("shengji_{0}", maxLevelUpCount));

                    item.data = hero;
                    item.m_btn_shengji_more.onClick.Clear();
                    item.m_btn_shengji_more.onClick.Add(OnClickItemShengjiMore);
                }
            }
            else if (item.m_ctrl_shengji.selectedIndex == 1)
            {
                DictHeroJuexing juexingNow = HeroUtil.GetDictHeroJuexing(hero.juexingTimes, dictHero.upgradeGroupId);
                DictHeroJuexing juexingNext = HeroUtil.GetDictHeroJuexing(hero.juexingTimes + 1, dictHero.upgradeGroupId);
                // The juexing fight preview uses the level row at the next juexing's startLevel.
                DictHeroLevel heroLevelDictNext = HeroUtil.GetDictHeroLevel(juexingNext.juexingTimes, juexingNext.startLevel, dictHero.upgradeGroupId);
                bool goldReady, levelReady;
                HeroUtil.CheckHeroUpgradeJuexingCondition(player.propDict, hero, out goldReady, out levelReady, juexingNow);
                item.m_btn_juexing.m_ctrl_condition.selectedIndex = levelReady ? 1 : 0;
                item.m_btn_juexing.m_ctrl_gold.selectedIndex = goldReady ? 1 : 0;
                item.m_btn_juexing.m_text_gold.text = MathUtil.Simplify1000ToStr(juexingNow.costGold);
                long addFight = HeroUtil.CalcFight(hero.levelFight + heroLevelDictNext.fight, hero.juexingFight + juexingNext.fight, hero.qianghuaFight, hero.grow) - hero.fight;
                item.m_btn_juexing.m_text_fight.text = string.Format("+{0}", MathUtil.Simplify1000ToStr(addFight));
                item.data = hero;
                item.m_btn_juexing.onClick.Clear();
                item.m_btn_juexing.onClick.Add(OnClickItemJuexing);
            }
        }
        else
        {
            // CheckHeroQianghuaState picks the page: 0 shows the qianghua button, 1 the tupo
            // button.
            item.m_ctrl_qianghua.selectedIndex = HeroUtil.CheckHeroQianghuaState(hero, dictHero);
            if (item.m_ctrl_qianghua.selectedIndex == 0)
            {
                DictHeroQianghua qianghuaNow = HeroUtil.GetDictHeroQianghua(hero.qianghuaTimes, dictHero.upgradeGroupId);
                DictHeroQianghua qianghuaNext = HeroUtil.GetDictHeroQianghua(hero.qianghuaTimes + 1, dictHero.upgradeGroupId);
                bool condition;
                HeroUtil.CheckHeroUpgradeQianghuaCondition(player.propDict, hero, out condition, qianghuaNow);
                item.m_btn_qianghua.m_ctrl_condition.selectedIndex = condition ? 1 : 0;
                long addFight = HeroUtil.CalcFight(hero.levelFight, hero.juexingFight, hero.qianghuaFight + qianghuaNext.fight, hero.grow) - hero.fight;
                item.m_btn_qianghua.m_text_fight.text = string.Format("+{0}", MathUtil.Simplify1000ToStr(addFight));
                // Progress text such as 3/10, from qianghuaTimes over maxQianghuaTimes.
                item.m_btn_qianghua.m_text_times.text = string.Format("{0}/{1}", hero.qianghuaTimes, dictHero.maxQianghuaTimes);
                item.data = hero;
                item.m_btn_qianghua.onClick.Clear();
                item.m_btn_qianghua.onClick.Add(OnClickItemQianghua);
            }
            else if (item.m_ctrl_qianghua.selectedIndex == 1)
            {
                DictHeroTupo tupoNow = HeroUtil.GetDictHeroTupo(hero.tupoTimes, hero.qianghuaTimes, dictHero.upgradeGroupId);
                bool condition;
                HeroUtil.CheckHeroUpgradeTupoCondition(player.propDict, hero, out condition, tupoNow);
                item.m_btn_tupo.m_ctrl_condition.selectedIndex = condition ? 1 : 0;

                item.m_btn_tupo.m_text_times.text = string.Format("{0}/{1}", hero.qianghuaTimes, dictHero.maxQianghuaTimes);
                item.data = hero;
                item.m_btn_tupo.onClick.Clear();
                item.m_btn_tupo.onClick.Add(OnClickItemTupo);

            }
        }
    }

    void ShengjiTimer(object param)
    {
        // Null when the button was never shown or has already been collapsed.
        if (curShengjiMoreItem != null)
        {
            curShengjiMoreItem.m_ctrl_shengji_more.selectedIndex = 0;
            curShengjiMoreItem = null;
        }
    }

    void OnClickItemShengji(FairyGUI.EventContext context)
    {
        FairyGUI.GButton btn = (FairyGUI.GButton)context.sender;
        // The buttons sit directly inside the row component, so the row is the button's parent and
        // carries the hero in data.
        Home.UI_YongbingShengjiItem item = (Home.UI_YongbingShengjiItem)btn.parent;

        // Condition page 1 means levelReady was true at render time; otherwise the gold purchase
        // flow opens instead of a request.
        if (item.m_btn_shengji.m_ctrl_condition.selectedIndex == 1)
        {
            MsgHero hero = (MsgHero)item.data;
            // Remembers the row so the render after the update offers the multi-level button
            // there.
            shengji10Index = heroIdList.IndexOf(hero.id);
            RequestUpgradeHeroLevel r = new RequestUpgradeHeroLevel();
            // false asks for a single level; OnClickItemShengjiMore sends true.
            r.Request(hero.id, false);
        }
        else
        {
            OnShowBuyJinbi();
        }
    }

    void OnShowBuyJinbi()
    {
        MsgPlayer player = dm.GetData<MsgPlayer>();
        DictPlayer dictPlayer = PlayerUtil.GetDictPlayer(player);

        // With no purchases left, the text popup shows and the method stops before indexing the
        // purchase table.
        if (player.buyJinbiTimesRefreshTimeUp.refreshTimes <= 0)
        {
            ui.ShowWindowForce("PopupMessage", (int)EnumPopupMessageType.text, LanguageUtil.GetText(EnumLanguageTextId.goumaiCishuBuzu));
            return;
        }

        List<object> buyJinbiList = db.GetList<DictBuyJinbi>();
        // The purchases already made index the DictBuyJinbi rows; e.g. buyJinbiTimes 5 with 3
        // remaining picks row 2, and the confirm args read 3 of 5.
        int buyJinbiDictIndex = dictPlayer.buyJinbiTimes - player.buyJinbiTimesRefreshTimeUp.refreshTimes;
        DictBuyJinbi dictBuyJinbi = (DictBuyJinbi)buyJinbiList[buyJinbiDictIndex];

        ConfirmBoxObject confirm = new ConfirmBoxObject();
        confirm.Args = new List<object> { dictPlayer.buyJinbiTimes - player.buyJinbiTimesRefreshTimeUp.refreshTimes + 1, dictPlayer.buyJinbiTimes };
        DictChapter chapterDict = db.Get<DictChapter>(player.openedMaxChapterId);
        // The gold amount shown comes from the buyJinbiCount of the highest opened chapter.
        confirm.Content = string.Format(dictBuyJinbi.descr, MathUtil.Simplify1000ToStr(chapterDict.buyJinbiCount));
        // The callback reads player and dictBuyJinbi as they were captured when the box opened.
        confirm.onOk = () =>
        {
            // When zuanshi is short of costZuanshi, the MaiZuanshiConfirm box opens instead of a
            // request, and its OK opens Shangcheng.
            if (!PlayerUtil.IsPropReady(player.propDict, (long)EnumProp.zuanshi, dictBuyJinbi.costZuanshi))
            {
                ConfirmBoxObject confirmBoxObject = new ConfirmBoxObject();
                confirmBoxObject.onOk = () =>
                {
                    ui.ShowWindow("Shangcheng", false);
                };
                ui.ShowWindow("MaiZuanshiConfirm", confirmBoxObject);

                return;
            }
            RequestBuyJinbi r = new RequestBuyJinbi();
            r.Request();
        };
        ui.ShowWindow("MaiJinbiConfirm", confirm);
    }

    void OnClickItemShengjiMore(FairyGUI.EventContext context)
    {
        // Cancels the auto-collapse before the multi-level request goes out.
        FairyGUI.Timers.inst.Remove(shengjiTimer);

        FairyGUI.GButton btn = (FairyGUI.GButton)context.sender;
        Home.UI_YongbingShengjiItem item = (Home.UI_YongbingShengjiItem)btn.parent;

        MsgHero hero = (MsgHero)item.data;
        RequestUpgradeHeroLevel r = new RequestUpgradeHeroLevel();
        r.Request(hero.id, true);
    }

    void OnClickItemJuexing(FairyGUI.EventContext context)
    {
        FairyGUI.GButton btn = (FairyGUI.GButton)context.sender;
        Home.UI_YongbingShengjiItem item = (Home.UI_YongbingShengjiItem)btn.parent;

        MsgHero hero = (MsgHero)item.data;

        // This handler and the qianghua and tupo handlers only open a follow-up window with the
        // row's hero as argument.
        ui.ShowWindow("YongbingJuexing", hero);
    }

    void OnClickItemQianghua(FairyGUI.EventContext context)
    {
        FairyGUI.GButton btn = (FairyGUI.GButton)context.sender;
        Home.UI_YongbingShengjiItem item = (Home.UI_YongbingShengjiItem)btn.parent;

        MsgHero hero = (MsgHero)item.data;

        ui.ShowWindow("YongbingQianghua", hero);
    }

    void OnClickItemTupo(FairyGUI.EventContext context)
    {
        FairyGUI.GButton btn = (FairyGUI.GButton)context.sender;
        Home.UI_YongbingShengjiItem item = (Home.UI_YongbingShengjiItem)btn.parent;

        MsgHero hero = (MsgHero)item.data;

        ui.ShowWindow("YongbingTupo", hero);
    }

    /// <summary>
    /// Rebuilds all rows while keeping the scroll position.
    /// </summary>
    public void Refresh()
    {
        if (!ui.IsInShow(WinNames.YongbingShengji))
        {
            return;
        }

        // Effects sit at row positions taken when they were spawned, so they are cleared before
        // the rows are rebuilt.
        ClearEffect();

        // Saved before RefreshList, which resets numItems and may move the scroll.
        float x = this.m_main.m_list.scrollPane.posX;
        float y = this.m_main.m_list.scrollPane.posY;

        RefreshList();

        this.m_main.m_list.RefreshVirtualList();
        // false restores the position without animation.
        this.m_main.m_list.scrollPane.SetPosX(x, false);
        this.m_main.m_list.scrollPane.SetPosY(y, false);

    }

    /// <summary>
    /// Stops the multi-level button from being offered on the next render.
    /// </summary>
    public void ClearShengjiMore()
    {
        shengji10Index = -1;
    }

    /// <summary>
    /// Plays the level-up feedback on the row showing this hero. Only rows the virtual list has
    /// created are children, so a hero scrolled out of view gets no feedback.
    /// </summary>
    public void HeroUpgradeLevel(MsgHero hero, int levelCount)
    {
        FairyGUI.GList list = this.m_main.m_list;
        foreach (Home.UI_YongbingShengjiItem item in list.GetChildren())
        {
            MsgHero childHero = (MsgHero)item.data;
            if (childHero.id == hero.id)
            {
                Vector2 flyRoot = GetXY(item.m_shengji_fly_root);
                this.m_main.m_shengji_fly.SetXY(flyRoot.x, flyRoot.y);
                // The icon is picked by levelCount, e.g. 3 gives shengji_fly_3.
                this.m_main.m_shengji_fly.icon = FGUIManager.Instance.GetIconUrl("Home", string.Format("shengji_fly_{0}", levelCount));
                this.m_main.m_shengji_fly.m_anim_shengji.Play();

                // Tracked in spawnedEffects so ClearEffect can destroy it later.
                Transform effect = UiUtil.LoadGameobjectFromPool("ui", "eff_ui_shanguang1", m_main.m_effect_root, item.m_effect_root.displayObject.position);
                this.spawnedEffects.Add(effect);

                MasterAudio.PlaySound("sound_ui_12");

                break;
            }
        }
    }

    public void RefreshZhenrongStateChange()
    {
        if (!ui.IsInShow(WinNames.YongbingShengji))
        {
            return;
        }
        MsgPlayer player = dm.GetData<MsgPlayer>();
        // Tab badges: the shengji tab lights when any group hero has a shengji or juexing red dot,
        // and the qianghua tab when any has a qianghua or jinhua red dot.
        this.m_main.m_btn_shengji.m_ctrl_change.selectedIndex = PlayerUtil.IsGroupHeroShengjiRedDot(player) || PlayerUtil.IsGroupHeroJuexingRedDot(player) ? 1 : 0;
        this.m_main.m_btn_qianghua.m_ctrl_change.selectedIndex = PlayerUtil.IsGroupHeroQianghuaRedDot(player) || PlayerUtil.IsGroupHeroJinhuaRedDot(player) ? 1 : 0;
    }

    public void UpdateProps(List<int> propUpdateIds)
    {
        if (!ui.IsInShow(WinNames.YongbingShengji))
        {
            return;
        }
        // Only gold and putongshengjishi changes refresh the badges; other prop updates are
        // ignored.
        if (propUpdateIds.Contains((int)EnumProp.gold) || propUpdateIds.Contains((int)EnumProp.putongshengjishi))
        {
            RefreshZhenrongStateChange();
        }
    }

    /// <summary>
    /// Any player update re-renders all rows.
    /// </summary>
    public void OnPlayerUpdate(MsgPlayerUpdate msgPlayerUpdate)
    {
        Refresh();
    }
}
