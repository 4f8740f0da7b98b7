/*
 * Runs the Ronghe screen, where the player picks a first and a second hero and sends a
 * RequestRonghe with both ids once an EnumProp.zuanshi cost from the first hero's DictHero is
 * covered. Picks go through the YongbingXuanze window, which calls back AddFirstHero or
 * AddSecondHero. Each pick refreshes its slot and runs CheckCondition. When RongheSignal reaches
 * RongheComplete, the first hero is reloaded from player data, a popup shows the tianfu at
 * firstMinLevelIndex, and UpdateRonghe switches the screen to state 1 with the resulting levels.
 */
using System;
using HellWarriorsBase.Table;
using HellWarriorsBase.Message;
using FairyGUI;
using Home;
using System.Collections.Generic;
using DarkTonic.MasterAudio;

public class RongheView : BaseUiView
{
    private UI_Ronghe m_main;

    public Signal closeAboveHomeSignal = new Signal();

    private MsgHero firstHero;

    private MsgHero secondHero;

    /// <summary>
    /// Index into the first hero's tianfu arrays, chosen by HeroUtil.GetHeroTianfuMin. The result
    /// popup, the after-level text and RongheChakan all read this index.
    /// </summary>
    private int firstMinLevelIndex;

    /// <summary>
    /// The second hero's tianfuLevelArray as it was when picked, kept so UpdateRonghe can show the
    /// entry at secondSelectedIndex.
    /// </summary>
    private int[] secondTianfuLevelArray;

    /// <summary>
    /// Index passed to RongheComplete by RongheSignal, used only to index secondTianfuLevelArray.
    /// </summary>
    private int secondSelectedIndex;

    /// <summary>
    /// Blocks OnClickRonghe while true; it is set false on each show and by UpdateRonghe.
    /// </summary>
    private bool isWaiting;

    public RongheView()
        : base()
    {
    }

    public override void OnCreate()
    {
        m_main = (UI_Ronghe)ui.RegisiterWindow<MaskZoomWindow>(this, true, WinNames.TranslucentMask);
        m_main.m_btn_shuoming.onClick.Add(OnClickRongheShuoming);
        m_main.m_btn_first.onClick.Add(OnClickFirst);
        m_main.m_btn_second.onClick.Add(OnClickSecond);
        m_main.m_btn_ronghe.onClick.Add(OnClickRonghe);
        m_main.m_btn_chakan.onClick.Add(OnClickChakan);
        m_main.m_btn_jixu.onClick.Add(OnClickJixu);
        m_main.m_btn_yongbing.onClick.Add(closeAboveHomeSignal.Dispatch);
    }

    public override void OnShow()
    {
        base.OnShow();
        isWaiting = false;
        Init();
        
    }

    public override void OnShown()
    {
        base.OnShown();
    }

    private void Init()
    {
        // Each show clears both picks and resets the slots, the screen state and the condition to
        // their empty values.
        firstHero = null;
        secondHero = null;
        m_main.m_btn_first.m_ctrl_pos.selectedIndex = 0;
        m_main.m_btn_second.m_ctrl_pos.selectedIndex = 1;
        m_main.m_btn_first.m_ctrl_hero_exist.selectedIndex = firstHero == null ? 0 : 1;
        m_main.m_btn_second.m_ctrl_hero_exist.selectedIndex = secondHero == null ? 0 : 1;
        m_main.m_ctrl_state.selectedIndex = 0;
        CheckCondition();
    }

    //点击融合说明按钮
    private void OnClickRongheShuoming()
    {
        ui.ShowWindow(WinNames.RongheShuoming);
    }

    //点击第一项
    private void OnClickFirst()
    {
        // Picking is open only in state 0. After a result (state 1), slot clicks do nothing until
        // OnClickJixu resets the state.
        if (m_main.m_ctrl_state.selectedIndex == 0)
        {
            // false keeps heroes that belong to a hero group, so the first pick may be any owned
            // hero not already picked.
            List<MsgHero> list = CreateXuanzeList(false);
            if (list.Count == 0)
            {
                ui.ShowWindowForce(WinNames.PopupMessage, 1, LanguageUtil.GetText(HellWarriors.Enum.EnumLanguageTextId.wukeyongyongbing));
                return;
            }
            ui.ShowWindow(WinNames.YongbingXuanze, list, new Action<MsgHero>(AddFirstHero), HellWarriors.Enum.EnumYongbingShowType.tianfu);
        }
    }

    //点击第二项
    private void OnClickSecond()
    {
        if (m_main.m_ctrl_state.selectedIndex == 0)
        {
            // true also leaves out every hero in any of the player's heroGroups.
            List<MsgHero> list = CreateXuanzeList(true);
            if (list.Count == 0)
            {
                ui.ShowWindowForce(WinNames.PopupMessage, 1, LanguageUtil.GetText(HellWarriors.Enum.EnumLanguageTextId.wukeyongyongbing));
                return;
            }
            ui.ShowWindow(WinNames.YongbingXuanze, list, new Action<MsgHero>(AddSecondHero), HellWarriors.Enum.EnumYongbingShowType.tianfu);
        }
    }

