/*
 * Lets the player pick two heroes from the player's heroDict, previews each hero taking on the
 * other's level and times counts, and sends the exchange request, paid for with prop 2. OnShow
 * clears both slots and calls Init, which draws both slots through SetHero and, once both are
 * filled, works out the cost and whether the player can pay it. Each slot's buttons open a
 * selection list that leaves out the heroes already chosen; the callback stores the pick and calls
 * Init again. OnZhuanhuan then shows either a confirm box that sends RequestZhuanhuan or a
 * purchase prompt, and ZhuanhuanComplete resets the slots after a successful exchange.
 */
using System;
using UnityEngine;
using Home;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using HellWarriorsBase.Base;

public class ZhuanhuanView : BaseUiView
{
    public Signal closeAboveHomeSignal = new Signal();

    UI_Zhuanhuan m_main;

    /// <summary>
    /// The two chosen heroes; null means the slot is empty, and Init reads both on every redraw.
    /// </summary>
    MsgHero firstHero;
    MsgHero secondHero;
    /// <summary>
    /// Set only while both slots are filled, and read later by the confirm box in OnZhuanhuan.
    /// </summary>
    int zhuanhuanCost;

    public override void OnCreate()
    {
        m_main = (UI_Zhuanhuan)ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMask");

        m_main.m_btn_zhuanhuan.onClick.Add(OnZhuanhuan);
        // This button only dispatches closeAboveHomeSignal; whoever listens to it handles what
        // follows.
        m_main.m_btn_yongbing.onClick.Add(closeAboveHomeSignal.Dispatch);
        m_main.m_btn_zhuanhuanshuoming.onClick.Add(OnShowZhuanhuanShuoming);
    }

    void OnShowZhuanhuanShuoming()
    {
        ui.ShowWindow("ZhuanhuanShuoming");
    }
    
    public override void OnShow()
    {
        base.OnShow();

        // Both slots are cleared on every show, so no choice from an earlier visit carries over.
        firstHero = null;
        secondHero = null;
        
        Init();
    }

    public override void OnShown()
    {
        base.OnShown();
    }

    void Refresh()
    {
        firstHero = null;
        secondHero = null;
        
        Init();
    }

    /// <summary>
    /// Clears both slots before showing the success popup, so the screen goes back to the empty
    /// state after the exchange.
    /// </summary>
    public void ZhuanhuanComplete()
    {
        Refresh();

        ui.ShowWindowForce("PopupMessage", 2, LanguageUtil.GetText(HellWarriors.Enum.EnumLanguageTextId.zhuanhuanchenggong), "#FFE033", "#E74700");
    }

    /// <summary>
    /// Both slots are redrawn together because each slot's preview depends on the hero in the other
    /// slot.
    /// </summary>
    void Init()
    {
        MsgPlayer player = dm.GetData<MsgPlayer>();
        
        SetHero(m_main.m_first, firstHero, secondHero, OnGenghuanFirstHero);
        SetHero(m_main.m_second, secondHero, firstHero, OnGenghuanSecondHero);
        
        // Index 0 while either slot is empty; the cost block below runs only when both are filled.
        m_main.m_ctrl_condition.selectedIndex = (firstHero == null || secondHero == null) ? 0 : 1;
        if (m_main.m_ctrl_condition.selectedIndex == 1)
        {
            long curCost = PlayerUtil.GetPropCount(player.propDict, 2L);
            
            zhuanhuanCost = ZhuanhuanCost(firstHero, secondHero);
            // For example, holding 400 of prop 2 against a cost of 500 sets the button state to 0,
            // and clicking it then opens the purchase prompt instead of the confirm box.
            bool isReadyPay = curCost >= zhuanhuanCost;
            m_main.m_btn_zhuanhuan.m_ctrl_condition.selectedIndex = isReadyPay ? 1 : 0;
            m_main.m_btn_zhuanhuan.title = MathUtil.Simplify1000ToStr(zhuanhuanCost);
        }
    }

    void OnZhuanhuan()
    {
        // Branches on the state Init stored on the button and does not count the props again here.
        if (m_main.m_btn_zhuanhuan.m_ctrl_condition.selectedIndex == 1)
        {
            ConfirmBoxObject confirmBoxObject = new ConfirmBoxObject();
            confirmBoxObject.Args = new System.Collections.Generic.List<object>();
            // The cost goes in Args so the confirm window can show it.
            confirmBoxObject.Args.Add(zhuanhuanCost);
            confirmBoxObject.onOk = () =>
            {
                RequestZhuanhuan request = new RequestZhuanhuan();
                // The ids are read from the fields when OK is pressed, not when the box is opened.
                request.Request(firstHero.id, secondHero.id);
            };
            ui.ShowWindow("ZhuanhuanConfirm", confirmBoxObject);
        }
        else
        {
            ConfirmBoxObject confirmBoxObject = new ConfirmBoxObject();
            confirmBoxObject.onOk = () =>
            {
                ui.ShowWindow("Shangcheng", false);
            };
            ui.ShowWindow("MaiZuanshiConfirm", confirmBoxObject);
        }
    }

