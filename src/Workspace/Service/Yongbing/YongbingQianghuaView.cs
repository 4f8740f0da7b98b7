/*
 * Drives the hero enhancement panel: it shows the hero's current fight, life and attack, previews
 * the gains one more enhancement would give, lists the materials it costs, and lets the player buy
 * extra success rate with diamonds. OnShow takes the hero from args and calls Init, which rebuilds
 * every label and rewires the rate buttons. The rate buttons change curAddRate, and UpdateRate
 * turns that into the shown rate and diamond cost. OnClickQianghua checks materials and diamonds
 * and sends the request. The result comes back through UpgradeHeroQianghua, which plays an
 * animation and then calls Refresh, which re-runs Init with the returned hero. isWaiting blocks a
 * second request until that result arrives.
 */
using System.Collections.Generic;
using System.Linq;
using DarkTonic.MasterAudio;
using FairyGUI;
using HellWarriors.Enum;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using UnityEngine;

public class YongbingQianghuaView : BaseUiView
{
    public Signal closeAboveHomeSignal = new Signal();

    private Home.UI_YongbingQianghua m_main;
    private FightRoleItem curRole;
    private HellWarriorsBase.Message.MsgHero hero;
    private bool isWaiting;
    private Transform effect;

    private int curAddRate;
    private int initRate;
    private int rate;
    private int costDiamond;

    public override void OnCreate()
    {
        // The returned window is cast to the generated panel type, and all widgets are reached
        // through m_main from then on.
        m_main = (Home.UI_YongbingQianghua)ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMask");
        m_main.m_btn_qianghua.onClick.Add(OnClickQianghua);
        m_main.m_btn_yongbing.onClick.Add(closeAboveHomeSignal.Dispatch);
    }

