/*
 * Shows one hero group as a grid of slots and lets the player pick, add, replace or remove heroes,
 * switch team tabs, and reorder heroes by dragging while m_ctrl_tiaozheng is at 1. Player data is
 * read from dm on each access, and HeroIdList is the group's live list, so removals and additions
 * edit it in place before RequestUpdateGroupHero is sent. Dragging edits only tiaozhengHeroIdList,
 * a copy made on entering adjust mode; leaving the mode writes the differences back and sends
 * them. SetZhenrongList is the one redraw path and ends by reselecting curHeroId.
 */
using FairyGUI;
using HellWarriors.Enum;
using HellWarriors.Exceptions;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using Home;
using System;
using System.Collections.Generic;

public class ZhenrongView : BaseUiView, IJinengMaster
{
    private UI_Zhenrong m_main;
    /// <summary>
    /// Number of slots the list shows, from DictPlayer.maxGroupHeroCount; slots at or past
    /// player.maxGroupHeroCount are drawn locked.
    /// </summary>
    private int zhenrongAllCount;
    /// <summary>
    /// Slot where the dragged hero's gap is drawn, or -1 when nothing is dragged; OnDragMove
    /// compares against it to skip redundant redraws.
    /// </summary>
    private int curDragToIndex = -1;
    /// <summary>
    /// Id of the selected hero, 0 meaning none; AddSelectedHeroToGroup appends when it is 0 and
    /// replaces that hero's slot otherwise.
    /// </summary>
    private long curHeroId;
    private HeroJinengObject jineng;
    /// <summary>
    /// Working order used only in adjust mode; it is created in OnClickTiaozheng, and the drag and
    /// drop handlers that read it are attached only in that mode.
    /// </summary>
    private List<long> tiaozhengHeroIdList;

    public Signal closeAboveHomeSignal = new Signal();
    public Signal updateFightSignal = new Signal();
    public Signal refreshZhenrongState = new Signal();

    /// <summary>
    /// Null when nothing is selected; otherwise the lookup in player.heroDict throws
    /// KeyNotFoundException if the id is no longer owned.
    /// </summary>
    public MsgHero SelectedHero
    {
        get
        {
            if(curHeroId == 0)
            {
                return null;
            }

            return HeroDict[curHeroId];
        }
    }

    public override void OnCreate()
    {
        m_main = (UI_Zhenrong)ui.RegisiterWindow<MaskZoomWindow>(this, true, "TranslucentMask");

        m_main.m_ctrl_team.onChanged.Add(OnTeamChanged);
        m_main.m_list.onClickItem.Add(OnSelectedZhenrongItem);

        jineng = new HeroJinengObject(this, m_main.m_label_jineng);
        jineng.Create();

        m_main.m_btn_fenglinhuoshan.onClick.Add(OnClickFenglinhuoshan);
        m_main.m_btn_genghuanyongbing.onClick.Add(OnClickGenghuanyongbing);
        m_main.m_btn_xiazhen.onClick.Add(OnClickXiazhen);
        m_main.m_btn_yongbing.onClick.Add(closeAboveHomeSignal.Dispatch);
        m_main.m_btn_tiaozheng.onClick.Add(OnClickTiaozheng);
    }

    public override void OnShow()
    {
        base.OnShow();

        MsgPlayer player = dm.GetData<MsgPlayer>();
        DictPlayer dictPlayer = PlayerUtil.GetDictPlayer(player);
        // The slot count is read on every show, and SetZhenrongList rebuilds the list items when
        // it has changed.
        zhenrongAllCount = dictPlayer.maxGroupHeroCount;

        // curGroupIndex must be 0 to 3, because GetTeam returns null for any other index.
        GetTeam(player.curGroupIndex).selected = true;

        // Each show starts outside adjust mode, so Init draws the live list with no drag handlers.
        m_main.m_ctrl_tiaozheng.selectedIndex = 0;

        // Selection is reset before Init because SetZhenrongList ends by reselecting curHeroId.
        SetSelectFirst();

        Init();
    }

    public override void OnShown()
    {
        base.OnShown();
    }

