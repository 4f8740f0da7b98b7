/*
 * Lists a hero's tianfu entries, one pooled item per entry of hero.tianfuLevelArray with its skill
 * name and level, and marks the entry at the index given on show. The hero and index come from
 * args[0] and args[1], and the window's button raises closeAboveHomeSignal.
 */
using System;
using HellWarriorsBase.Message;
using FairyGUI;
using Home;
using HellWarriorsBase.Table;


public class RongheChakanView : BaseUiView
{
    private UI_RongheChakan m_main;

    public Signal closeAboveHomeSignal = new Signal();

    private MsgHero hero;

    private int newIndex;

    public RongheChakanView()
        : base()
    {
    }

    public override void OnCreate()
    {
        m_main = (UI_RongheChakan)ui.RegisiterWindow<MaskZoomWindow>(this, true, WinNames.TranslucentMask);
        m_main.m_btn_yongbing.onClick.Add(closeAboveHomeSignal.Dispatch);
    }

    public override void OnShow()
    {
        base.OnShow();
        hero = (MsgHero)args[0];
        newIndex = (int)args[1];
        m_main.m_list.RemoveChildrenToPool();

        Init();
    }

    public override void OnShown()
    {
        base.OnShown();
    }

    private void Init()
    {
        // The DictHero row supplies the name and, for each index, the tianfu id that is matched
        // with the hero's level at that same index.
        DictHero dictHero = db.Get<DictHero>((long)hero.dictId);
        m_main.m_text_name.text = dictHero.name;
        UiUtil.SetHeroIcon(m_main.m_icon, hero, HellWarriors.Enum.EnumYongbingShowType.tianfu);


        m_main.m_list.RemoveChildrenToPool();
        if (hero.tianfuLevelArray != null && hero.tianfuLevelArray.Length > 0)
        {
            for (int i = 0; i < hero.tianfuLevelArray.Length; i++)
            {
                int level = hero.tianfuLevelArray[i];
                int tianfuId = dictHero.tianfuArray[i];
                DictSkill dictSkill = HeroUtil.GetDictSkill(tianfuId, level);

                UI_RongheChakanItem item = (UI_RongheChakanItem)m_main.m_list.AddItemFromPool();
                // State 1 marks only the item whose index equals newIndex; RongheView passes
                // firstMinLevelIndex here.
                item.m_ctrl_state.selectedIndex = (i == newIndex) ? 1 : 0;
                item.title = dictSkill.name;
                item.m_text_tianfu_level.text = string.Format("LV.{0}", level);
            }
        }
    }
}
