/*
 * Static helpers for hero progression, attributes and display, built on table rows read through
 * DbManager and hero state held in MsgHero. The Get* lookups turn a hero's counters (juexingTimes,
 * level, qianghuaTimes, tupoTimes) and its upgradeGroupId into single-row queries. The Check*
 * methods compare those rows' costs against a prop dictionary through PlayerUtil.
 * CalcHeroAttribute sums every table row the hero has passed into a fresh attribute dictionary via
 * AddAttribute, stores per-stage fight totals on the hero and derives hero.fight through
 * CalcFight. The other methods read that dictionary, sort hero lists or spawn role models for UI
 * and fight scenes.
 */
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using HellWarriors.Enum;
using HellWarriorsBase.Message;
using HellWarriorsBase.Table;
using UnityEngine;

public class HeroUtil
{
    /// <summary>
    /// Returns 2 when level and juexingTimes both sit at the table maximum, 0 while level is below
    /// maxLevel, and 1 otherwise. With maxLevel 60 and maxJuexingTimes 5, level 60 at juexingTimes
    /// 3 gives 1, and level 40 gives 0 whatever juexingTimes is.
    /// </summary>
    public static int CheckHeroShengjiState(MsgHero hero, DictHero dictHero)
    {
        if (hero.level == dictHero.maxLevel && hero.juexingTimes == dictHero.maxJuexingTimes)
        {
            return 2;
        }
        else if (hero.level < dictHero.maxLevel)
        {
            return 0;
        }
        else
        {
            return 1;
        }
    }
    /// <summary>
    /// Returns 2 when qianghuaTimes and tupoTimes are both at their maxima. Otherwise it returns 1
    /// if a DictHeroTupo row exists for the current tupoTimes/qianghuaTimes pair in this group, and
    /// 0 if none is found.
    /// </summary>
    public static int CheckHeroQianghuaState(MsgHero hero, DictHero dictHero)
    {
        if (hero.qianghuaTimes == dictHero.maxQianghuaTimes
            && hero.tupoTimes == dictHero.maxTupoTimes)
        {
            return 2;
        }
        DictHeroTupo dictTupo = GetDictHeroTupo(hero.tupoTimes, hero.qianghuaTimes, dictHero.upgradeGroupId);
        if (dictTupo != null)
        {
            return 1;
        }
        return 0;
    }


    /// <summary>
    /// 一键升级可达到的最高级数
    /// </summary>
    public static int GetHeroMaxUpgradeLevelCount(
        Dictionary<long, MsgProp> props, MsgHero hero, 
        out int maxUpgradeLevelCostGoldCount, out int maxUpgradeLevelFightAdd)
    {
        DbManager overManager = DbManager.Instance;
		DictHero dictHero = overManager.Get<DictHero>(hero.dictId);
		// Works on a copy that holds only each prop's number, so the UseProp calls below spend
		// from the copy and the caller's dictionary is left unchanged; a null props just leaves
		// the copy empty.
		Dictionary<long, MsgProp> tempProps = new Dictionary<long, MsgProp>();
        if (props != null)
        {
		    foreach (KeyValuePair<long, MsgProp> prop in props)
            {
                MsgProp tempProp = new MsgProp();
                tempProp.number = prop.Value.number;
			    tempProps.Add(prop.Key, tempProp);
            }
        }

		int count = 0;
		maxUpgradeLevelCostGoldCount = 0;
        maxUpgradeLevelFightAdd = 0;
        // At most 10 levels are simulated per call and never past maxLevel. Level 55 with maxLevel
        // 60 loops over 55..59, up to 5 levels; level 5 loops over 5..14.
        int maxLevel = Mathf.Min(dictHero.maxLevel, hero.level + 10);
		for (int i = hero.level; i < maxLevel; i++)
		{
            DictHeroLevel dictCurrentLevel = GetDictHeroLevel(
                hero.juexingTimes, i, dictHero.upgradeGroupId);
            DictHeroLevel dictNextLevel = GetDictHeroLevel(
                hero.juexingTimes, i + 1, dictHero.upgradeGroupId);
            // Each step charges the cost on the current level's row but credits the fight of the
            // next level's row, the level being reached. The first unaffordable step ends the
            // loop, so no later level is counted.
            if (PlayerUtil.IsPropReady(tempProps, 1, dictCurrentLevel.costGold))
			{
                count++;
                maxUpgradeLevelCostGoldCount += dictCurrentLevel.costGold;
                maxUpgradeLevelFightAdd += dictNextLevel.fight;
                PlayerUtil.UseProp(tempProps, 1, dictCurrentLevel.costGold);
			}
			else
			{
				break;
            }
        }
        // count is the number of consecutive affordable levels, and the two out values hold the
        // total cost and fight gain for exactly those levels.
        return count;
    }