    /// <summary>
    /// Returns the group's own list object, not a copy, so callers that modify it change the
    /// player's data directly.
    /// </summary>
    private List<long> HeroIdList
    {
        get
        {
            MsgPlayer player = dm.GetData<MsgPlayer>();
            MsgHeroGroup group = player.heroGroups[m_main.m_ctrl_team.selectedIndex];

            return group.heroIdList;
        }
    }

    private Dictionary<long, MsgHero> HeroDict
    {
        get
        {
            MsgPlayer player = dm.GetData<MsgPlayer>();
            Dictionary<long, MsgHero> heroDict = player.heroDict;

            return heroDict;
        }
    }

    private UI_Btn_Tab GetTeam(int groupIndex)
    {
        UI_Btn_Tab team = null;
        switch(groupIndex)
        {
        case 0:
            team = m_main.m_btn_team_1;
            break;
        case 1:
            team = m_main.m_btn_team_2;
            break;
        case 2:
            team = m_main.m_btn_team_3;
            break;
        case 3:
            team = m_main.m_btn_team_4;
            break;
        }

        return team;
    }

    public void Refresh()
    {
        // Skips the redraw while the Zhenrong window is not shown; OnShow draws anyway when it
        // opens.
        if(!ui.IsInShow("Zhenrong"))
        {
            return;
        }

        Init();
    }

    private void Init()
    {
        MsgPlayer player = dm.GetData<MsgPlayer>();

        MsgHeroGroup group = player.heroGroups[m_main.m_ctrl_team.selectedIndex];

        Dictionary<long, MsgHero> heroDict = player.heroDict;

        // Each label is the HeroUtil total for the group's heroes plus the group's own value from
        // attributeDict for the same attribute type, turned into text by concatenating with
        // string.Empty.
        m_main.m_btn_fenglinhuoshan.m_text_feng.text = string.Empty + (HeroUtil.GetGroupHerosAttributeFenglinhuoshan(player, m_main.m_ctrl_team.selectedIndex, (int)EnumFightAttributeType.WUGONG) + HeroUtil.GetAttributeValue(group.attributeDict, (int)EnumFightAttributeType.WUGONG, 0));
        m_main.m_btn_fenglinhuoshan.m_text_lin.text = string.Empty + (HeroUtil.GetGroupHerosAttributeFenglinhuoshan(player, m_main.m_ctrl_team.selectedIndex, (int)EnumFightAttributeType.BINGFA) + HeroUtil.GetAttributeValue(group.attributeDict, (int)EnumFightAttributeType.BINGFA, 0));
        m_main.m_btn_fenglinhuoshan.m_text_huo.text = string.Empty + (HeroUtil.GetGroupHerosAttributeFenglinhuoshan(player, m_main.m_ctrl_team.selectedIndex, (int)EnumFightAttributeType.QISHU) + HeroUtil.GetAttributeValue(group.attributeDict, (int)EnumFightAttributeType.QISHU, 0));
        m_main.m_btn_fenglinhuoshan.m_text_shan.text = string.Empty + (HeroUtil.GetGroupHerosAttributeFenglinhuoshan(player, m_main.m_ctrl_team.selectedIndex, (int)EnumFightAttributeType.ZHENSHOU) + HeroUtil.GetAttributeValue(group.attributeDict, (int)EnumFightAttributeType.ZHENSHOU, 0));

        // No dragged hero is given, so no gap is inserted.
        SetZhenrongList(HeroIdList, 0, -1);
    }

