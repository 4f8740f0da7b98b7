/*
 * Shows the heroes that make up one skill combo and, for each, whether the player has it in the
 * current group, owns it, or lacks it. args[0] is the DictSkillCombo id stored in OnShow; OnShow
 * only empties the list and OnShown fills it from the combo's heroArray. The mediator forwards
 * closeAboveHomeSignal, raised by the yongbing button, to CloseAboveHomeSignal.
 */
using FairyGUI;
using HellWarriors;
using HellWarriors.Enum;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using strange.extensions.mediation.impl;

public class JinengHezuoShuomingMediator : BaseMediator<JinengHezuoShuomingView>
{
    public JinengHezuoShuomingMediator() { }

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

public class JinengHezuoShuomingView : BaseUiView
{
    public strange.extensions.signal.impl.Signal closeAboveHomeSignal = new strange.extensions.signal.impl.Signal();
    private Home.UI_JinengHezuoShuoming m_main;
    private int skillComboId;

    public JinengHezuoShuomingView() { }

    public override void OnCreate()
    {
        m_main = (Home.UI_JinengHezuoShuoming)ui.RegisiterWindow<MaskZoomWindow>(this, true, WinNames.TranslucentMask);
        m_main.m_btn_yongbing.onClick.Add(closeAboveHomeSignal.Dispatch);
    }

    public override void OnShow()
    {
        base.OnShow();
        skillComboId = (int)args[0];
        m_main.m_list.RemoveChildrenToPool();
    }

    public override void OnShown()
    {
        base.OnShown();
        DictSkillCombo dictSkillCombo = DbManager.Instance.Get<DictSkillCombo>(skillComboId);
        int[] comboHeroArray = dictSkillCombo.heroArray;
        MsgPlayer player = dm.GetData<MsgPlayer>();
        // Emptying the list again here keeps a repeated OnShown from adding the combo's heroes
        // twice.
        m_main.m_list.RemoveChildrenToPool();
        for (int i = 0; i < comboHeroArray.Length; i++) {
            int dictId = comboHeroArray[i];
            DictHero dictHero = HeroUtil.GetDictHero(dictId, 1);
            Home.UI_JinengHezuoShuomingItem item = (Home.UI_JinengHezuoShuomingItem)m_main.m_list.AddItemFromPool();
            UiUtil.SetHeroIcon(item.m_icon, dictHero);
            item.title = dictHero.name;
            // The controller page is 0 when the hero is in the current group, which is checked
            // first, 1 when the player owns it but not in that group, and 2 otherwise.
            item.m_ctrl_state.selectedIndex = PlayerUtil.CurGroupHeroContains(player, dictId) ? 0 : PlayerUtil.PlayerHeroContains(player, dictId) ? 1 : 2;
        }
    }
}
