/*
 * Drives the hero skill panel of a FairyGUI component for whichever hero the master reports as
 * selected. Create hooks up the skill tab controller and the two detail buttons. OnSelectedHero
 * fills in the name, level, stats and talents, stores a DictSkill on each of the three skill
 * buttons, and then calls OnSelectedSkill. SetSkill later reads those stored DictSkill objects
 * back by tab index, so button data is the state the two steps share. For a combo tab, SetSkill
 * also stores the hero id on the combo details button, and OnClickComboDetails reads that id back.
 */
using FairyGUI;
using HellWarriorsBase;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using Home;

/// <summary>
/// 英雄技能控制类
/// </summary>
public class HeroJinengObject
{
    /// <summary>
    /// Source of SelectedHero and of the two detail screens opened from this panel.
    /// </summary>
    private IJinengMaster master;
    /// <summary>
    /// Generated UI component; besides display, its button data fields carry state between the
    /// methods below.
    /// </summary>
    private UI_Label_Hero_Jineng jineng;

    /// <summary>
    /// Only stores the references; no handler is attached until Create is called.
    /// </summary>
    public HeroJinengObject(IJinengMaster master, UI_Label_Hero_Jineng jineng)
    {
        this.master = master;
        this.jineng = jineng;
    }

    /// <summary>
    /// 创建
    /// </summary>
    public void Create()
    {
        // 技能
        jineng.m_ctrl_skill.onChanged.Add(OnSelectedSkill);
        // 详情按钮
        jineng.m_btn_combo_details.onClick.Add(OnClickComboDetails);
        // 天赋详情按钮
        jineng.m_btn_tianfu_details.onClick.Add(OnClickTianfuDetails);
    }

    /// <summary>
    /// 检查武将存在
    /// </summary>
    public void CheckHeroExist()
    {
        // 显示信息
        jineng.m_ctrl_hero_exist.selectedIndex = master.SelectedHero == null ? 0 : 1;
    }

    /// <summary>
    /// 选择英雄处理函数
    /// </summary>
    public void OnSelectedHero()
    {
        // 检查武将是否存在
        CheckHeroExist();

        // 武将
        MsgHero hero = master.SelectedHero;
        // The exist controller has already been switched to its no-hero page, so nothing else is
        // refreshed. Further down, the star bar is an integer percentage: juexingTimes 3 of
        // maxJuexingTimes 5 gives 3*100/5 = 60.
        if (hero == null)
            return;

        // 静态信息
        DictHero dictHero = DbManager.Instance.Get<DictHero>(hero.dictId);
        // 基本信息
        jineng.m_text_name.text = dictHero.name;
        // 等级
        jineng.m_text_level.text = string.Format("LV.{0}", hero.level);
        // 潜力
        jineng.m_bar_star.value = hero.juexingTimes * 100 / dictHero.maxJuexingTimes;

        // 属性
        jineng.m_label_life.title = MathUtil.Simplify1000ToStr(// 生命
            HeroUtil.GetShengming(hero.attributeDict, hero.grow));
        jineng.m_label_attack.title = MathUtil.Simplify1000ToStr(HeroUtil.GetGongji(hero.attributeDict, hero.grow));// 攻击
        // Shown as current over max, e.g. 2 of 5 gives "2/5"; the tupo line below uses the same
        // format.
        jineng.m_text_qianghua.text = string.Format("{0}/{1}", hero.qianghuaTimes, dictHero.maxQianghuaTimes);//强化
        jineng.m_text_tupo.text = string.Format("{0}/{1}", hero.tupoTimes, dictHero.maxTupoTimes);// 突破

        // 天赋
        int maxTianfu = HeroUtil.GetHeroTianfuMax(hero);
        int sumTianfu = HeroUtil.GetHeroTianfuSum(hero);
        jineng.m_text_tianfu.text = string.Format("{0}", sumTianfu);
        // The total is followed by the per-slot levels in brackets, joined with a comma by
        // MathUtil.IntArrayToStr.
        jineng.m_text_tianfu_all.text = string.Format("{0}({1})", sumTianfu, MathUtil.IntArrayToStr(hero.tianfuLevelArray, ","));

        // 技能：
        // 主动
        int skillId = dictHero.skillArray[0];
        // The first skillArray entry is used without a length check, so every DictHero shown here
        // needs at least one skill.
        DictSkill dictSkill = HeroUtil.GetDictSkill(skillId, 1);
        // Stored on the button so SetSkill case 0 can read it back later.
        jineng.m_btn_skill_1.data = dictSkill;
        jineng.m_btn_skill_1.icon = FGUIManager.Instance.GetIconUrl("Home", dictSkill.icon);

        // 合作1
        int[] comboSkillArray = dictHero.comboSkillArray;
        if (comboSkillArray != null && comboSkillArray.Length > 0)
        {
            dictSkill = HeroUtil.GetDictSkill(comboSkillArray[0], 1);
            jineng.m_btn_skill_2.data = dictSkill;
            jineng.m_btn_skill_2.icon = FGUIManager.Instance.GetIconUrl("Home", dictSkill.icon);
        }
        else
        {
            // Cleared rather than left alone so a previous hero's combo skill is not reused;
            // SetSkill treats null data as no combo skill.
            jineng.m_btn_skill_2.data = null;
            jineng.m_btn_skill_2.icon = null;
        }
        // 合作2
        if (comboSkillArray != null && comboSkillArray.Length > 1)
        {
            dictSkill = HeroUtil.GetDictSkill(comboSkillArray[1], 1);
            jineng.m_btn_skill_3.data = dictSkill;
            jineng.m_btn_skill_3.icon = FGUIManager.Instance.GetIconUrl("Home", dictSkill.icon);
        }
        else
        {
            // The same clearing applies to the second slot, which needs at least two combo
            // entries.
            jineng.m_btn_skill_3.data = null;
            jineng.m_btn_skill_3.icon = null;
        }


        // 信息设置
        OnSelectedSkill();
    }