    private void SetZhenrongList(List<long> heroIdList, long dragHeroId, int dragToIndex)
    {
        MsgPlayer player = dm.GetData<MsgPlayer>();
        Dictionary<long, MsgHero> heroDict = HeroDict;

        // Items are rebuilt only when the slot count changed; otherwise existing items are reused
        // and restyled below.
        if(m_main.m_list.numItems != zhenrongAllCount)
        {
            m_main.m_list.RemoveChildrenToPool();
            for(int i = 0; i < zhenrongAllCount; i++)
            {
                m_main.m_list.AddItemFromPool();
            }
        }

        // The gap is built in a copy so the caller's list keeps its real order. Example:
        // [11,22,33] with 22 dragged to index 2 becomes [11,33] after Remove and [11,33,0] after
        // Insert, so slot 2 draws empty.
        List<long> cpyHeroIdList = new List<long>(heroIdList);
        bool dragging = false;
        // Callers pass -1 as dragToIndex only when the hero is absent from the list, so Insert
        // never receives -1.
        if(cpyHeroIdList.Contains(dragHeroId))
        {
            cpyHeroIdList.Remove(dragHeroId);
            cpyHeroIdList.Insert(dragToIndex, 0);
            dragging = true;

            curDragToIndex = dragToIndex;
        }
        else
        {
            curDragToIndex = -1;
        }

        for(int i = 0; i < zhenrongAllCount; i++)
        {
            UI_Btn_ZhenrongItem item = (UI_Btn_ZhenrongItem)m_main.m_list.GetChildAt(i);
            UI_ZhenrongItem main = item.m_item;

            item.draggable = false;
            // While a drag is in progress every slot switches m_ctrl_draging to 1.
            main.m_ctrl_draging.selectedIndex = dragging ? 1 : 0;

            // State 0 is locked, 1 is empty and shows its slot number, 2 holds a hero;
            // OnSelectedZhenrongItem, GetItemIndex and OnDragMove branch on these values.
            if(i >= player.maxGroupHeroCount)
            {
                main.m_ctrl_state.selectedIndex = 0;
            }
            else if(i >= cpyHeroIdList.Count || cpyHeroIdList[i] == 0)
            {
                main.m_ctrl_state.selectedIndex = 1;
                main.m_text_id.text = string.Empty + (i + 1);
            }
            else
            {
                main.m_ctrl_state.selectedIndex = 2;

                // item.data is set only for owned heroes, yet GetItemIndex and OnSelectedHero cast
                // item.data for every state-2 slot.
                if(heroDict.ContainsKey(cpyHeroIdList[i]))
                {
                    MsgHero hero = heroDict[cpyHeroIdList[i]];
                    item.data = hero;

                    UiUtil.SetHeroIcon(main.m_icon, hero, EnumYongbingShowType.level);
                }
            }

            // Handlers are cleared on each redraw so repeated calls don't stack duplicate OnDrop
            // or OnDragStart listeners, and outside adjust mode no slot keeps any.
            item.onDrop.Clear();
            item.onDragStart.Clear();
            item.onDragMove.Clear();
            item.onDragEnd.Clear();
            // In adjust mode empty slots accept drops, filled slots accept drops and can be
            // dragged, and every slot, locked ones included, plays the shake animation.
            if(m_main.m_ctrl_tiaozheng.selectedIndex == 1)
            {
                switch(main.m_ctrl_state.selectedIndex)
                {
                case 1:
                    item.onDrop.Add(OnDrop);
                    break;
                case 2:
                    item.onDrop.Add(OnDrop);
                    item.draggable = true;
                    item.onDragStart.Add(OnDragStart);
                    break;
                }

                if(!item.m_anim_shake.playing)
                {
                    item.m_anim_shake.Play();
                }
            }
            else
            {
                // Outside adjust mode the shake is stopped and m_anim_shake_reset is played on
                // every slot.
                item.m_anim_shake.Stop();
                item.m_anim_shake_reset.Play();
            }
        }

        // Reselects curHeroId among the freshly drawn slots, then lets jineng check that the hero
        // still exists.
        SelectHero();
    }

    private void OnDragStart(EventContext context)
    {
        UI_Btn_ZhenrongItem item = (UI_Btn_ZhenrongItem)context.sender;
        UI_ZhenrongItem main = item.m_item;

        // PreventDefault stops the item's own drag; a pooled copy is dragged instead while the
        // list item stays in place and is redrawn as a gap.
        context.PreventDefault();

        UI_Btn_ZhenrongItem dragAgent = FGUIPoolManager.Instance.CreateComponentFromPool<UI_Btn_ZhenrongItem>("Home", "Btn_ZhenrongItem", true);
        UI_ZhenrongItem dragMain = dragAgent.m_item;

        MsgHero hero = (MsgHero)item.data;
        dragAgent.data = hero;

        dragMain.m_ctrl_state.selectedIndex = main.m_ctrl_state.selectedIndex;
        UiUtil.SetHeroIcon(dragMain.m_icon, hero, EnumYongbingShowType.level);

        // context.data is passed on as the touch id; OnDragMove and OnDragEnd read the hero from
        // context.sender's data, which is set on the agent above.
        FGUIDragDropManager.inst.StartDrag(dragAgent, item.data, OnDragMove, OnDragEnd, (int)context.data);

        // The first gap is the hero's own slot, so the other heroes stay where they were.
        List<long> tiaozhengHeroIdList = this.tiaozhengHeroIdList;
        int dragToIndex = -1;
        if(tiaozhengHeroIdList.Contains(hero.id))
        {
            dragToIndex = tiaozhengHeroIdList.IndexOf(hero.id);
        }
        SetZhenrongList(tiaozhengHeroIdList, hero.id, dragToIndex);
    }