    /// <summary>
    /// 检查英雄升级材料
    /// </summary>
    public static void CheckHeroUpgradeLevelCondition(
        Dictionary<long, MsgProp> props, MsgHero hero, out bool isGoldReady, out bool isConditionReady,
        DictHeroLevel dictHeroLevel)
    {
        // Both outputs get the same value, so a level-up here is gated on the costGold amount
        // alone.
        bool isgoldReady = PlayerUtil.IsPropReady(props, 1, dictHeroLevel.costGold);
        if (isgoldReady)
        {
            isGoldReady = true;
            isConditionReady = true;
        }
        else
        {
            isGoldReady = false;
            isConditionReady = false;
        }
    }
    /// <summary>
    /// The row is keyed by all three values, so the same level number can map to different rows in
    /// different juexing stages.
    /// </summary>
    public static DictHeroLevel GetDictHeroLevel(int juexingTimes, int levels, int upgradeGroupId)
    {
        string sql = string.Format(
            "select * from DictHeroLevel where juexingTimes = {0} and level = {1} and levelGroupId = {2}",
            juexingTimes, levels, upgradeGroupId);
		DbManager overManager = DbManager.Instance;
		return overManager.Get<DictHeroLevel>(sql);
    }

    /// <summary>
    /// 检查英雄觉醒材料
    /// </summary>
    public static void CheckHeroUpgradeJuexingCondition(
        Dictionary<long, MsgProp> props, MsgHero hero, out bool isGoldReady, out bool isConditionReady,
        DictHeroJuexing dictHeroJuexing)
    {
        // Cost and costPropList are checked apart: isGoldReady reflects costGold only, while
        // isConditionReady needs both, so a caller can tell a cost shortfall from a prop
        // shortfall.
        bool isGoldCountEnough = PlayerUtil.IsPropReady(props, 1, dictHeroJuexing.costGold);
        bool isPropListEnough = PlayerUtil.IsPropReady(props, dictHeroJuexing.costPropList);
        if (isGoldCountEnough)
        {
            isGoldReady = true;
        }
        else
        {
            isGoldReady = false;
        }
		if (isGoldCountEnough && isPropListEnough)
        {
            isConditionReady = true;
        }
        else
        {
            isConditionReady = false;
        }
    }
    /// <summary>
    /// Returns the row for one stage; CalcHeroAttribute reads the same table with &lt;= to sum
    /// every stage already reached.
    /// </summary>
    public static DictHeroJuexing GetDictHeroJuexing(int juexingTimes, int upgradeGroupId)
    {
        string sql = string.Format(
            "select * from DictHeroJuexing where juexingTimes = {0} and levelGroupId = {1}",
            juexingTimes, upgradeGroupId);
		DbManager overManager = DbManager.Instance;
		return overManager.Get<DictHeroJuexing>(sql);
    }

    /// <summary>
    /// 检查英雄强化材料
    /// </summary>
    public static void CheckHeroUpgradeQianghuaCondition(
        Dictionary<long, MsgProp> props, MsgHero hero, out bool isConditionReady,
        DictHeroQianghua dictHeroQianghua)
    {
        // Qianghua is gated on the prop list alone, with no separate costGold check as in the
        // level and juexing variants.
        if (PlayerUtil.IsPropReady(props, dictHeroQianghua.costPropList))
        {
            isConditionReady = true;
        }
        else
        {
            isConditionReady = false;
        }
    }
    public static DictHeroQianghua GetDictHeroQianghua(int qianghuaTimes, int upgradeGroupId)
    {
        string sql = string.Format(
            "select * from DictHeroQianghua where qianghuaTimes = {0} and levelGroupId = {1}",
            qianghuaTimes, upgradeGroupId);
		DbManager overManager = DbManager.Instance;
		return overManager.Get<DictHeroQianghua>(sql);
    }

