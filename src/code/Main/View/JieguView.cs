/*
 * Lists the heroes not assigned to any hero group, lets the player toggle several of them, and
 * sends their ids in a RequestJiegu after a JieguConfirm window. Selection is held as indices into
 * heroList, so Init rebuilds heroList and selectedIndexList together. Init runs on OnShown and
 * again when JieguSignal reaches JieguComplete. The selection's summed convertPropCount is stored
 * in convertCount when the confirm opens and shown in the completion popup. The mediator forwards
 * closeAboveHomeSignal to the injected CloseAboveHomeSignal.
 */
using FairyGUI;
using HellWarriors.Enum;
using HellWarriorsBase.Message;
using strange.extensions.mediation.impl;
using System.Collections.Generic;
using JALVEDOR.Game.GameDataCenter;
using HellWarriorsBase.Table;

public class JieguMediator : BaseMediator<JieguView>
{
    public JieguMediator() { }

    [Inject]
    public JieguSignal JieguSignal { get; set; }
    [Inject]
    public CloseAboveHomeSignal CloseAboveHomeSignal { get; set; }

    public override void OnRegister()
    {
        // JieguComplete checks IsInShow itself, so the signal may fire while this window is
        // hidden.
        JieguSignal.AddListener(view.JieguComplete);
        view.closeAboveHomeSignal.AddListener(CloseAboveHomeSignal.Dispatch);
    }

    public override void OnRemove()
    {
        JieguSignal.RemoveListener(view.JieguComplete);
        view.closeAboveHomeSignal.RemoveListener(CloseAboveHomeSignal.Dispatch);
    }
}

public class JieguView : BaseUiView, IJinengMaster
{
    public strange.extensions.signal.impl.Signal closeAboveHomeSignal = new strange.extensions.signal.impl.Signal();
    private Home.UI_Jiegu m_main;
    private List<MsgHero> heroList;
    /// <summary>
    /// Index in heroList of the last clicked item, or -1 for none; it can point at a hero that the
    /// click just deselected.
    /// </summary>
    private int curHeroIndex;
    private int convertCount;
    /// <summary>
    /// Holds indices into heroList, not hero ids, so it becomes meaningless once heroList is
    /// rebuilt; Init therefore resets both together.
    /// </summary>
    private List<int> selectedIndexList;
    private HeroJinengObject jineng;

    public MsgHero SelectedHero
    {
        get
        {
            // Stays -1 after OnShow and Init, so callers get null until an item is clicked.
            if (curHeroIndex == -1) {
                return null;
            }
            MsgHero msgHero = heroList[curHeroIndex];
            return msgHero;
        }
    }

    public JieguView() { }

    public override void OnCreate()
    {
        m_main = (Home.UI_Jiegu)ui.RegisiterWindow<MaskZoomWindow>(this, true, WinNames.TranslucentMask);
        m_main.m_list.onClickItem.Add(OnSelectedHeroItem);
        // jineng receives this view as its IJinengMaster together with the m_label_jineng
        // component, and is created once per window.
        jineng = new HeroJinengObject(this, m_main.m_label_jineng);
        jineng.Create();
        m_main.m_btn_jiegu.onClick.Add(OnClickJiegu);
        m_main.m_btn_yongbing.onClick.Add(closeAboveHomeSignal.Dispatch);
    }

    public override void OnShow()
    {
        base.OnShow();
        m_main.m_list.SetVirtual();
        m_main.m_list.itemRenderer = ItemRenderer;
        // Emptying the list and resetting the index clears what was left from the last showing
        // until OnShown calls Init.
        m_main.m_list.numItems = 0;
        curHeroIndex = -1;
        jineng.OnSelectedHero();
    }

    public override void OnShown()
    {
        base.OnShown();
        Init();
    }

    public void JieguComplete()
    {
        if (!ui.IsInShow(WinNames.Jiegu)) {
            return;
        }
        DictProp dictProp = db.Get<DictProp>((int)EnumProp.itemLvupMaterial);
        // Shows the prop name and the convertCount stored in OnClickJiegu, for example '<prop
        // name>+25', then rebuilds the list without the converted heroes.
        ui.ShowWindowForce(WinNames.PopupMessage, (int)EnumPopupMessageType.prop, string.Format("{0}+{1}", dictProp.name, convertCount), "#FFE033", "#E74700");
        Init();
    }

    private void Init()
    {
        // Clears the list's visual selection so it matches the new, empty selectedIndexList.
        m_main.m_list.ClearSelection();
        curHeroIndex = -1;
        selectedIndexList = new List<int>();
        heroList = CreateHeroList();
        m_main.m_list.SetVirtual();
        m_main.m_list.itemRenderer = ItemRenderer;
        m_main.m_list.numItems = heroList.Count;
        m_main.m_label_convertCount.title = string.Empty + 0;
        UpdateSelectedShuxing();
    }

    private void ItemRenderer(int index, GObject obj)
    {
        Home.UI_Btn_JieguItem item = (Home.UI_Btn_JieguItem)obj;
        MsgHero msgHero = heroList[index];
        UiUtil.SetHeroIcon(item.m_icon, msgHero, EnumYongbingShowType.fight);
        // A virtual list reuses item objects while scrolling, so selection is drawn from
        // selectedIndexList instead of kept on the object.
        if (selectedIndexList.Contains(index)) {
            item.selected = true;
        }
    }