    private void OnDragMove(EventContext context)
    {
        // Walks up the parent chain from the touched object, since the touch target can be a child
        // of a slot item.
        for(GObject obj = GRoot.inst.touchTarget; obj != null; obj = obj.parent)
        {
            if(obj is UI_Btn_ZhenrongItem)
            {
                UI_Btn_ZhenrongItem item = (UI_Btn_ZhenrongItem)obj;
                UI_ZhenrongItem main = item.m_item;
                if(m_main.m_list.IsChildInView(item))
                {
                    int listIndex = m_main.m_list.GetChildIndex(item);
                    // Only filled slots move the gap; hovering an empty or locked slot, the gap
                    // included, keeps the current layout. Example: dragging 22 from [11,22,33]
                    // over slot 0 redraws as [0,11,33].
                    if(main.m_ctrl_state.selectedIndex == 2)
                    {
                        if(listIndex != curDragToIndex)
                        {
                            curDragToIndex = listIndex;

                            UI_Btn_ZhenrongItem dragging = (UI_Btn_ZhenrongItem)context.sender;
                            MsgHero hero = (MsgHero)dragging.data;

                            List<long> tiaozhengHeroIdList = this.tiaozhengHeroIdList;
                            SetZhenrongList(tiaozhengHeroIdList, hero.id, listIndex);
                        }
                        // Stops at the first filled slot found, whether or not it moved the gap.
                        return;
                    }
                }
            }
        }
    }

    private void OnDragEnd(EventContext context)
    {
        UI_Btn_ZhenrongItem dragging = (UI_Btn_ZhenrongItem)context.sender;
        MsgHero hero = (MsgHero)dragging.data;

        // The dragged hero becomes the selection, and the redraw without a gap shows
        // tiaozhengHeroIdList as OnDrop left it.
        curHeroId = hero.id;
        SetZhenrongList(tiaozhengHeroIdList, 0, -1);

        // The agent returns to the pool it was taken from in OnDragStart.
        FGUIPoolManager.Instance.RemoveComponentToPool(FGUIDragDropManager.inst.dragAgent);
    }

    private void OnDrop(EventContext context)
    {
        UI_Btn_ZhenrongItem item = (UI_Btn_ZhenrongItem)context.sender;
        MsgHero drop = (MsgHero)context.data;

        // Edits only the working copy; nothing is sent until adjust mode is left. Example:
        // [11,22,33] with 11 dropped on slot 2 becomes [22,33], and since 2 is not below the count
        // 2, 11 is appended, giving [22,33,11]; a drop on any slot past the end also appends.
        int dropIndex = m_main.m_list.GetChildIndex(item);

        List<long> heroIdList = tiaozhengHeroIdList;
        int dragIndex = heroIdList.IndexOf(drop.id);

        heroIdList.Remove(drop.id);

        int teamIndex = m_main.m_ctrl_team.selectedIndex;

        if(dropIndex < heroIdList.Count)
        {
            heroIdList.Insert(dropIndex, drop.id);
        }
        else
        {
            heroIdList.Add(drop.id);
        }
    }

    private void SelectHero()
    {
        int selectIndex = GetItemIndex(curHeroId);
        if(selectIndex >= 0)
        {
            UI_Btn_ZhenrongItem item = (UI_Btn_ZhenrongItem)m_main.m_list.GetChildAt(selectIndex);
            OnSelectedHero(item);
        }
        jineng.CheckHeroExist();
    }