    /// <summary>
    /// 检查英雄突破材料
    /// </summary>
    public static void CheckHeroUpgradeTupoCondition(
        Dictionary<long, MsgProp> props, MsgHero hero, out bool isConditionReady,
        DictHeroTupo dictHeroTupo)
    {
        if (PlayerUtil.IsPropReady(props, dictHeroTupo.costPropList))
        {
            isConditionReady = true;
        }
        else
        {
            isConditionReady = false;
        }
    }
    /// <summary>
    /// Keyed by both tupoTimes and qianghuaTimes, so CheckHeroQianghuaState treats the presence of
    /// a row for the current pair as its state 1.
    /// </summary>
    public static DictHeroTupo GetDictHeroTupo(int tupoTimes, int qianghuaTimes, int upgradeGroupId)
    {
        string sql = string.Format(
            "select * from DictHeroTupo where tupoTimes = {0} and qianghuaTimes = {1} and levelGroupId = {2}",
            tupoTimes, qianghuaTimes, upgradeGroupId);
		DbManager overManager = DbManager.Instance;
		return overManager.Get<DictHeroTupo>(sql);
    }



    /// <summary>
    /// 获取英雄个主角天赋技能的最大等级
    /// </summary>
    public static int GetHeroTianfuMax(MsgHero hero)
    {
        // Enumerable.Max throws InvalidOperationException on an empty array, so tianfuLevelArray
        // must hold at least one level.
        return Enumerable.Max(hero.tianfuLevelArray);
    }
    /// <summary>
    /// 获取英雄三个主角天赋技能的等级之和
    /// </summary>
    public static int GetHeroTianfuSum(MsgHero hero)
    {
        // An empty array sums to 0.
        return Enumerable.Sum(hero.tianfuLevelArray);
    }
    /// <summary>
    /// 获取英雄主角天赋技能中的最低等级及其位置
    /// </summary>
    public static int GetHeroTianfuMin(MsgHero hero, out int index)
    {
        // index is the first position holding the minimum: levels {3, 1, 1} give 1 with index 1.
        // An empty array makes Min throw.
        int min = Enumerable.Min(hero.tianfuLevelArray);
        index = System.Array.IndexOf(hero.tianfuLevelArray, min);
        return min;
    }
    public static DictSkill GetDictSkill(int skillId, int level)
    {
        string sql = string.Format(
            "select * from DictSkill where skillId = {0} and level = {1}",
            skillId, level);
		DbManager overManager = DbManager.Instance;
        var dictSkill = overManager.Get<DictSkill>(sql);
        // A missing row is logged and reported through UserManager.CustomEvent, but null is still
        // returned to the caller.
        if (dictSkill == null)
        {
            Debug.Log("GetDictSkill error : skillId = " + skillId + ", level = " + level + " 查询不存在!");
            UserManager.Instance.CustomEvent("dictSkill error", "DictSkill skillId = " + skillId + ", level = " + level + " 查询不存在!");
        }
        return dictSkill;
    }