    //点击融合
    private void OnClickRonghe()
    {
        if (isWaiting)
        {
            return;
        }
        // CheckCondition sets the button to condition 1 when both heroes are picked and the
        // player's zuanshi prop count is at least rongheCost. Otherwise the MaiZuanshiConfirm box
        // opens, and its OK opens Shangcheng.
        if (m_main.m_btn_ronghe.m_ctrl_condition.selectedIndex == 1)
        {
            MasterAudio.PlaySound("sound_ui_8");
            RequestRonghe rr = new RequestRonghe();
            rr.Request(firstHero.id, secondHero.id);
        }
        else
        {
            ConfirmBoxObject confirmBoxObject = new ConfirmBoxObject();
            confirmBoxObject.onOk = delegate
            {
                ui.ShowWindow(WinNames.Shangcheng, false);
            };
            ui.ShowWindow(WinNames.MaiZuanshiConfirm, confirmBoxObject);
        }
    }

    //点击查看
    private void OnClickChakan()
    {
        // Opens RongheChakan with the first hero and firstMinLevelIndex, so that entry is the one
        // marked in its list.
        ui.ShowWindow(WinNames.RongheChakan, firstHero, firstMinLevelIndex);
    }

    //点击继续
    private void OnClickJixu()
    {
        // Clears only the second pick. Re-adding the first hero reloads its slot, recomputes
        // firstMinLevelIndex from its new levels and reruns CheckCondition, so another round can
        // start with the same first hero.
        secondHero = null;
        AddFirstHero(firstHero);
        m_main.m_btn_first.m_ctrl_hero_exist.selectedIndex = firstHero == null ? 0 : 1;
        m_main.m_btn_second.m_ctrl_hero_exist.selectedIndex = secondHero == null ? 0 : 1;
        m_main.m_ctrl_state.selectedIndex = 0;
    }

    /// <summary>
    /// 生成主角选择列表
    /// </summary>
    private List<MsgHero> CreateXuanzeList(bool isRemoveGroupHero)
    {
        MsgPlayer player = dm.GetData<MsgPlayer>();
        Dictionary<long, MsgHero> heroDict = player.heroDict;
        // Copies the dictionary so the removals below leave player.heroDict unchanged.
        Dictionary<long, MsgHero> xuanzeDict = new Dictionary<long, MsgHero>(heroDict);
        if (isRemoveGroupHero)
        {
            for (int i = 0; i < player.heroGroups.Count; i++)
            {
                for (int j = 0; j < player.heroGroups[i].heroIdList.Count; j++)
                {
                    long heroId = player.heroGroups[i].heroIdList[j];
                    // A hero id found in several groups is removed once; later matches are skipped
                    // by the ContainsKey check.
                    if (xuanzeDict.ContainsKey(heroId))
                    {
                        xuanzeDict.Remove(heroId);
                    }
                }
            }
        }
        // Both current picks are left out, so a hero already in one slot is not offered again.
        if (firstHero != null && xuanzeDict.ContainsKey(firstHero.id))
        {
            xuanzeDict.Remove(firstHero.id);
        }
        if (secondHero != null && xuanzeDict.ContainsKey(secondHero.id))
        {
            xuanzeDict.Remove(secondHero.id);
        }
        List<MsgHero> xuanzeList = new List<MsgHero>(xuanzeDict.Values);
        // An empty result makes the click handlers show a popup instead of opening the pick
        // window.
        return HeroUtil.OrderByDescending(xuanzeList);
    }

    //添加第一个英雄
    private void AddFirstHero(MsgHero hero)
    {
        firstHero = hero;
        DictHero dictHero = db.Get<DictHero>(hero.dictId);
        UI_Btn_RongheItem item = m_main.m_btn_first;
        item.m_ctrl_hero_exist.selectedIndex = hero == null ? 0 : 1;
        item.m_ctrl_state.selectedIndex = 0;
        if (item.m_ctrl_hero_exist.selectedIndex == 1)
        {
            SetIconAndName(item, hero, dictHero);
            int index;
            // GetHeroTianfuMin returns the lowest tianfu level and, through index, its position.
            // That same index then reads the level array and the DictHero tianfu ids, so the shown
            // skill name matches that entry.
            int level = HeroUtil.GetHeroTianfuMin(hero, out index);
            this.firstMinLevelIndex = index;
            int tianfuLevel = hero.tianfuLevelArray[index];
            int tianfuId = dictHero.tianfuArray[index];
            DictSkill dictSkill = HeroUtil.GetDictSkill(tianfuId, tianfuLevel);

            item.m_text_tianfu_level_min_name.text = dictSkill.name;
            item.m_text_tianfu_level_min_level.text = string.Format("LV.{0}",level);
        }
        CheckCondition();
    }