    /// <summary>
    /// Returns the index of the filled slot holding heroId, or -1 when none does or heroId is -1.
    /// </summary>
    private int GetItemIndex(long heroId)
    {
        if(heroId == -1)
        {
            return -1;
        }

        for(int i = 0; i < m_main.m_list.numItems; i++)
        {
            UI_Btn_ZhenrongItem item = (UI_Btn_ZhenrongItem)m_main.m_list.GetChildAt(i);
            UI_ZhenrongItem main = item.m_item;
            // Only state-2 slots are checked, so item.data on empty or locked slots is never cast.
            if(main.m_ctrl_state.selectedIndex != 2)
            {
                continue;
            }

            MsgHero hero = (MsgHero)item.data;
            if(hero.id == heroId)
            {
                return i;
            }
        }

        return -1;
    }

    private void OnTeamChanged()
    {
        MsgPlayer player = dm.GetData<MsgPlayer>();
        // Acts only when the tab differs from player.curGroupIndex, so a tab that already matches,
        // such as the one OnShow selects, sends nothing.
        if(player.curGroupIndex != m_main.m_ctrl_team.selectedIndex)
        {
            // The stored index is changed locally at once, without waiting for a reply, and it
            // supplies the tab title for the popup.
            player.curGroupIndex = m_main.m_ctrl_team.selectedIndex;

            RequestChangeGroup request = new RequestChangeGroup();
            request.Request(player.curGroupIndex);

            updateFightSignal.Dispatch();

            ui.ShowWindowForce("PopupMessage", (int)EnumPopupMessageType.INFO, string.Format("{0}{1}", LanguageUtil.GetText(EnumLanguageTextId.qiehuanzhi), GetTeam(player.curGroupIndex).title));

            // Selection resets to the new group's first hero before Init redraws that group.
            SetSelectFirst();
            Init();

            refreshZhenrongState.Dispatch();
        }
    }

    private void SetSelectFirst()
    {
        curHeroId = 0;

        List<long> heroIdList = HeroIdList;

        // An empty group leaves curHeroId at 0, meaning no selection.
        if(heroIdList.Count > 0)
        {
            curHeroId = heroIdList[0];
        }
    }

    private void OnSelectedZhenrongItem()
    {
        // Ignores out-of-range indices and any click in adjust mode, where slots respond only to
        // drag and drop.
        if(m_main.m_list.selectedIndex < 0 || m_main.m_list.selectedIndex >= m_main.m_list.numItems)
        {
            return;
        }

        if(m_main.m_ctrl_tiaozheng.selectedIndex == 1)
        {
            return;
        }

        UI_Btn_ZhenrongItem item = (UI_Btn_ZhenrongItem)m_main.m_list.GetChildAt(m_main.m_list.selectedIndex);
        UI_ZhenrongItem main = item.m_item;
        switch(main.m_ctrl_state.selectedIndex)
        {
        case 0:
            OnSelectedLocked();
            break;
        case 1:
            OnSelectedEmpty();
            break;
        case 2:
            OnSelectedHero(item);
            break;
        }
    }

    private void OnSelectedEmpty()
    {
        List<long> heroIdList = HeroIdList;
        Dictionary<long, MsgHero> heroDict = HeroDict;
        // Equal counts mean every owned hero is already in this group, so there is nothing to
        // choose.
        if(heroIdList.Count == heroDict.Count)
        {
            ui.ShowWindowForce("PopupMessage", (int)EnumPopupMessageType.INFO, LanguageUtil.GetText(EnumLanguageTextId.wukeyongyongbing));
        }
        else
        {
            MsgPlayer player = dm.GetData<MsgPlayer>();
            MsgHeroGroup group = player.heroGroups[m_main.m_ctrl_team.selectedIndex];
            // OnAddHero clears curHeroId first, so the chosen hero is appended instead of
            // replacing the selection.
            ui.ShowWindow("YongbingXuanze", CreateXuanzeListWithoutGroup(heroIdList), (Action<MsgHero>)(OnAddHero), EnumYongbingShowType.fight);
        }
    }

    private List<MsgHero> CreateXuanzeListWithoutGroup(List<long> heroIdList)
    {
        List<MsgHero> xuanzeList = new List<MsgHero>();
        MsgPlayer player = dm.GetData<MsgPlayer>();
        // Keeps owned heroes whose id is not in the group, then sorts them with
        // HeroUtil.OrderByDescending.
        foreach(KeyValuePair<long, MsgHero> kv in player.heroDict)
        {
            if(!heroIdList.Contains(kv.Key))
            {
                xuanzeList.Add(kv.Value);
            }
        }

        return HeroUtil.OrderByDescending(xuanzeList);
    }