    /// <summary>
    /// Returns 0 for a null dictionary or an absent id. For a present id, index must lie within
    /// that attribute's array, as it is not checked.
    /// </summary>
    public static int GetAttributeValue(Dictionary<int, int[]> attributeDict, int attributeId, int index)
    {
        if (attributeDict == null)
        {
            return 0;
        }
        if (attributeDict.ContainsKey(attributeId))
        {
            return attributeDict[attributeId][index];
        }
        return 0;
    }
    public static int GetAttributeShengming(Dictionary<int, int[]> attributeDict)
    {
        int value = GetAttributeValue(attributeDict, (int)EnumAttributeType.SHENGMING_VALUE, 0);
        return value;
    }
    public static string GetAttributeShengmingBaifenbi(Dictionary<int, int[]> attributeDict)
    {
        int baifenbiMilli = GetAttributeValue(attributeDict, (int)EnumAttributeType.SHENGMING_MULTI_VALUE, 0);
        // The stored value is divided by 100 and "p2" multiplies by 100 again: a stored 250
        // becomes 2.5 and shows as about 250.00 %, with symbol placement set by the current
        // culture.
        float baifenbi = baifenbiMilli / 100f;
        return baifenbi.ToString("p2");
    }
    public static int GetAttributeGongji(Dictionary<int, int[]> attributeDict)
    {
        int value = GetAttributeValue(attributeDict, (int)EnumAttributeType.GONGJI_VALUE, 0);
        return value;
    }
    public static string GetAttributeGongjiBaifenbi(Dictionary<int, int[]> attributeDict)
    {
        int baifenbiMilli = GetAttributeValue(attributeDict, (int)EnumAttributeType.GONGJI_MULTI_VALUE, 0);
        float baifenbi = baifenbiMilli / 100f;
        return baifenbi.ToString("p2");
    }
    public static int GetShengming(Dictionary<int, int[]> attributeDict, int grow)
    {
        // base * (1+ ?%) * grow%
        int value = GetAttributeValue(attributeDict, (int)EnumAttributeType.SHENGMING_VALUE, 0);
        // Result is base × (1 + attribute 6 / 100) × grow / 100 in float, truncated toward zero.
        // Base 1000, attribute 6 at 20 and grow 150 give about 1000 × 1.2 × 1.5 = 1800.
        float qiangzhuang = GetAttributeValue(attributeDict, 6, 0) * 0.01f;
        return (int)(value * (1 + qiangzhuang) * grow * 0.01f);
    }
    public static int GetGongji(Dictionary<int, int[]> attributeDict, int grow)
    {
        // base * (1+ ?%) * grow%
        int value = GetAttributeValue(attributeDict, (int)EnumAttributeType.GONGJI_VALUE, 0);
        // Same formula as GetShengming with attribute id 2 as the multiplier: base 800, attribute
        // 2 at 10 and grow 100 give about 880.
        float qiangzhuang = GetAttributeValue(attributeDict, 2, 0) * 0.01f;
        return (int)(value * (1 + qiangzhuang) * grow * 0.01f);
    }

    /// <summary>
    /// 获取玩家英雄组的风林火山属性
    /// </summary>
    public static int GetGroupHerosAttributeFenglinhuoshan(
        MsgPlayer player, int heroGroupIndex, int attributeType)
    {
        int attributeValue = 0;
        MsgHeroGroup group = player.heroGroups[heroGroupIndex];
        for (int i = 0; i < group.heroIdList.Count; i++)
        {
            // Sums slot 0 of the given attribute over every hero in the group; each id in
            // heroIdList must be a key of heroDict, or the indexer throws KeyNotFoundException.
            MsgHero hero = player.heroDict[group.heroIdList[i]];
            attributeValue += GetAttributeValue(hero.attributeDict, attributeType, 0);
        }
        DictCommon dictCommon = DbManager.Instance.Get<DictCommon>(1);
        // Clamped to 0..maxFightShuxingLevel from DictCommon row 1: heroes at 4, 5 and 6 with a
        // cap of 12 give 12.
        attributeValue = Mathf.Clamp(attributeValue, 0, dictCommon.maxFightShuxingLevel);
        return attributeValue;
    }