    public override void OnShow()
    {
        base.OnShow();

        // args[0] must be a MsgHero, because the cast throws on any other type.
        hero = (HellWarriorsBase.Message.MsgHero)args[0];
        // Reset here so that a request left pending from an earlier showing does not keep the
        // button locked.
        isWaiting = false;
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
            // The effect instance is destroyed, and the field is cleared so that a second call
            // does nothing.
            GameObject.DestroyImmediate(effect.gameObject);
            effect = null;
        }
    }



    void Init()
    {
        HellWarriorsBase.Table.DictHero dictHero = db.Get<DictHero>(hero.dictId);
        HellWarriorsBase.Message.MsgPlayer player = dm.GetData<MsgPlayer>();
        // 头像
        HeroUtil.SpawnUiHero(m_main.m_role_root, dictHero.resName, ref curRole);
        // 强化任务
        int state = HeroUtil.CheckHeroQianghuaState(hero, dictHero);
        // The panel counts as maxed when the enhancement count has reached the table cap or the
        // state check returns anything other than 0; controller index 2 then hides the upgrade
        // section.
        bool isMax = hero.qianghuaTimes == dictHero.maxQianghuaTimes || state != 0;
        m_main.m_ctrl_condition.selectedIndex = isMax ? 2 : 0;
        m_main.m_text_name.text = dictHero.name;
        UiUtil.SetHeroIcon(m_main.m_icon, hero, EnumYongbingShowType.level);
        m_main.m_text_qianghuaTimes.text = string.Empty + hero.qianghuaTimes;
        // 属性
        // 战力
        m_main.m_label_fight.m_text_value.text = MathUtil.Simplify1000ToStr(hero.fight);
        // 生命
        int shengming = HeroUtil.GetShengming(hero.attributeDict, hero.grow);
        m_main.m_label_life.m_text_value.text = MathUtil.Simplify1000ToStr(shengming);
        // 攻击
        int gongji = HeroUtil.GetGongji(hero.attributeDict, hero.grow);
        m_main.m_label_attack.m_text_value.text = MathUtil.Simplify1000ToStr(gongji);

        if (!isMax)
        {
            bool isCondition;
            DictHeroQianghua dictHeroQianghua = HeroUtil.GetDictHeroQianghua(hero.qianghuaTimes, dictHero.upgradeGroupId);
            HeroUtil.CheckHeroUpgradeQianghuaCondition(player.propDict, hero, out isCondition, dictHeroQianghua);
            // Index 1 means the material condition is met and 0 means it is not; OnClickQianghua
            // refuses to send a request while the index is 0.
            m_main.m_ctrl_condition.selectedIndex = isCondition ? 1 : 0;

            // 模拟一个强化后的hero
            HellWarriorsBase.Message.MsgHero newHero = new HellWarriorsBase.Message.MsgHero
            {
                dictId = hero.dictId,
                grow = hero.grow,
                level = hero.level,
                juexingTimes = hero.juexingTimes,
                qianghuaTimes = hero.qianghuaTimes + 1,
                tupoTimes = hero.tupoTimes,
                tianfuLevelArray = hero.tianfuLevelArray,

                attributeDict = hero.attributeDict,
                fight = hero.fight,
                id = hero.id,
                juexingFight = hero.juexingFight,
                levelFight = hero.levelFight,
                qianghuaFight = hero.qianghuaFight,
            };
            // The gains shown below are the simulated hero's values minus the current ones; for
            // example, a current attack of 1200 and a simulated attack of 1350 display "+150".
            HeroUtil.CalcHeroAttribute(newHero);


            // 战力
            long fnum = newHero.fight - hero.fight;
            m_main.m_label_fight.m_text_add.text = string.Format("+{0}", MathUtil.Simplify1000ToStr(fnum));
            // 生命
            int snum = HeroUtil.GetShengming(newHero.attributeDict, hero.grow) - shengming;
            m_main.m_label_life.m_text_add.text = string.Format("+{0}", MathUtil.Simplify1000ToStr(snum));
            // 攻击
            int gnum = HeroUtil.GetGongji(newHero.attributeDict, hero.grow) - gongji;
            m_main.m_label_attack.m_text_add.text = string.Format("+{0}", MathUtil.Simplify1000ToStr(gnum));


            // Items go back to the pool before the list is refilled, so repeated Init calls from
            // Refresh or UpdateProps do not duplicate entries.
            m_main.m_propList.RemoveChildrenToPool();
            if (dictHeroQianghua.costPropList != null && dictHeroQianghua.costPropList.Count > 0)
            {
                for (int i = 0; i < dictHeroQianghua.costPropList.Count; i++)
                {
                    int[] pair = dictHeroQianghua.costPropList[i];
                    Home.UI_Label_Prop prop = (Home.UI_Label_Prop)m_main.m_propList.AddItemFromPool();
                    // Each pair in costPropList is read as [prop id, required count].
                    prop.m_ctrl_state.selectedIndex = 2;
                    DictProp dictProp = db.Get<DictProp>(pair[0]);
                    prop.icon = FGUIManager.Instance.GetIconUrl("Home", dictProp.icon);
                    long count = PlayerUtil.GetPropCount(player.propDict, dictProp.id);
                    int needCount = pair[1];
                    // Condition index 0 marks a material the player is short of, and index 1 marks
                    // one they have enough of.
                    prop.m_ctrl_condition.selectedIndex = count < needCount ? 0 : 1;
                    prop.m_text_cost.text = string.Format("{0}/{1}", count, needCount);
                    FGUITouchHoldManager.inst.TouchHold(prop, m_main.m_popupArea, false, "Intro", dictProp.name,
                    dictProp.descr);
                }


                int rate = dictHeroQianghua.chenggonglv;
                // Every Init resets the purchased bonus to 0, so extra rate bought before an
                // attempt does not carry over to the next one.
                InitRate(rate);
                // The handlers are cleared before they are added because Init runs again after
                // each result; without the Clear, each click would fire AddRate once per refresh.
                m_main.m_btn_rate_add.onClick.Clear();
                m_main.m_btn_rate_add.onClick.Add(AddRate);
                m_main.m_btn_rate_sub.onClick.Clear();
                m_main.m_btn_rate_sub.onClick.Add(SubRate);
                m_main.m_btn_rate_max.onClick.Clear();
                m_main.m_btn_rate_max.onClick.Add(MaxRate);

                m_main.m_btn_qianghua.m_ctrl_condition.selectedIndex = isCondition ? 0 : 1;
            }
        }
    }

    void OnClickQianghua()
    {
        if (isWaiting)
            return;

        if (m_main.m_ctrl_condition.selectedIndex == 0)
        {
            // 材料不足
            ui.ShowWindowForce("PopupMessage", 1, LanguageUtil.GetText(EnumLanguageTextId.cailiaoBuzu));
            return;
        }

        MsgPlayer player = dm.GetData<MsgPlayer>();

        int needZuanshi = 0;
        // data holds the diamond cost written by UpdateRate; it is null until UpdateRate has run,
        // and the cost is then treated as 0.
        if (m_main.m_text_cost_diamond.data != null)
            needZuanshi = (int)m_main.m_text_cost_diamond.data;
        bool isSuccess = PlayerUtil.IsPropReady(player.propDict, 2, needZuanshi);

        // When the diamonds are short, a confirm box opens instead, and its OK button opens the
        // shop window.
        if (!isSuccess)
        {
            ConfirmBoxObject content = new ConfirmBoxObject();
            content.onOk = () =>
            {
                ui.ShowWindow("Shangcheng", false);
            };
            ui.ShowWindow("MaiZuanshiConfirm", content);
            return;
        }

        // The lock stays set until Refresh clears it when the server result reaches
        // UpgradeHeroQianghua.
        isWaiting = true;
        // 请求对应强化数据
        RequestUpgradeHeroQianghua request = new RequestUpgradeHeroQianghua();
        request.Request(hero.id, curAddRate);
    }

    void InitRate(int initRate)
    {
        this.initRate = initRate;
        curAddRate = 0;
        UpdateRate();
    }

    void AddRate()
    {
        // This stops once the total shown rate is exactly 100, so each step adds one point of
        // bonus.
        if (rate == 100)
            return;

        curAddRate += 1;

        UpdateRate();
    }

    void SubRate()
    {
        if (curAddRate == 0)
            return;

        curAddRate -= 1;

        UpdateRate();
    }

    void MaxRate()
    {
        if (initRate >= 100)
            return;
        // This fills the bonus up to exactly 100%; for example, initRate 65 gives curAddRate 35,
        // and UpdateRate then reads the row with addRate 35.
        curAddRate = 100 - initRate;

        UpdateRate();
    }

    // 刷新进度条
    void UpdateRate()
    {
        // The table row is selected by the current bonus, so it needs a row for every value from 0
        // up to 100 minus initRate.
        DictHeroQianghuaRate dictHeroQianghuaRate = db.Get<DictHeroQianghuaRate>(string.Format("select * from DictHeroQianghuaRate where addRate = {0}", curAddRate));
        rate = initRate + dictHeroQianghuaRate.addRate;
        costDiamond = dictHeroQianghuaRate.costZuanshi;

        m_main.m_text_rate.text = string.Format("{0}%", rate);
        m_main.m_text_cost_diamond.text = string.Empty + costDiamond;
        // The cost is stored on the widget as well as shown, because OnClickQianghua reads it back
        // from data.
        m_main.m_text_cost_diamond.data = costDiamond;
    }

    /// <summary>
    /// This receives the server result and ignores it when the panel is not on screen.
    /// </summary>
    public void UpgradeHeroQianghua(bool isSuccess, HellWarriorsBase.Message.MsgHero hero)
    {
        if (!ui.IsInShow("YongbingQianghua"))
        {
            return;
        }

        if (isSuccess)
        {
            MasterAudio.PlaySound("sound_ui_2");
            m_main.m_anim_process.m_anim_succeed.Play(() =>
            {
                HellWarriorsBase.Table.DictHero dictHero = db.Get<HellWarriorsBase.Table.DictHero>(hero.dictId);
                // The state is computed from the returned hero; state 1 closes this panel and
                // opens the breakthrough panel for that hero.
                int state = HeroUtil.CheckHeroQianghuaState(hero, dictHero);
                Refresh(hero);

                MasterAudio.PlaySound("sound_ui_6");

                ui.ShowWindowForce("PopupMessage", 2, LanguageUtil.GetText(EnumLanguageTextId.qianghuachenggong), "#37BBFF", "#32267D");

                // 判断状态
                if (state == 1)
                {
                    // 可以突破
                    ui.CloseWindow("YongbingQianghua");
                    ui.ShowWindow("YongbingTupo", hero);
                }
                else
                {
                    // The effect is kept in the field so that RemoveEffect destroys it on the next
                    // show or hide.
                    effect = UiUtil.LoadGameobjectFromPool("ui", "eff_ui_shanguang2", m_main.m_effect_root);
                }
            });
        }
        else
        {
            MasterAudio.PlaySound("sound_ui_2");
            m_main.m_anim_process.m_anim_failed.Play(() =>
            {
                // A failed attempt still refreshes from the returned hero, which also clears
                // isWaiting and resets the purchased bonus.
                Refresh(hero);

                MasterAudio.PlaySound("sound_ui_7");

                ui.ShowWindowForce("PopupMessage", 2, LanguageUtil.GetText(EnumLanguageTextId.qianghuashibai), "#D9C9C2", "#333333");
            });
        }
    }

    void Refresh(HellWarriorsBase.Message.MsgHero hero)
    {
        this.hero = hero;
        this.isWaiting = false;
        Init();
    }

    public void UpdateProps(List<int> propUpdateIds)
    {
        if (!ui.IsInShow("YongbingQianghua"))
        {
            return;
        }

        // Init only re-runs when prop id 1 or 2 changed; other prop updates are ignored.
        if (propUpdateIds.Contains(1) || propUpdateIds.Contains(2))
        {
            Init();
        }
    }
}