    private void OnSelectedLocked()
    {
        if(m_main.m_list.selectedIndex == -1)
        {
            return;
        }

        MsgPlayer player = dm.GetData<MsgPlayer>();
        // Looks up the row for one more than the unlocked count, the next slot to open; when there
        // is no row the click does nothing.
        DictGroupHeroCount dictGroupHeroCount = db.Get<DictGroupHeroCount>(player.maxGroupHeroCount + 1);
        if(dictGroupHeroCount != null)
        {
            // The description popup and the purchase confirmation can both show for the same row.
            if(dictGroupHeroCount.completedSectionId > 0)
            {
                ui.ShowWindowForce("PopupMessage", (int)EnumPopupMessageType.INFO, dictGroupHeroCount.descr);
            }

            if(dictGroupHeroCount.costPropList.Count > 0)
            {
                ConfirmBoxObject confirmBoxObject = new ConfirmBoxObject();
                // Confirming sends RequestBuyWeizhi; cancelling does nothing.
                confirmBoxObject.onOk = delegate()
                {
                    RequestBuyWeizhi request = new RequestBuyWeizhi();
                    request.Request();
                };
                confirmBoxObject.onCancel = null;
                ui.ShowWindow("WeizhiKaiqiConfirm", confirmBoxObject, dictGroupHeroCount);
            }
        }
    }

    private void OnSelectedHero(UI_Btn_ZhenrongItem item)
    {
        MsgHero hero = (MsgHero)item.data;
        curHeroId = hero.id;

        // Marks only the clicked item as selected and clears the mark on every other item.
        for(int i = 0; i < m_main.m_list.numItems; i++)
        {
            UI_Btn_ZhenrongItem ii = (UI_Btn_ZhenrongItem)m_main.m_list.GetChildAt(i);
            UI_ZhenrongItem main = ii.m_item;
            main.m_ctrl_selected.selectedIndex = ii == item ? 1 : 0;
        }

        jineng.OnSelectedHero();
    }

    private void OnClickFenglinhuoshan()
    {
        ui.ShowWindow("YongbingShuxing", HeroShuxingType.FENGLINHUOSHAN);
    }

    private void OnClickGenghuanyongbing()
    {
        MsgPlayer player = dm.GetData<MsgPlayer>();
        Dictionary<long, MsgHero> heroDict = player.heroDict;
        List<long> heroIdList = HeroIdList;
        if(heroIdList.Count == heroDict.Count)
        {
            ui.ShowWindowForce("PopupMessage", (int)EnumPopupMessageType.INFO, LanguageUtil.GetText(EnumLanguageTextId.wukeyongyongbing));
        }
        else
        {
            // AddSelectedHeroToGroup keeps curHeroId, so the chosen hero replaces the selected
            // one, or is appended when none is selected.
            ui.ShowWindow("YongbingXuanze", CreateXuanzeListWithoutGroup(heroIdList), (Action<MsgHero>)AddSelectedHeroToGroup, EnumYongbingShowType.fight);
        }
    }

    private void OnClickXiazhen()
    {
        if(curHeroId == 0)
        {
            return;
        }

        MsgPlayer player = dm.GetData<MsgPlayer>();
        Dictionary<long, MsgHero> heroDict = player.heroDict;
        MsgHero hero = heroDict[curHeroId];
        List<long> heroIdList = HeroIdList;

        // A group must keep at least one hero, so removing the last one is refused.
        if(heroIdList.Count == 1)
        {
            ui.ShowWindowForce("PopupMessage", (int)EnumPopupMessageType.INFO, LanguageUtil.GetText(EnumLanguageTextId.zhenrongbunengkong));
            return;
        }
        else
        {
            List<MsgGroupHeroUpdate> updateList = new List<MsgGroupHeroUpdate>();
            // The selection moves to the hero that shifts into the freed index, or to the new last
            // hero. Example: [11,22,33] with 33 removed at index 2 leaves [11,22] and selects 22;
            // with 11 removed, 22 moves into index 0 and is selected.
            int dragIndex = heroIdList.IndexOf(curHeroId);
            heroIdList.Remove(curHeroId);

            if(dragIndex >= heroIdList.Count)
            {
                curHeroId = heroIdList[heroIdList.Count - 1];
            }
            else
            {
                curHeroId = heroIdList[dragIndex];
            }

            // heroIndex is the position the hero held before removal.
            updateList.Add(new MsgGroupHeroUpdate() { groupIndex = m_main.m_ctrl_team.selectedIndex, heroIndex = dragIndex, updateMode = UpdateMode.DRAG, heroId = hero.id });

            RequestUpdateGroupHero request = new RequestUpdateGroupHero();
            request.Request(m_main.m_ctrl_team.selectedIndex, updateList);
        }
    }