    public static void CalcHeroAttribute(MsgHero hero)
    {
        // The attributes are rebuilt from scratch, not patched, so this works after any
        // progression change. hero.grow must already be set, since it feeds the final fight value.
        Dictionary<int, int[]> heroAttributeDict = new Dictionary<int, int[]>();
        DbManager dataManager = DbManager.Instance;
        DictHero dictHero = dataManager.Get<DictHero>(hero.dictId);
        // 获取等级属性
        string sql = string.Format(
            "select * from DictHeroLevel where juexingTimes = {0} and level <= {1} and levelGroupId = {2}",
            hero.juexingTimes, hero.level, dictHero.upgradeGroupId);
        // Level rows of the current juexing stage up to the current level.
        List<DictHeroLevel> listLevelAttribute = dataManager.GetList<DictHeroLevel>(sql);

        sql = string.Format(
            "select * from DictHeroLevel where juexingTimes < {0} and levelGroupId = {1}",
            hero.juexingTimes, dictHero.upgradeGroupId);
        // Plus every level row of all lower juexing stages: with juexingTimes 2, stages below 2
        // contribute all their rows and stage 2 only those up to hero.level.
        List<DictHeroLevel> tmpListLevelAttribute = dataManager.GetList<DictHeroLevel>(sql);

        sql = string.Format(
            "select * from DictHeroJuexing where juexingTimes <= {0} and levelGroupId = {1}",
            hero.juexingTimes, dictHero.upgradeGroupId);
        // Juexing and qianghua rows use <=, so the row for the current count is included along
        // with all earlier ones.
        List<DictHeroJuexing> juexingAttribute = dataManager.GetList<DictHeroJuexing>(sql);
        sql = string.Format(
            "select * from DictHeroQianghua where qianghuaTimes <= {0} and levelGroupId = {1}",
            hero.qianghuaTimes, dictHero.upgradeGroupId);
        List<DictHeroQianghua> qianghuaAttribute = dataManager.GetList<DictHeroQianghua>(sql);
        sql = string.Format(
            "select * from DictHeroTupo where tupoTimes <= {0} and levelGroupId = {1}",
            hero.tupoTimes, dictHero.upgradeGroupId);
        List<DictHeroTupo> tupoAttribute = dataManager.GetList<DictHeroTupo>(sql);


        int tmpLevelFight = 0;
        if (tmpListLevelAttribute != null && tmpListLevelAttribute.Count > 0)
        {
            // Lower-stage rows are appended to the current-stage list so one loop sums both into
            // levelFight and the attributes.
            listLevelAttribute.AddRange(tmpListLevelAttribute);
        }
        for (int i = 0; i < listLevelAttribute.Count; i++)
        {
            tmpLevelFight += listLevelAttribute[i].fight;
            foreach (var attribute in listLevelAttribute[i].attributeDict)
            {
                AddAttribute(heroAttributeDict, attribute.Key, attribute.Value);
            }
        }
        hero.levelFight = tmpLevelFight;

        int tmpJuexingFight = 0;
        for (int i = 0; i < juexingAttribute.Count; i++)
        {
            tmpJuexingFight += juexingAttribute[i].fight;
            foreach (var attribute in juexingAttribute[i].attributeDict)
            {
                AddAttribute(heroAttributeDict, attribute.Key, attribute.Value);
            }
        }
        hero.juexingFight = tmpJuexingFight;

        int tmpQianghuaFight = 0;
        for (int i = 0; i < qianghuaAttribute.Count; i++)
        {
            tmpQianghuaFight += qianghuaAttribute[i].fight;
            foreach (var attribute in qianghuaAttribute[i].attributeDict)
            {
                AddAttribute(heroAttributeDict, attribute.Key, attribute.Value);
            }
        }
        hero.qianghuaFight = tmpQianghuaFight;


        // Each of the first tupoTimes tianfu skills adds its attributes at its current level. For
        // tupoTimes 2, tianfuArray[0] and [1] are looked up at tianfuLevelArray[0] and [1], so
        // both arrays need at least tupoTimes entries.
        for (int i = 0; i < hero.tupoTimes; i++)
        {
            int index = i;
            DictSkill skill = GetDictSkill(dictHero.tianfuArray[index], hero.tianfuLevelArray[index]);
            foreach (var attribute in skill.attributeDict)
            {
                AddAttribute(heroAttributeDict, attribute.Key, attribute.Value);
            }
        }


        // Fight is built from the level, juexing and qianghua totals and grow; the tianfu
        // attributes feed attributeDict only.
        hero.fight = HeroUtil.CalcFight(hero.levelFight, hero.juexingFight, hero.qianghuaFight, hero.grow);
        // The finished dictionary replaces the old one in one assignment, so no key from before
        // survives.
        hero.attributeDict = heroAttributeDict;
    }
    /// <summary>
    /// Arrays under one key are summed element by element: {10, 5} then {3, 2} give {13, 7}. value
    /// must be at least as long as the stored array.
    /// </summary>
    public static void AddAttribute(Dictionary<int, int[]> attributeDict, int key, int[] value)
    {
        if (attributeDict.ContainsKey(key))
        {
            int[] oldAttribute = attributeDict[key];
            for (int i = 0; i < oldAttribute.Length; i++)
            {
                oldAttribute[i] += value[i];
            }
        }
        else
        {
            // The first array for a key is cloned, so later additions never write into the table
            // row's own array.
            attributeDict.Add(key, (int[])value.Clone());
        }
    }