    /// <summary>
    /// 选择英雄技能触发
    /// </summary>
    public void OnSelectedSkill()
    {
        // The controller can change while no hero is selected, and SetSkill reads hero.dictId
        // without its own null check.
        if (master.SelectedHero == null)
            return;
        
        SetSkill(jineng.m_ctrl_skill.selectedIndex);
    }

    /// <summary>
    /// 设置技能
    /// </summary>
    /// <param name="index">0. 主动技能，1. 合作技能1， 2. 合作技能2，3. 天赋</param>
    public void SetSkill(int index)
    {
        // 玩家
        MsgPlayer player = DataManager.Instance.GetData<MsgPlayer>();
        // 武将
        MsgHero hero = master.SelectedHero;
        // 静态信息
        DictHero dictHero = DbManager.Instance.Get<DictHero>(hero.dictId);

        // 技能信息
        DictSkill dictSkill = null;
        // The index follows the skill tab controller: 0 is the active skill, 1 and 2 are the combo
        // slots, and 3 is the talent tab.
        switch (index)
        {
            // 主动
            case 0:
                // Relies on OnSelectedHero having already stored a DictSkill on button 1.
                dictSkill = jineng.m_btn_skill_1.data as DictSkill;
                jineng.m_text_skill_descr.text = string.Format("{0}:{1}", dictSkill.name, dictSkill.descr);
                break;
            // 合作1
            case 1:
                dictSkill = jineng.m_btn_skill_2.data as DictSkill;
                // An empty slot switches the combo state controller to page 2 and leaves the combo
                // description and the details button data unchanged.
                if (dictSkill == null)
                {
                    // 未开启
                    jineng.m_ctrl_combo_state.selectedIndex = 2;
                    break;
                }

                // 描述
                jineng.m_text_combo_descr.text = string.Format("{0}:{1}", dictSkill.name, dictSkill.descr);

                // 激活状态
                int[] activeArray1 = PlayerUtil.GetCurHeroGroupHeroActiveState(player, hero);
                // Page 1 when the first entry of the active-state array is nonzero, otherwise page
                // 0; a null array also gives 0. The hero id stored next is what
                // OnClickComboDetails reads back.
                jineng.m_ctrl_combo_state.selectedIndex = (activeArray1 != null && activeArray1[0] != 0) ? 1 : 0;
                // 详情
                jineng.m_btn_combo_details.data = hero.id;
                break;
            // 合作2
            case 2:
                dictSkill = jineng.m_btn_skill_3.data as DictSkill;
                if (dictSkill == null)
                {
                    // 未开启
                    jineng.m_ctrl_combo_state.selectedIndex = 2;
                    break;
                }

                // 描述
                jineng.m_text_combo_descr.text = string.Format("{0}:{1}", dictSkill.name, dictSkill.descr);

                // 激活状态
                int[] activeArray2 = PlayerUtil.GetCurHeroGroupHeroActiveState(player, hero);
                // Same rule as the first combo slot, but it tests the second array entry.
                jineng.m_ctrl_combo_state.selectedIndex = (activeArray2 != null && activeArray2[1] != 0) ? 1 : 0;
                // 详情
                jineng.m_btn_combo_details.data = hero.id;
                break;
            // 天赋
            case 3:
                // The talent tab needs nothing set here.
                break;
        }
    }

    /// <summary>
    /// 点击合作技能详情
    /// </summary>
    public void OnClickComboDetails()
    {
        // 玩家
        MsgPlayer player = DataManager.Instance.GetData<MsgPlayer>();
        // 武将
        MsgHero hero = PlayerUtil.GetHero(player, (long)jineng.m_btn_combo_details.data);
        // 合作索引
        int comboIndex = 0;
        // Maps tab 1 to combo index 0 and tab 2 to index 1; any other tab leaves the index at 0.
        switch (jineng.m_ctrl_skill.selectedIndex)
        {
            case 1:
                comboIndex = 0;
                break;
            case 2:
                comboIndex = 1;
                break;
        }
        // The hero comes from the id the last combo tab stored on the button, found in the player
        // data rather than taken from master.SelectedHero.
        DictHero dictHero = DbManager.Instance.Get<DictHero>(hero.dictId);

        // 详细信息
        int skillId = dictHero.comboSkillArray[comboIndex];
        // Only the comboId of the looked-up skill is passed on to the master's explanation screen.
        DictSkill dictSkill = HeroUtil.GetDictSkill(skillId, 1);
        // 界面
        master.ShowJinengHezuoShuoming(dictSkill.comboId);
    }

    /// <summary>
    /// 点击英雄天赋详情
    /// </summary>
    public void OnClickTianfuDetails()
    {
        // 界面
        master.ShowYongbingTianfu();
    }

    /// <summary>
    /// Fetches the player data from DataManager again on every access.
    /// </summary>
    private MsgPlayer Player
    {
        get { return DataManager.Instance.GetData<MsgPlayer>(); }
    }
}