    /// <summary>
    /// The higher of the two table costs applies; for example, 300 and 500 give 500.
    /// </summary>
    int ZhuanhuanCost(MsgHero curHero, MsgHero anotherHero)
    {
        DictHero curHeroDict = db.Get<DictHero>(curHero.dictId);
        DictHero anotherHeroDict = db.Get<DictHero>(anotherHero.dictId);
        return Mathf.Max(curHeroDict.zhuanhuanCost, anotherHeroDict.zhuanhuanCost);
    }

    void SetHero(UI_ZhuanhuanItem item, MsgHero curHero, MsgHero anotherHero, FairyGUI.EventCallback0 onGenghuan)
    {
        // Index 0 for an empty slot and 1 for a filled one, copied below to all seven rows so they
        // switch together.
        item.m_ctrl_hero_exist.selectedIndex = curHero == null ? 0 : 1;
        item.m_level.m_ctrl_hero_exist.selectedIndex = item.m_ctrl_hero_exist.selectedIndex;
        item.m_fight.m_ctrl_hero_exist.selectedIndex = item.m_ctrl_hero_exist.selectedIndex;
        item.m_life.m_ctrl_hero_exist.selectedIndex = item.m_ctrl_hero_exist.selectedIndex;
        item.m_attack.m_ctrl_hero_exist.selectedIndex = item.m_ctrl_hero_exist.selectedIndex;
        item.m_juexing.m_ctrl_hero_exist.selectedIndex = item.m_ctrl_hero_exist.selectedIndex;
        item.m_qianghua.m_ctrl_hero_exist.selectedIndex = item.m_ctrl_hero_exist.selectedIndex;
        item.m_tupo.m_ctrl_hero_exist.selectedIndex = item.m_ctrl_hero_exist.selectedIndex;
        
        // SetHero runs on every Init, so old handlers are cleared first; without this, one click
        // would open the selection window several times.
        item.m_btn_xuanze.onClick.Clear();
        item.m_btn_xuanze.onClick.Add(onGenghuan);
        item.m_btn_genghuan.onClick.Clear();
        item.m_btn_genghuan.onClick.Add(onGenghuan);

        if (item.m_ctrl_hero_exist.selectedIndex == 1)
        {
            DictHero curHeroDict = db.Get<DictHero>(curHero.dictId);
            DictHero anotherHeroDict = null;
            if (anotherHero != null)
            {
                anotherHeroDict = db.Get<DictHero>(anotherHero.dictId);
            }
            
            UiUtil.SetHeroIcon(item.m_icon, curHeroDict);
            item.m_text_name.text = curHeroDict.name;

            item.m_level.m_text_from.text = string.Format("LV.{0}", curHero.level);
            item.m_fight.m_text_from.text = MathUtil.Simplify1000ToStr(curHero.fight);
            int shengming = HeroUtil.GetShengming(curHero.attributeDict, curHero.grow);
            item.m_life.m_text_from.text = MathUtil.Simplify1000ToStr(shengming);
            int gongji = HeroUtil.GetGongji(curHero.attributeDict, curHero.grow);
            item.m_attack.m_text_from.text = MathUtil.Simplify1000ToStr(gongji);
            item.m_juexing.m_text_from.text = string.Format("{0}/{1}", curHero.juexingTimes, curHeroDict.maxJuexingTimes);
            item.m_qianghua.m_text_from.text = string.Format("{0}/{1}", curHero.qianghuaTimes, curHeroDict.maxQianghuaTimes);
            item.m_tupo.m_text_from.text = string.Format("{0}/{1}", curHero.tupoTimes, curHeroDict.maxTupoTimes);

            // With no partner hero there is nothing to compare, so every row is given state 3.
            if (anotherHeroDict == null)
            {
                item.m_level.m_ctrl_state.selectedIndex = 3;
                item.m_fight.m_ctrl_state.selectedIndex = 3;
                item.m_life.m_ctrl_state.selectedIndex = 3;
                item.m_attack.m_ctrl_state.selectedIndex = 3;
                item.m_juexing.m_ctrl_state.selectedIndex = 3;
                item.m_qianghua.m_ctrl_state.selectedIndex = 3;
                item.m_tupo.m_ctrl_state.selectedIndex = 3;
            }
            else
            {
                item.m_text_name.text = curHeroDict.name;

                item.m_level.m_ctrl_state.selectedIndex = ZhuanhuanShuxingState(curHero.level, anotherHero.level);
                item.m_level.m_text_to.text = string.Format("LV.{0}", anotherHero.level);
                
                item.m_juexing.m_ctrl_state.selectedIndex = ZhuanhuanShuxingState(curHero.juexingTimes, anotherHero.juexingTimes);
                item.m_juexing.m_text_to.text = string.Format("{0}/{1}", anotherHero.juexingTimes, curHeroDict.maxJuexingTimes);
                item.m_qianghua.m_ctrl_state.selectedIndex = ZhuanhuanShuxingState(curHero.qianghuaTimes, anotherHero.qianghuaTimes);
                item.m_qianghua.m_text_to.text = string.Format("{0}/{1}", anotherHero.qianghuaTimes, curHeroDict.maxQianghuaTimes);
                item.m_tupo.m_ctrl_state.selectedIndex = ZhuanhuanShuxingState(curHero.tupoTimes, anotherHero.tupoTimes);
                item.m_tupo.m_text_to.text = string.Format("{0}/{1}", anotherHero.tupoTimes, curHeroDict.maxTupoTimes);

                MsgHero simpleAnotherHero = new MsgHero()
                {
                    dictId = curHero.dictId,
                    grow = curHero.grow,
                    level = anotherHero.level,
                    juexingTimes = anotherHero.juexingTimes,
                    qianghuaTimes = anotherHero.qianghuaTimes,
                    tupoTimes = anotherHero.tupoTimes,
                    tianfuLevelArray = curHero.tianfuLevelArray,
                    attributeDict = curHero.attributeDict,
                    fight = curHero.fight,
                    id = curHero.id,
                    juexingFight = curHero.juexingFight,
                    levelFight = curHero.levelFight,
                    qianghuaFight = curHero.qianghuaFight,
                };
                HeroUtil.CalcHeroAttribute(simpleAnotherHero);
                int anotherShengming = HeroUtil.GetShengming(simpleAnotherHero.attributeDict, simpleAnotherHero.grow);
                item.m_life.m_ctrl_state.selectedIndex = ZhuanhuanShuxingState(shengming, anotherShengming);
                item.m_life.m_text_to.text = MathUtil.Simplify1000ToStr(anotherShengming);
                int anotherGongji = HeroUtil.GetGongji(simpleAnotherHero.attributeDict, simpleAnotherHero.grow);
                item.m_attack.m_ctrl_state.selectedIndex = ZhuanhuanShuxingState(gongji, anotherGongji);
                item.m_attack.m_text_to.text = MathUtil.Simplify1000ToStr(anotherGongji);
                item.m_fight.m_ctrl_state.selectedIndex = ZhuanhuanShuxingState(curHero.fight, simpleAnotherHero.fight);
                item.m_fight.m_text_to.text = MathUtil.Simplify1000ToStr(simpleAnotherHero.fight);
            }
        }
    }