    private List<MsgHero> CreateHeroList()
    {
        MsgPlayer playerData = dm.GetData<MsgPlayer>();
        Dictionary<long, MsgHero> heroDict = playerData.heroDict;
        // Copies heroDict so that removing grouped heroes does not change the player's own
        // dictionary.
        Dictionary<long, MsgHero> retHeroDict = new Dictionary<long, MsgHero>(heroDict);
        for (int i = 0; i < playerData.heroGroups.Count; i++) {
            for (int j = 0; j < playerData.heroGroups[i].heroIdList.Count; j++) {
                long heroId = playerData.heroGroups[i].heroIdList[j];
                // Ids missing from the copy, including ones already removed because they appear in
                // several groups, are skipped.
                if (retHeroDict.ContainsKey(heroId)) {
                    retHeroDict.Remove(heroId);
                }
            }
        }
        List<MsgHero> retHeroList = new List<MsgHero>(retHeroDict.Values);
        return HeroUtil.OrderByAscending(retHeroList);
    }

    private void UpdateSelectedShuxing()
    {
        MsgPlayer playerData = dm.GetData<MsgPlayer>();
        DictPlayer dictPlayer = PlayerUtil.GetDictPlayer(playerData);
        // Counts only unassigned heroes against maxHeroCount, for example '12/50'.
        m_main.m_label_heroCount.title = string.Format("{0}/{1}", heroList.Count, dictPlayer.maxHeroCount);
        m_main.m_btn_jiegu.title = string.Empty + selectedIndexList.Count;
        jineng.CheckHeroExist();
    }

    private void OnSelectedHeroItem(EventContext context)
    {
        // Converts the clicked child's position into a heroList index. For example, a first
        // visible item of 5 and a clicked child at index 2 give 7.
        curHeroIndex = m_main.m_list.GetFirstChildInView() + m_main.m_list.GetChildIndex((GObject)context.data);
        if (selectedIndexList.Contains(curHeroIndex)) {
            selectedIndexList.Remove(curHeroIndex);
        } else {
            selectedIndexList.Add(curHeroIndex);
        }
        OnSelectedHero();
        UpdateSelectedShuxing();
    }

    private void OnSelectedHero()
    {
        jineng.OnSelectedHero();
        MsgHero msgHero = heroList[curHeroIndex];
        DictHero dictHero = db.Get<DictHero>((int)msgHero.dictId);
        // Shows the clicked hero's own convertPropCount, whether the click selected or deselected
        // it; the selection total is computed only in OnClickJiegu.
        m_main.m_label_convertCount.title = MathUtil.Simplify1000ToStr(dictHero.convertPropCount);
    }

    private void OnClickJiegu()
    {
        // With nothing selected, only the weixuanzeyongbing warning appears.
        if (selectedIndexList.Count == 0) {
            ui.ShowWindowForce(WinNames.PopupMessage, (int)EnumPopupMessageType.warn, LanguageUtil.GetText(EnumLanguageTextId.weixuanzeyongbing));
        } else {
            int propConvertSum;
            List<long> selectedHeroIdList;
            CheckSelectedHeroList(selectedIndexList, out selectedHeroIdList, out propConvertSum);
            // Kept in the field so that JieguComplete can show the amount after the server reply.
            convertCount = propConvertSum;
            ConfirmBoxObject confirmBox = new ConfirmBoxObject();
            confirmBox.Args = new List<object>();
            confirmBox.Args.Add(selectedHeroIdList.Count);
            confirmBox.Args.Add(propConvertSum);
            // The lambda captures selectedHeroIdList, so OK sends the ids as they were at this
            // click even if the selection changes meanwhile.
            confirmBox.onOk = () => {
                RequestJiegu request = new RequestJiegu();
                request.Request(selectedHeroIdList);
            };
            ui.ShowWindow(WinNames.JieguConfirm, confirmBox);
        }
    }

    /// <summary>
    /// The out parameter convertCount hides the field of the same name, so the field is not set
    /// here. For example, indices [2,5] with convertPropCount 10 and 15 give both hero ids and 25.
    /// </summary>
    private void CheckSelectedHeroList(List<int> selectedIndexList, out List<long> selectedHeroIdList, out int convertCount)
    {
        selectedHeroIdList = new List<long>();
        convertCount = 0;
        for (int i = 0; i < selectedIndexList.Count; i++) {
            int index = selectedIndexList[i];
            MsgHero msgHero = heroList[index];
            DictHero dictHero = db.Get<DictHero>((int)msgHero.dictId);
            selectedHeroIdList.Add(msgHero.id);
            convertCount += dictHero.convertPropCount;
        }
    }

    public void ShowYongbingTianfu()
    {
        MsgHero msgHero = SelectedHero;
        // Opens nothing while no hero has been clicked.
        if (msgHero != null) {
            ui.ShowWindow(WinNames.YongbingTianfu, msgHero);
        }
    }

    public void ShowJinengHezuoShuoming(int skillComboId)
    {
        ui.ShowWindow(WinNames.JinengHezuoShuoming, skillComboId);
    }
}
