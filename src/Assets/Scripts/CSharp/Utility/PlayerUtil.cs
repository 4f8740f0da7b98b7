/*
 * Reads and updates a player's client-side state and derives red-dot flags from it. That state is
 * prop counts in dictionaries keyed by prop id, hero dictionaries, unlock flags, completed levels
 * and hero groups. Server update lists (MsgPropUpdate, MsgHeroUpdate, MsgUnlockUpdate) are applied
 * in place to the caller's collections, and each entry's updateMode selects add, update or remove.
 * Cost lists are [id, count] pairs: the GetPropCount and IsPropReady overloads read them, and
 * UseProp deducts them. The red-dot checks look up each hero's DictHero through DbManager, ask
 * HeroUtil which upgrade path is open, and test that path's table row against the player's props.
 */
using System.Collections.Generic;
using System.Linq;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using HellWarriors.Enum;

public class PlayerUtil
{
    /// <summary>
    /// Returns the held number for the prop id, or 0 when the dictionary is null or has no entry
    /// for it.
    /// </summary>
    public static long GetPropCount(Dictionary<long, MsgProp> propDict, long id)
    {
        if (propDict == null)
        {
            return 0;
        }

        if (propDict.ContainsKey(id))
        {
            return propDict[id].number;
        }

        return 0;
    }

    /// <summary>
    /// Returns the count of the first entry whose id matches, or 0 for a null, empty or
    /// non-matching list. The List&lt;int[]&gt; overload below does the same for int entries.
    /// </summary>
    public static long GetPropCount(List<long[]> propList, long id)
    {
        if (propList == null || propList.Count == 0)
        {
            return 0;
        }

        for (int i = 0; i < propList.Count; i++)
        {
            var item = propList[i];
            if (item[0] == id)
            {
                return item[1];
            }
        }

        return 0;
    }

    public static long GetPropCount(List<int[]> propList, long id)
    {
        if (propList == null || propList.Count == 0)
        {
            return 0;
        }

        for (int i = 0; i < propList.Count; i++)
        {
            var item = propList[i];
            if (item[0] == id)
            {
                return item[1];
            }
        }

        return 0;
    }

    
    /// <summary>
    /// Sums the held numbers of all props whose DictProp.propProperty is one of propPropertys. For
    /// example, props with propProperty 1 (number 4) and 2 (number 6) give 10 for (1, 2) and 4 for
    /// (1). Each held prop id is looked up in DictProp, and calling with no properties yields 0.
    /// </summary>
    public static long GetAllPropCount(Dictionary<long, MsgProp> propDict, params int[] propPropertys)
    {
        long propCount = 0;
        if (propDict == null)
        {
            return 0;
        }

        var l = new List<int>(propPropertys);
        foreach (var p in propDict)
        {
            var dictProp = DbManager.Instance.Get<DictProp>(p.Key);
            if (!l.Contains(dictProp.propProperty))
            {
                continue;
            }
            propCount += p.Value.number;
        }
        return propCount;
    }

    /// <summary>
    /// Applies each update through UpdateProp and collects each dictId with a nonzero changedCount
    /// once. propUpdateIds is a new list even when there is nothing to apply.
    /// </summary>
    public static void UpdateProps(Dictionary<long, MsgProp> propDict, List<MsgPropUpdate> propUpdates, out List<int> propUpdateIds)
    {
        propUpdateIds = new List<int>();
        if (propUpdates == null || propUpdates.Count == 0)
        {
            return;
        }
        for (int i = 0; i < propUpdates.Count; i++)
        {
            MsgPropUpdate propUpdate = propUpdates[i];
            UpdateProp(propDict, propUpdate);

            if (propUpdate.changedCount != 0)
            {
                if (!propUpdateIds.Contains(propUpdate.prop.dictId))
                {
                    propUpdateIds.Add(propUpdate.prop.dictId);
                }
            }
        }
    }