    private void OnAddHero(MsgHero hero)
    {
        curHeroId = 0;
        AddSelectedHeroToGroup(hero);
    }

    private void AddSelectedHeroToGroup(MsgHero hero)
    {
        int groupIndex = m_main.m_ctrl_team.selectedIndex;
        List<MsgGroupHeroUpdate> updateList = new List<MsgGroupHeroUpdate>();

        List<long> heroIdList = HeroIdList;
        // With no selection the hero is appended and its index is the new last position; otherwise
        // it overwrites the selected hero's slot in the live list.
        if(curHeroId == 0)
        {
            heroIdList.Add(hero.id);

            int heroIndex = heroIdList.IndexOf(hero.id);
            updateList.Add(new MsgGroupHeroUpdate() { groupIndex = groupIndex, heroIndex = heroIndex, updateMode = UpdateMode.ADD, heroId = hero.id });
        }
        else
        {
            int heroIndex = heroIdList.IndexOf(curHeroId);
            heroIdList[heroIndex] = hero.id;

            updateList.Add(new MsgGroupHeroUpdate() { groupIndex = groupIndex, heroIndex = heroIndex, updateMode = UpdateMode.REPLACE, heroId = hero.id });
        }

        // The new hero becomes the selection, so a later redraw marks it.
        curHeroId = hero.id;

        RequestUpdateGroupHero request = new RequestUpdateGroupHero();
        request.Request(groupIndex, updateList);
    }

    /// <summary>
    /// Opens YongbingTianfu only when a hero is selected.
    /// </summary>
    public void ShowYongbingTianfu()
    {
        MsgHero hero = SelectedHero;
        if(hero != null)
        {
            ui.ShowWindow("YongbingTianfu", hero);
        }
    }

    public void ShowJinengHezuoShuoming(int skillComboId)
    {
        ui.ShowWindow("JinengHezuoShuoming", skillComboId);
    }

    private void OnClickTiaozheng()
    {
        // Entering adjust mode copies the live order, so drags leave player data untouched until
        // the mode is left.
        if(m_main.m_ctrl_tiaozheng.selectedIndex == 0)
        {
            m_main.m_ctrl_tiaozheng.selectedIndex = 1;
            tiaozhengHeroIdList = new List<long>(HeroIdList);
            SetZhenrongList(tiaozhengHeroIdList, 0, -1);
        }
        else
        {
            // The controller is reset before the redraw so SetZhenrongList clears the drag
            // handlers and stops the shake.
            m_main.m_ctrl_tiaozheng.selectedIndex = 0;

            List<long> heroIdList = HeroIdList;
            int groupIndex = m_main.m_ctrl_team.selectedIndex;
            List<MsgGroupHeroUpdate> updateList = new List<MsgGroupHeroUpdate>();
            // Writes back each position whose id differs, comparing only indices present in both
            // lists. Example: live [11,22,33] and working [22,33,11] differ at every index, giving
            // three REPLACE updates at 0, 1 and 2.
            for(int i = 0; i < heroIdList.Count; i++)
            {
                if(i < tiaozhengHeroIdList.Count && heroIdList[i] != tiaozhengHeroIdList[i])
                {
                    heroIdList[i] = tiaozhengHeroIdList[i];

                    updateList.Add(new MsgGroupHeroUpdate() { groupIndex = groupIndex, heroIndex = i, updateMode = UpdateMode.REPLACE, heroId = tiaozhengHeroIdList[i] });
                }
            }
            SetZhenrongList(heroIdList, 0, -1);

            // No request is sent when the order did not change.
            if(updateList.Count > 0)
            {
                RequestUpdateGroupHero request = new RequestUpdateGroupHero();
                request.Request(groupIndex, updateList);
            }
        }
    }
}
