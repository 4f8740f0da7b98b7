/*
 * Shows one hero's tianfu list. OnShow takes the hero from args[0], and Init draws the hero's
 * name, icon and tupo count, then turns each tianfuLevelArray entry into a pooled row naming the
 * DictSkill at that level. The mediator forwards the view's close-button signal to the injected
 * CloseAboveHomeSignal between OnRegister and OnRemove.
 */
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using System;

public class YongbingTianfuMediator : BaseMediator<YongbingTianfuView>
{
    [Inject]
    public CloseAboveHomeSignal CloseAboveHomeSignal { get; set; }

    public override void OnRegister()
    {
        view.closeAboveHomeSignal.AddListener(CloseAboveHomeSignal.Dispatch);
    }

    public override void OnRemove()
    {
        view.closeAboveHomeSignal.RemoveListener(CloseAboveHomeSignal.Dispatch);
    }
}

public class YongbingTianfuView : BaseUiView
{
    Home.UI_YongbingTianfu m_main;
    MsgHero hero;
    public Signal closeAboveHomeSignal = new Signal();

    public override void OnCreate()
    {
        this.m_main = (Home.UI_YongbingTianfu)ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMask");
        m_main.m_btn_yongbing.onClick.Add(() =>
        {
            closeAboveHomeSignal.Dispatch();
        });
    }

    public override void OnShow()
    {
        base.OnShow();

        hero = (MsgHero)args[0];

        m_main.m_tianfuList.RemoveChildrenToPool();

        Init();
    }

    public override void OnShown()
    {
        base.OnShown();
    }

    void Init()
    {
        DictHero dictHero = db.Get<DictHero>(hero.dictId);
        m_main.m_text_name.text = dictHero.name;
        UiUtil.SetHeroIcon(m_main.m_icon, hero, HellWarriors.Enum.EnumYongbingShowType.tianfu);
        m_main.m_text_tupoTimes.text = string.Empty + hero.tupoTimes;

        m_main.m_tianfuList.RemoveChildrenToPool();
        if (hero.tianfuLevelArray != null && hero.tianfuLevelArray.Length > 0)
        {
            for (int i = 0; i < hero.tianfuLevelArray.Length; i++)
            {
                int level = hero.tianfuLevelArray[i];
                // tianfuArray is indexed in step with tianfuLevelArray, so it must be at least as
                // long.
                int dictId = dictHero.tianfuArray[i];
                DictSkill dictSkill = HeroUtil.GetDictSkill(dictId, level);

                Home.UI_YongbingTupoItem item = (Home.UI_YongbingTupoItem)m_main.m_tianfuList.AddItemFromPool();
                // Rows before tupoTimes count as gained; e.g. tupoTimes 2 marks rows 1 and 2.
                item.m_ctrl_condition.selectedIndex = hero.tupoTimes > i ? 1 : 0;//已获得
                item.m_text_id.text = string.Empty + (i + 1);
                // Shown as name(LvN), e.g. a level 3 skill prints name(Lv3).
                item.m_text_name.text = string.Format("{0}(Lv{1})", dictSkill.name, dictSkill.level);
                item.m_text_descr.text = dictSkill.descr;
            }
            if (hero.tupoTimes > 0)
            {
                // Scrolls to the last gained row, at index tupoTimes - 1.
                m_main.m_tianfuList.ScrollToView(hero.tupoTimes - 1);
            }
        }
    }
}