    /// <summary>
    /// Maps a pair of values to a row state: 3 when to is -1, 0 when it rises (10 to 15), 1 when it
    /// falls (15 to 10), and 2 when the two are equal.
    /// </summary>
    int ZhuanhuanShuxingState(long from, long to)
    {
        if (to == -1)
        {
            return 3;
        }
        else if (from < to)
        {
            return 0;
        }
        else if (from > to)
        {
            return 1;
        }
        else
        {
            return 2;
        }
    }

    void OnGenghuanFirstHero()
    {
        // The list is built when the button is clicked, so it reflects the current slots and the
        // player's current heroes.
        var heroList = CreateXuanzeList();
        if (heroList.Count == 0)
        {
            ui.ShowWindowForce("PopupMessage", 1, LanguageUtil.GetText(HellWarriors.Enum.EnumLanguageTextId.wukeyongyongbing));
        }
        else
        {
            ui.ShowWindow("YongbingXuanze", heroList, new System.Action<MsgHero>(AddFirstHero), HellWarriors.Enum.EnumYongbingShowType.fight);
        }
    }

    void OnGenghuanSecondHero()
    {
        var heroList = CreateXuanzeList();
        if (heroList.Count == 0)
        {
            ui.ShowWindowForce("PopupMessage", 1, LanguageUtil.GetText(HellWarriors.Enum.EnumLanguageTextId.wukeyongyongbing));
        }
        else
        {
            ui.ShowWindow("YongbingXuanze", heroList, new System.Action<MsgHero>(AddSecondHero), HellWarriors.Enum.EnumYongbingShowType.fight);
        }
    }

    /// <summary>
    /// Heroes already in either slot are skipped, so one hero can't fill both slots. Reselecting a
    /// slot also leaves out the hero already in it. The rest is sorted by
    /// HeroUtil.OrderByDescending.
    /// </summary>
    System.Collections.Generic.List<MsgHero> CreateXuanzeList()
    {
        System.Collections.Generic.List<MsgHero> heroList = new System.Collections.Generic.List<MsgHero>();
        MsgPlayer player = dm.GetData<MsgPlayer>();
        
        var tmpHeroDict = player.heroDict;
        
        foreach (var item in tmpHeroDict)
        {
            if (firstHero != null && item.Key == firstHero.id)
            {
                continue;
            }
            else if (secondHero != null && item.Key == secondHero.id)
            {
                continue;
            }
            heroList.Add(item.Value);
        }

        return HeroUtil.OrderByDescending(heroList);
    }

    /// <summary>
    /// Storing the hero and redrawing both slots also updates the other slot's comparison rows and
    /// the cost.
    /// </summary>
    void AddFirstHero(MsgHero hero)
    {
        firstHero = hero;
        Init();
    }

    void AddSecondHero(MsgHero hero)
    {
        secondHero = hero;
        Init();
    }

}