    /// <summary>
    /// In add and update modes the message's prop object inserts or replaces the entry; the indexer
    /// set in update mode also inserts. In remove mode the entry is replaced only if present, so
    /// the message carries the remaining total, and the entry is dropped when that total is 0 or
    /// less. For example, with 3 held, a remove with number 0 deletes the key and one with number 2
    /// leaves 2. Other modes change nothing, and propDict must not be null.
    /// </summary>
    public static void UpdateProp(Dictionary<long, MsgProp> propDict, MsgPropUpdate propUpdate)
    {
        switch ((EnumDataUpdateMode)propUpdate.updateMode)
        {
            case EnumDataUpdateMode.add:
                if (propDict.ContainsKey(propUpdate.prop.dictId))
                {
                    propDict[propUpdate.prop.dictId] = propUpdate.prop;
                }
                else
                {
                    propDict.Add(propUpdate.prop.dictId, propUpdate.prop);
                }
                break;
            case EnumDataUpdateMode.update:
                propDict[propUpdate.prop.dictId] = propUpdate.prop;
                break;
            case EnumDataUpdateMode.remove:
                if (propDict.ContainsKey(propUpdate.prop.dictId))
                {
                    propDict[propUpdate.prop.dictId] = propUpdate.prop;
                    if (propDict[propUpdate.prop.dictId].number <= 0)
                    {
                        propDict.Remove(propUpdate.prop.dictId);
                    }
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Sets an absolute count: it creates propDict if it is missing, then either writes the number
    /// into the existing MsgProp object in place or adds a new MsgProp with that id and count.
    /// </summary>
    public static void SetProp(MsgPlayer player, int propId, long propCount)
    {
        if (player.propDict == null)
        {
            player.propDict = new Dictionary<long, MsgProp>();
        }

        if (player.propDict.ContainsKey(propId))
        {
            player.propDict[propId].number = propCount;
        }
        else
        {
            player.propDict.Add(
                propId,
                new MsgProp()
                {
                    dictId = propId,
                    number = propCount
                });
        }
    }
    
    /// <summary>
    /// Adds the level id only once, so the list stays free of duplicates.
    /// </summary>
    public static void UpdateCompletedPutongLevel(MsgPlayer player, int mineLevelId)
    {
        if (!player.completedPutongLevelList.Contains(mineLevelId))
        {
            player.completedPutongLevelList.Add(mineLevelId);
        }
    }

    /// <summary>
    /// Keeps the highest completed id, so a lower level cannot reduce it; e.g. a stored 12 stays 12
    /// when 9 is passed and becomes 15 when 15 is passed.
    /// </summary>
    public static void UpdateCompletedWuxianLevel(MsgPlayer player, int wuxianLevelId)
    {
        player.completedMaxWuxianLevelId = UnityEngine.Mathf.Max(player.completedMaxWuxianLevelId, wuxianLevelId);
    }
    
    /// <summary>
    /// A count of 0 is always met, even with a null dictionary; any other count needs the prop to
    /// be present with at least that many held.
    /// </summary>
    public static bool IsPropReady(Dictionary<long, MsgProp> propDict, long propId, long count)
    {
        if (count == 0)
        {
            return true;
        }

        if (propDict == null)
        {
            return false;
        }
        
        if (propDict.ContainsKey(propId) && propDict[propId].number >= count)
        {
            return true;

        }
        return false;
    }

    /// <summary>
    /// True when every [id, count] entry is met; checking stops at the first entry that is not. A
    /// null or empty cost list needs nothing, and the List&lt;int[]&gt; overload below works the
    /// same way.
    /// </summary>
    public static bool IsPropReady(Dictionary<long, MsgProp> propDict, List<long[]> costPropList)
    {
        if (costPropList == null || costPropList.Count == 0)
        {
            return true;
        }
        for (int i = 0; i < costPropList.Count; i++)
        {
            var prop = costPropList[i];
            if (!IsPropReady(propDict, prop[0], prop[1]))
            {
                return false;
            }
        }

        return true;
    }

    public static bool IsPropReady(Dictionary<long, MsgProp> propDict, List<int[]> costPropList)
    {
        if (costPropList == null || costPropList.Count == 0)
        {
            return true;
        }
        for (int i = 0; i < costPropList.Count; i++)
        {
            var prop = costPropList[i];
            if (!IsPropReady(propDict, prop[0], prop[1]))
            {
                return false;
            }
        }

        return true;
    }
    
    /// <summary>
    /// 当前这个属性消耗，是不是满足条件
    /// </summary>
    public static bool IsPropReady(Dictionary<long, MsgProp> propDict, List<int[]> costPropList, int id)
    {
        if (costPropList == null || costPropList.Count == 0)
        {
            return true;
        }

        long propCount = GetPropCount(propDict, id);
        // With an int id this resolves to the int GetPropCount at the end of the class, which also
        // requires the entry to have exactly two elements. A cost list that does not mention id
        // gives a cost of 0, which is always met.
        int costCount = GetPropCount(costPropList, id);

        return propCount >= costCount;
    }

    /// <summary>
    /// 当前这个属性消耗，是不是满足条件
    /// </summary>
    public static bool IsPropReady(Dictionary<long, MsgProp> propDict, List<long[]> costPropList, int id)
    {
        if (costPropList == null || costPropList.Count == 0)
        {
            return true;
        }

        long propCount = GetPropCount(propDict, id);
        // Same single-entry check for long cost entries, read through the List<long[]>
        // GetPropCount.
        long costCount = GetPropCount(costPropList, id);

        return propCount >= costCount;
    }

    /// <summary>
    /// Deducts count from the held number in place. The entry must exist or the indexer throws
    /// KeyNotFoundException, and the amount is not compared with what is held; IsPropReady does
    /// that comparison.
    /// </summary>
    public static void UseProp(Dictionary<long, MsgProp> propDict, int propId, int count)
    {
        MsgProp prop = propDict[propId];
        prop.number -= count;
    }

    /// <summary>
    /// Deducts every [id, count] entry in list order; each id must already be present in propDict.
    /// </summary>
    public static void UseProp(Dictionary<long, MsgProp> propDict, List<int[]> costPropList)
    {
        for (int i = 0; i < costPropList.Count; i++)
        {
            int itemId = costPropList[i][0];
            int itemCount = costPropList[i][1];

            propDict[itemId].number -= itemCount;
        }
    }

    /// <summary>
    /// A null dictionary counts as zero heroes.
    /// </summary>
    public static int GetAllHeroCount(Dictionary<long, MsgHero> heroDict)
    {
        if (heroDict == null)
        {
            return 0;
        }

        return heroDict.Count;
    }
    
    /// <summary>
    /// Applies each hero update in list order through UpdateHero; a null or empty list changes
    /// nothing.
    /// </summary>
    public static void UpdateHeros(Dictionary<long, MsgHero> heroDict, List<MsgHeroUpdate> heroUpdateList)
    {
        if (heroUpdateList == null || heroUpdateList.Count == 0)
        {
            return;
        }
        for (int i = 0; i < heroUpdateList.Count; i++)
        {
            UpdateHero(heroDict, heroUpdateList[i]);
        }
    }

    /// <summary>
    /// Appends each group id that is not already present, so gettedHeroGroupList stays
    /// duplicate-free and keeps its order.
    /// </summary>
    public static void UpdateGettedHeroGroups(List<int> gettedHeroGroupList, List<int> gettedHeroGroupAddList)
    {
        if (gettedHeroGroupAddList == null || gettedHeroGroupAddList.Count == 0)
        {
            return;
        }
        for (int i = 0; i < gettedHeroGroupAddList.Count; i++)
        {
            
            if (!gettedHeroGroupList.Contains(gettedHeroGroupAddList[i]))
                gettedHeroGroupList.Add(gettedHeroGroupAddList[i]);
        }
    }

    /// <summary>
    /// Add and update both insert or replace the entry keyed by hero.id. Remove deletes the entry
    /// only when it is present, and other modes do nothing.
    /// </summary>
    public static void UpdateHero(Dictionary<long, MsgHero> heroDict, MsgHeroUpdate heroUpdate)
    {
        if (heroUpdate == null) return;
        switch ((EnumDataUpdateMode)heroUpdate.updateMode)
        {
            case EnumDataUpdateMode.add:
                if (heroDict.ContainsKey(heroUpdate.hero.id))
                {
                    heroDict[heroUpdate.hero.id] = heroUpdate.hero;
                }
                else
                {
                    heroDict.Add(heroUpdate.hero.id, heroUpdate.hero);
                }
                break;
            case EnumDataUpdateMode.update:
                if (heroDict.ContainsKey(heroUpdate.hero.id))
                {
                    heroDict[heroUpdate.hero.id] = heroUpdate.hero;
                }
                else
                {
                    heroDict.Add(heroUpdate.hero.id, heroUpdate.hero);
                }
                break;
            case EnumDataUpdateMode.remove:
                if (heroDict.ContainsKey(heroUpdate.hero.id))
                {
                    heroDict.Remove(heroUpdate.hero.id);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Always returns a new dictionary keyed by hero id, which is empty for a null list; a
    /// duplicate id makes Dictionary.Add throw ArgumentException.
    /// </summary>
    public static Dictionary<long, MsgHero> HeroListToDict(List<MsgHero> heroList)
    {
        Dictionary<long, MsgHero> heroDict = new Dictionary<long, MsgHero>();
        if (heroList == null) return heroDict;
        for (int i = 0; i < heroList.Count; i++)
        {
            heroDict.Add(heroList[i].id, heroList[i]);
        }
        return heroDict;
    }

    /// <summary>
    /// 当前玩家履历
    /// </summary>
    public static DictPlayer GetDictPlayer(MsgPlayer player)
    {
        // Loads the DictPlayer row whose vipLevel equals the player's; the int overload below runs
        // the same query for a given level.
        string sql = string.Format("select * from DictPlayer  where vipLevel = {0}", player.vipLevel);
        DictPlayer dictPlayer = DbManager.Instance.Get<DictPlayer>(sql);

        return dictPlayer;
    }

    /// <summary>
    /// 当前玩家履历
    /// </summary>
    public static DictPlayer GetDictPlayer(int vipLevel)
    {
        string sql = string.Format("select * from DictPlayer  where vipLevel = {0}", vipLevel);
        DictPlayer dictPlayer = DbManager.Instance.Get<DictPlayer>(sql);

        return dictPlayer;
    }
    
    /// <summary>
    /// lockType indexes the array directly and must lie within its bounds.
    /// </summary>
    public static bool GetUnlockState(bool[] unlockArray, int lockType)
    {
        return unlockArray[lockType];
    }

    public static void UpdateUnlocks(bool[] unlockArray, List<MsgUnlockUpdate> unlockUpdateList)
    {
        if (unlockUpdateList == null || unlockUpdateList.Count == 0)
        {
            return;
        }
        for (int i = 0; i < unlockUpdateList.Count; i++)
        {
            // Each update writes its unlockState at its index, so a later update for the same
            // index overwrites an earlier one.
            unlockArray[unlockUpdateList[i].index] = unlockUpdateList[i].unlockState;
        }
    }

    /// <summary>
    /// comboSkillActiveState is read at the hero's position in heroIdList, so the two lists must
    /// stay aligned. Returns null when the hero is not in the current group.
    /// </summary>
    public static int[] GetCurHeroGroupHeroActiveState(MsgPlayer player, MsgHero hero)
    {
        MsgHeroGroup curHeroGroup = player.heroGroups[player.curGroupIndex];
        if (curHeroGroup.heroIdList.Contains(hero.id))
        {
            var index = curHeroGroup.heroIdList.IndexOf(hero.id);

            return curHeroGroup.comboSkillActiveState[index].activeArray;
        }
        else
        {
            return null;
        }
    }

    public static MsgHero GetHero(MsgPlayer player, long heroId)
    {
        if (player.heroDict.ContainsKey(heroId))
        {
            return player.heroDict[heroId];
        }

        return null;
    }

    public static int GetHeroIndexInCurGroup(MsgPlayer player, int heroId)
    {
        MsgHeroGroup curHeroGroup = player.heroGroups[player.curGroupIndex];
        // IndexOf returns -1 when the hero is not in the current group.
        int index = curHeroGroup.heroIdList.IndexOf(heroId);

        return index;
    }

    /// <summary>
    /// True if any hero in the current group has a DictHero whose heroGroupId matches. Every id in
    /// the group must be in heroDict, because the hero returned by GetHero is dereferenced
    /// directly.
    /// </summary>
    public static bool CurGroupHeroContains(MsgPlayer player, int heroGroupId)
    {
        List<long> heroIdList = player.heroGroups[player.curGroupIndex].heroIdList;
        for (int i = 0; i < heroIdList.Count; i++)
        {
            MsgHero hero = GetHero(player, heroIdList[i]);
            DictHero dictHero = DbManager.Instance.Get<DictHero>(hero.dictId);
            if (dictHero.heroGroupId == heroGroupId)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Same check over every owned hero instead of only the current group.
    /// </summary>
    public static bool PlayerHeroContains(MsgPlayer player, int heroGroupId)
    {
        foreach (var p in player.heroDict)
        {
            DictHero dictHero = DbManager.Instance.Get<DictHero>(p.Value.dictId);
            if (dictHero.heroGroupId == heroGroupId)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// A null heroIdList counts as full only when maxGroupHeroCount is 0 or less. Otherwise full
    /// means count &gt;= maxGroupHeroCount, e.g. 5 of 5 is full and 4 of 5 is not.
    /// </summary>
    public static bool IsCurHeroGroupFull(MsgPlayer player)
    {
        MsgHeroGroup curHeroGroup = player.heroGroups[player.curGroupIndex];
        if (curHeroGroup.heroIdList == null && player.maxGroupHeroCount > 0)
        {
            return false;
        }

        if (curHeroGroup.heroIdList == null)
        {
            return true;
        }

        return curHeroGroup.heroIdList.Count >= player.maxGroupHeroCount;
    }

    /// <summary>
    /// Compares counts only: a null list gives true, and otherwise the group must hold as many ids
    /// as the player owns heroes.
    /// </summary>
    public static bool IsAllHeroInCurHeroGroup(MsgPlayer player)
    {
        MsgHeroGroup curHeroGroup = player.heroGroups[player.curGroupIndex];
        Dictionary<long, MsgHero> heroDict = player.heroDict;
        if (curHeroGroup.heroIdList == null)
        {
            return true;
        }

        return heroDict.Count == curHeroGroup.heroIdList.Count;
    }

    /// <summary>
    /// The dot needs refreshTimes above 0 and a non-empty generated list. Each entry is looked up
    /// as a DictHeroGen, and its DictHero's yuanliZhaohuanCost is checked against the held count of
    /// prop 5; one affordable hero is enough.
    /// </summary>
    public static bool IsYuanlizhaohuanRedDot(MsgPlayer player)
    {
        if (player.yuanliZhaohuanTimeUp.refreshTimes <= 0)
        {
            return false;
        }
        if (player.yuanliZhaohuanHeroGenList == null)
        {
            return false;
        }
        if (player.yuanliZhaohuanHeroGenList.Count == 0)
        {
            return false;
        }
        for (int i = 0; i < player.yuanliZhaohuanHeroGenList.Count; i++)
        {
            var heroGenList = player.yuanliZhaohuanHeroGenList[i];
            var dictHeroGen = DbManager.Instance.Get<DictHeroGen>(heroGenList);
            var dictHero = DbManager.Instance.Get<DictHero>(dictHeroGen.dictHeroId);
            bool isResReady = IsPropReady(player.propDict, 5, dictHero.yuanliZhaohuanCost);
            if (isResReady)
            {
                return true;
            }
        }

        return false;
    }

    //升阶的红点
    public static bool IsGroupHeroShengjiRedDot(MsgPlayer player)
    {
        // Only heroes for which CheckHeroShengjiState returns 0 are tested, against the
        // DictHeroLevel row for their juexingTimes, level and upgradeGroupId, and isProperty
        // rather than isProp decides the dot. Every id in the current group must be in heroDict.
        MsgHeroGroup curHeroGroup = player.heroGroups[player.curGroupIndex];
        if (curHeroGroup.heroIdList == null)
        {
            return false;
        }

        for (int i = 0; i < curHeroGroup.heroIdList.Count; i++)
        {
            MsgHero hero = player.heroDict[curHeroGroup.heroIdList[i]];
            DictHero dictHero = DbManager.Instance.Get<DictHero>(hero.dictId);
            if (HeroUtil.CheckHeroShengjiState(hero, dictHero) != 0)
            {
                continue;
            }

            bool isProp;
            bool isProperty;

            DictHeroLevel dictHeroLevel = HeroUtil.GetDictHeroLevel(hero.juexingTimes, hero.level, dictHero.upgradeGroupId);
            HeroUtil.CheckHeroUpgradeLevelCondition(player.propDict, hero, out isProp, out isProperty, dictHeroLevel);
            if (isProperty)
            {
                return true;
            }
        }

        return false;
    }

    //觉醒的红点
    public static bool IsGroupHeroJuexingRedDot(MsgPlayer player)
    {
        // Same as the shengji check, but for heroes in state 1, tested against the DictHeroJuexing
        // row for their juexingTimes; isProperty again decides.
        MsgHeroGroup curHeroGroup = player.heroGroups[player.curGroupIndex];
        if (curHeroGroup.heroIdList == null)
        {
            return false;
        }

        for (int i = 0; i < curHeroGroup.heroIdList.Count; i++)
        {
            MsgHero hero = player.heroDict[curHeroGroup.heroIdList[i]];
            DictHero dictHero = DbManager.Instance.Get<DictHero>(hero.dictId);
            if (HeroUtil.CheckHeroShengjiState(hero, dictHero) != 1)
            {
                continue;
            }

            bool isProp;
            bool isProperty;

            DictHeroJuexing dictHeroJuexing = HeroUtil.GetDictHeroJuexing(hero.juexingTimes, dictHero.upgradeGroupId);
            HeroUtil.CheckHeroUpgradeJuexingCondition(player.propDict, hero, out isProp, out isProperty, dictHeroJuexing);
            if (isProperty)
            {
                return true;
            }
        }

        return false;
    }

    //强化的红点
    public static bool IsGroupHeroQianghuaRedDot(MsgPlayer player)
    {
        // Heroes in qianghua state 0 with fewer than 5 qianghuaTimes are tested against their
        // DictHeroQianghua row; here isProp decides the dot.
        MsgHeroGroup curHeroGroup = player.heroGroups[player.curGroupIndex];
        if (curHeroGroup.heroIdList == null)
        {
            return false;
        }

        for (int i = 0; i < curHeroGroup.heroIdList.Count; i++)
        {
            MsgHero hero = player.heroDict[curHeroGroup.heroIdList[i]];
            DictHero dictHero = DbManager.Instance.Get<DictHero>(hero.dictId);
            if (HeroUtil.CheckHeroQianghuaState(hero, dictHero) != 0)
            {
                continue;
            }
            if (hero.qianghuaTimes >= 5)
            {
                continue;
            }

            bool isProp;
            DictHeroQianghua dictHeroQianghua = HeroUtil.GetDictHeroQianghua(hero.qianghuaTimes, dictHero.upgradeGroupId);
            HeroUtil.CheckHeroUpgradeQianghuaCondition(player.propDict, hero, out isProp, dictHeroQianghua);
            if (isProp)
            {
                return true;
            }
        }

        return false;
    }

    //进化的红点
    public static bool IsGroupHeroJinhuaRedDot(MsgPlayer player)
    {
        // Heroes in qianghua state 1 are tested against the DictHeroTupo row for their tupoTimes
        // and qianghuaTimes, and isProp decides.
        MsgHeroGroup curHeroGroup = player.heroGroups[player.curGroupIndex];
        if (curHeroGroup.heroIdList == null)
        {
            return false;
        }

        for (int i = 0; i < curHeroGroup.heroIdList.Count; i++)
        {
            MsgHero hero = player.heroDict[curHeroGroup.heroIdList[i]];
            DictHero dictHero = DbManager.Instance.Get<DictHero>(hero.dictId);
            if (HeroUtil.CheckHeroQianghuaState(hero, dictHero) != 1)
            {
                continue;
            }

            bool isProp;
            DictHeroTupo dictHeroTupo = HeroUtil.GetDictHeroTupo(hero.tupoTimes, hero.qianghuaTimes, dictHero.upgradeGroupId);
            HeroUtil.CheckHeroUpgradeTupoCondition(player.propDict, hero, out isProp, dictHeroTupo);
            if (isProp)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Combines the four group checks above for a single hero. The shengji state selects the level
    /// or juexing test, the qianghua state selects the qianghua or tupo test, and the first test
    /// that passes returns true.
    /// </summary>
    public static bool IsHeroRedDot(MsgPlayer player, MsgHero hero)
    {
        DictHero dictHero = DbManager.Instance.Get<DictHero>(hero.dictId);

        //升阶的红点
        int shengjiState = HeroUtil.CheckHeroShengjiState(hero, dictHero);
        if (shengjiState == 0)
        {
            bool isProp;
            bool isProperty;

            DictHeroLevel dictHeroLevel = HeroUtil.GetDictHeroLevel(hero.juexingTimes, hero.level, dictHero.upgradeGroupId);
            HeroUtil.CheckHeroUpgradeLevelCondition(player.propDict, hero, out isProp, out isProperty, dictHeroLevel);
            if (isProperty)
            {
                return true;
            }
        }

        //觉醒的红点
        if (shengjiState == 1)
        {
            bool isProp;
            bool isProperty;

            DictHeroJuexing dictHeroJuexing = HeroUtil.GetDictHeroJuexing(hero.juexingTimes, dictHero.upgradeGroupId);
            HeroUtil.CheckHeroUpgradeJuexingCondition(player.propDict, hero, out isProp, out isProperty, dictHeroJuexing);
            if (isProperty)
            {
                return true;
            }
        }

        //强化的红点
        int qianghuaState = HeroUtil.CheckHeroQianghuaState(hero, dictHero);
        if (qianghuaState == 0 && hero.qianghuaTimes < 5)
        {
            bool isProp;
            DictHeroQianghua dictHeroQianghua = HeroUtil.GetDictHeroQianghua(hero.qianghuaTimes, dictHero.upgradeGroupId);
            HeroUtil.CheckHeroUpgradeQianghuaCondition(player.propDict, hero, out isProp, dictHeroQianghua);
            if (isProp)
            {
                return true;
            }
        }

        //进化的红点
        if (qianghuaState == 1)
        {
            bool isProp;
            DictHeroTupo dictHeroTupo = HeroUtil.GetDictHeroTupo(hero.tupoTimes, hero.qianghuaTimes, dictHero.upgradeGroupId);
            HeroUtil.CheckHeroUpgradeTupoCondition(player.propDict, hero, out isProp, dictHeroTupo);
            if (isProp)
            {
                return true;
            }
        }

        return false;
    }
    
    /// <summary>
    /// propList must not be null, and a matching entry counts only if it has exactly two elements.
    /// Calls that pass an int id resolve to this overload rather than the long one.
    /// </summary>
    public static int GetPropCount(List<int[]> propList, int propId)
    {
        int[] prop = propList.Where(item => item[0] == propId).FirstOrDefault();
        if (prop != null && prop.Length == 2)
        {
            return prop[1];
        }
        return 0;
    }
}