    //添加第二个英雄
    private void AddSecondHero(MsgHero hero)
    {
        secondHero = hero;
        // Kept for UpdateRonghe, which indexes it after RongheComplete has replaced the first
        // hero's data.
        secondTianfuLevelArray = secondHero.tianfuLevelArray;
        DictHero dictHero = db.Get<DictHero>(hero.dictId);
        UI_Btn_RongheItem item = m_main.m_btn_second;
        item.m_ctrl_hero_exist.selectedIndex = hero == null ? 0 : 1;
        item.m_ctrl_state.selectedIndex = 0;
        if (item.m_ctrl_hero_exist.selectedIndex == 1)
        {
            SetIconAndName(item, hero, dictHero);
            // The levels are joined by MathUtil.IntArrayToStr with a comma separator and wrapped
            // in brackets.
            item.m_text_tianfu_level_all.text = string.Format("({0})",MathUtil.IntArrayToStr(hero.tianfuLevelArray,","));
        }
        CheckCondition();
    }

    private void SetIconAndName(UI_Btn_RongheItem item, MsgHero hero, DictHero dictHero)
    {
        item.m_text_name.text = dictHero.name;
        UiUtil.SetHeroIcon(item.m_icon, hero, HellWarriors.Enum.EnumYongbingShowType.tianfu);
    }

    private void CheckCondition()
    {
        // State 1 needs both picks. The cost and affordability are recomputed only then, so while
        // a slot is empty the button keeps its previous condition and title.
        m_main.m_ctrl_condition.selectedIndex = (firstHero == null || secondHero == null) ? 0 : 1;
        if (m_main.m_ctrl_condition.selectedIndex == 1)
        {
            MsgPlayer player = dm.GetData<MsgPlayer>();
            long propCount = PlayerUtil.GetPropCount(player.propDict, HellWarriors.Enum.EnumProp.zuanshi);
            DictHero dictHero = db.Get<DictHero>(firstHero.dictId);
            int rongheCost = dictHero.rongheCost;
            // Example: 1500 owned against a rongheCost of 2000 gives condition 0, so a click opens
            // the MaiZuanshiConfirm box instead of sending the request.
            bool isEnough = propCount >= rongheCost;
            m_main.m_btn_ronghe.m_ctrl_condition.selectedIndex = isEnough ? 1 : 0;
            m_main.m_btn_ronghe.title = MathUtil.Simplify1000ToStr(rongheCost);
        }
    }

    //融合成功
    public void RongheComplete(int secondSelectedIndex)
    {
        this.secondSelectedIndex = secondSelectedIndex;
        MsgPlayer player = dm.GetData<MsgPlayer>();
        // Reloads the first hero from player.heroDict by id so the levels read below are the
        // post-Ronghe values. The Dictionary indexer throws if the id is gone.
        firstHero = player.heroDict[firstHero.id];
        DictHero dictHero = db.Get<DictHero>(firstHero.dictId);
        // Only the entry at firstMinLevelIndex, chosen before the request, is read for the popup
        // text.
        int addedTianfuLevel = firstHero.tianfuLevelArray[firstMinLevelIndex];
        int dictTianfuId = dictHero.tianfuArray[firstMinLevelIndex];
        DictSkill dictSkill = HeroUtil.GetDictSkill(dictTianfuId, addedTianfuLevel);
        this.isWaiting = true;
        UpdateRonghe();
        // The popup shows the skill name and the new level; for example, a level 4 result reads as
        // the name followed by Lv.4.
        ui.ShowWindowForce(WinNames.PopupMessage, 2, string.Format("{0} Lv.{1}", dictSkill.name, addedTianfuLevel), "#FFE033", "#E74700");

    }

    //显示融合结果
    private void UpdateRonghe()
    {
        // Clears isWaiting and switches the screen and both slots to state 1, where slot clicks no
        // longer open the pick window.
        this.isWaiting = false;
        m_main.m_ctrl_state.selectedIndex = 1;
        m_main.m_btn_first.m_ctrl_state.selectedIndex = 1;
        int maxLevel = HeroUtil.GetHeroTianfuMax(firstHero);
        // The icon text shows the sum of all tianfu levels with the highest in brackets; for
        // example, a sum of 9 and a maximum of 4 display as 9(4).
        int sumLevel = HeroUtil.GetHeroTianfuSum(firstHero);
        m_main.m_btn_first.m_icon.m_ctrl_showType.selectedIndex = 3;//切换天赋点控制器
        m_main.m_btn_first.m_icon.m_text_tianfudian.text = string.Format("{0}({1})", sumLevel, maxLevel);
        m_main.m_btn_first.m_text_tianfu_level_to.text = string.Format("LV.{0}", firstHero.tianfuLevelArray[firstMinLevelIndex]);
        m_main.m_btn_second.m_ctrl_state.selectedIndex = 1;
        // secondSelectedIndex comes from RongheSignal and selects one of the second hero's levels
        // as they were when it was picked.
        m_main.m_btn_second.m_text_tainfu_level_selected.text = string.Format("({0})", secondTianfuLevelArray[this.secondSelectedIndex]);
    }

    


}