    /// <summary>
    /// Reuses roleItem when it already shows name; otherwise it destroys the old object, builds a
    /// new one and writes it back through the ref so the caller's field tracks the current item.
    /// </summary>
    public static FightRoleItem SpawnUiHero(GGraph root, string name, ref FightRoleItem roleItem)
    {
        if (roleItem != null)
        {
            if (roleItem.name.Equals(name))
            {
                return roleItem;
            }
            else
            {
                Object.Destroy(roleItem.gameObject);
            }
        }
        // The model is the part of name before its last underscore, so "archer_2" loads "archer";
        // a name with no underscore makes Substring throw.
        string nameModel = name.Substring(0, name.LastIndexOf("_"));
        // The pooled transform serves only as a prefab copied by Instantiate, so the pool's own
        // object is not placed in the UI.
        GameObject prefab = PoolUtil.GetPoolTransform("role", nameModel).gameObject;
        GameObject obj = Object.Instantiate(prefab);
        // GoWrapper lets the FairyGUI graph host the 3D object; position and rotation are reset
        // and the scale multiplied by 120.
        root.SetNativeObject(new GoWrapper(obj));
        Transform t = obj.transform;
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale *= 120;
        FightRoleItem item = obj.GetComponent<FightRoleItem>();
        // Storing name on the component lets the next call compare it and skip respawning.
        item.name = name;
        item.SetUiShowRole(name);
        roleItem = item;

        return item;
    }
    public static FightRoleItem SpawnFightHero(Transform root, string name)
    {
        string nameModel = name.Substring(0, name.LastIndexOf("_"));
        // Unlike SpawnUiHero, this takes the object from the pool under root directly, with no
        // reuse check or transform reset.
        GameObject obj = PoolUtil.SpawnTransform(root, "role", nameModel).gameObject;
        FightRoleItem item = obj.GetComponent<FightRoleItem>();
        return item;
    }
    public static long CalcFight(long levelFight, long juexingFight, int qianghuaFight, int grow)
    {
        // (levelFight + juexingFight) × (1 + qianghuaFight / 100) × grow / 100 in float,
        // truncated: 1000 + 500 with qianghuaFight 20 and grow 100 gives about 1800.
        long fight = (long)((levelFight + juexingFight) * (1 + qianghuaFight * 0.01f) * grow * 0.01f);
        return fight;
    }
    public static List<MsgHero> OrderByDescending(List<MsgHero> heroList)
    {
        // Sorts by table quality, then juexingTimes, fight and dictId, all highest first, into a
        // new list; heroList keeps its order. Every dictId must exist in DictHero.
        var result = heroList.OrderByDescending(hero => DbManager.Instance.Get<DictHero>(hero.dictId).quality)
                    .ThenByDescending(hero => hero.juexingTimes)
                    .ThenByDescending(hero => hero.fight)
                    .ThenByDescending(hero => hero.dictId).ToList();
        return result;
    }

    public static List<MsgHero> OrderByAscending(List<MsgHero> heroList)
    {

        // Mirror of OrderByDescending with every key ascending.
        var result = heroList.OrderBy(hero => DbManager.Instance.Get<DictHero>(hero.dictId).quality)
                    .ThenBy(hero => hero.juexingTimes)
                    .ThenBy(hero => hero.fight)
                    .ThenBy(hero => hero.dictId).ToList();
        return result;
    }

    /// <summary>
    /// Returns the DictHero row matching both heroGroupId and quality.
    /// </summary>
    public static DictHero GetDictHero(int heroGroupId, int quality)
    {
        string sql = string.Format(
            "select * from DictHero where heroGroupId = {0} and quality = {1}",
            heroGroupId, quality);
		DbManager overManager = DbManager.Instance;
		DictHero dictHero = overManager.Get<DictHero>(sql);
        return dictHero;
    }
}
