-- The table db (english): one table per Dict class, columns id, name, descr and its properties.
-- An empty list column is '', never NULL. Rows grouped by table, each group after its "-- DictX" line.

CREATE TABLE DictBuyJinbi (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, costZuanshi INTEGER);
CREATE TABLE DictBuyMianbao (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, mianbaoCount INTEGER, costZuanshi INTEGER);
CREATE TABLE DictChapter (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, fightLimit INTEGER, jiesuoYongbingListStr TEXT, yuanliZhaohuanGenGroupId INTEGER, jingjichangDuihuanGenGroupId INTEGER, choujiangIdListStr TEXT, backgroundRes TEXT, clearAwardStr TEXT, buyJinbiCount INTEGER);
CREATE TABLE DictChoujiang (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, icon TEXT, allTimes INTEGER, firstHeroGenGroupStr TEXT, firstTimes INTEGER, specialHeroGenGroupStr TEXT, specialTimes INTEGER, otherHeroGenGroupStr TEXT, choujiangCost INTEGER, choujiangType INTEGER);
CREATE TABLE DictCommon (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, maxFightHitCount INTEGER, maxFightShuxingLevel INTEGER, vipMode INTEGER, frameRate INTEGER, runInBackground INTEGER);
CREATE TABLE DictFightAttributeFeng (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, attributeListStr TEXT);
CREATE TABLE DictFightAttributeHuo (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, attributeListStr TEXT);
CREATE TABLE DictFightAttributeLin (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, attributeListStr TEXT);
CREATE TABLE DictFightAttributeShan (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, attributeListStr TEXT);
CREATE TABLE DictFightAttributeType (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, flyIcon TEXT, flyAppearSound TEXT, flyDisappearSound TEXT);
CREATE TABLE DictGroupHeroCount (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, heroCount INTEGER, completedSectionId INTEGER, costPropListStr TEXT);
CREATE TABLE DictHero (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, quality INTEGER, icon TEXT, resName TEXT, growRangeStr TEXT, maxLevel INTEGER, maxJuexingTimes INTEGER, maxQianghuaTimes INTEGER, maxTupoTimes INTEGER, diejiaAliveListStr TEXT, diejiaDeadListStr TEXT, pugongBuffId INTEGER, skillListStr TEXT, comboSkillListStr TEXT, tianfuListStr TEXT, upgradeGroupId INTEGER, heroGroupId INTEGER, convertPropCount INTEGER, zhuanhuanCost INTEGER, rongheCost INTEGER, campType INTEGER, yuanliZhaohuanCost INTEGER, jingjiShopCostStr TEXT, flyIcon TEXT, roleEffectId INTEGER, flyAppearSound TEXT, flyDisappearSound TEXT);
CREATE TABLE DictHeroGen (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, genGroupId INTEGER, dictHeroId INTEGER, weight INTEGER, specialTianfuLevelRangeStr TEXT, otherTianfuLevelRangeStr TEXT);
CREATE TABLE DictHeroJuexing (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, juexingTimes INTEGER, startLevel INTEGER, attributeListStr TEXT, fight INTEGER, costGold INTEGER, costPropListStr TEXT, levelGroupId INTEGER);
CREATE TABLE DictHeroLevel (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, juexingTimes INTEGER, level INTEGER, costGold INTEGER, attributeListStr TEXT, fight INTEGER, levelGroupId INTEGER);
CREATE TABLE DictHeroPreset (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, dictHeroId INTEGER, juexingTimes INTEGER, level INTEGER, qianghuaTimes INTEGER, tupoTimes INTEGER, grow INTEGER, tianfuLevelListStr TEXT);
CREATE TABLE DictHeroQianghua (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, qianghuaTimes INTEGER, fight INTEGER, costPropListStr TEXT, chenggonglv INTEGER, attributeListStr TEXT, levelGroupId INTEGER);
CREATE TABLE DictHeroQianghuaRate (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, addRate INTEGER, costZuanshi INTEGER);
CREATE TABLE DictHeroQuality (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, kuangResName TEXT, choujiangScrollResName TEXT, choujiangEffect TEXT);
CREATE TABLE DictHeroTupo (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, tupoTimes INTEGER, qianghuaTimes INTEGER, fight INTEGER, costPropListStr TEXT, attributeListStr TEXT, levelGroupId INTEGER);
CREATE TABLE DictHuodongBaoxiang (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, icon TEXT, allTimes INTEGER, specialHeroGenGroupStr TEXT, specialTimes INTEGER, otherHeroGenGroupStr TEXT, cost INTEGER, baoxiangType INTEGER, dictChapterId INTEGER, week INTEGER);
CREATE TABLE DictHuodongTime (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, huodongBaoxinagRefreshTime REAL, huodongZiyuanRefreshTime REAL);
CREATE TABLE DictHuodongZiyuan (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, icon TEXT, propId INTEGER, count INTEGER, cost INTEGER, ziyuanType INTEGER, dictChapterId INTEGER, week INTEGER);
CREATE TABLE DictLanguageText (id INTEGER PRIMARY KEY, name TEXT, descr TEXT);
CREATE TABLE DictMakeName (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, xingListStr TEXT, mingListStr TEXT, feifaListStr TEXT);
CREATE TABLE DictMineLevel (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, levelType INTEGER, chapterId INTEGER, sectionId INTEGER, wuxianLevelId INTEGER, bossId INTEGER, width INTEGER, height INTEGER, costPower INTEGER, fixedTileListStr TEXT, bossTileIndexListStr TEXT, randomTileGroupListStr TEXT, randomTileListStr TEXT, fillTileListStr TEXT, backTileListStr TEXT, powerOverBuffId INTEGER, planeResListStr TEXT, yaoshiCount INTEGER, clearAwardStr TEXT);
CREATE TABLE DictMineLevelTile (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, costPower INTEGER, bossListStr TEXT, monsterListStr TEXT, propListStr TEXT, attributeListStr TEXT, buffListStr TEXT, heroListStr TEXT, heianStr TEXT, huobaStr TEXT, chuansongStr TEXT, hitTimes INTEGER, resName TEXT, resMonsterId INTEGER, propResName TEXT, remainResName TEXT, colorRange TEXT, beHitEffect TEXT, deadEffect TEXT, beHitSound TEXT, deadSound TEXT, tileGuideId INTEGER);
CREATE TABLE DictMineLevelTileBack (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, resName TEXT);
CREATE TABLE DictMineLevelTileGuide (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, icon TEXT, guideTimes INTEGER);
CREATE TABLE DictMonster (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, quality INTEGER, icon TEXT, resName TEXT, grow INTEGER, diejiaAliveListStr TEXT, diejiaDeadListStr TEXT, attributeListStr TEXT, pugongBuffId INTEGER, skillListStr TEXT, fight INTEGER, campType INTEGER, roleEffectId INTEGER);
CREATE TABLE DictPlayer (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, vipLevel INTEGER, maxHeroCount INTEGER, groupHeroCount INTEGER, maxGroupHeroCount INTEGER, propListStr TEXT, maxWuxianyaoshiCount INTEGER, wuxianyaoshiRefreshTime REAL, maxYuanliZhaohuanTimes INTEGER, yuanliZhaohuanYongbingCount INTEGER, pvpRankFightTimes INTEGER, pvpRankCdTime REAL, jingjichangDuihuanYongbingCount INTEGER, emailKeepDays INTEGER, emailKeepCount INTEGER, pvpRankForceRoundsCount INTEGER, stateDays INTEGER, awardZuanshiCount INTEGER, awardYuanlisuipianCount INTEGER, mianbaoAddCdTime REAL, maxMianbaoCount INTEGER, buyMianbaoTimes INTEGER, buyJinbiTimes INTEGER);
CREATE TABLE DictProp (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, maxCount INTEGER, icon TEXT, propProperty INTEGER, orderId INTEGER, flyType INTEGER, flyIcon TEXT, flyAppearSound TEXT, flyDisappearSound TEXT, flyEffect TEXT);
CREATE TABLE DictPvpRankAward (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, fromRanking INTEGER, toRanking INTEGER, awardPropListStr TEXT);
CREATE TABLE DictRecharge (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, propId INTEGER, propCount INTEGER, firstAddCount INTEGER, firstDescr TEXT, productId TEXT, currencyType TEXT, price REAL, rmb REAL, propRate TEXT);
CREATE TABLE DictRoleEffect (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, deadSound TEXT, deadHitSound TEXT, deadHitEffect TEXT, deadFlyEffectStr TEXT);
CREATE TABLE DictShop (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, shopType INTEGER, propId INTEGER, propCount INTEGER, costPropListStr TEXT);
CREATE TABLE DictSkill (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, icon TEXT, skillId INTEGER, level INTEGER, triggerTime INTEGER, triggerTimeData INTEGER, gailv INTEGER, times INTEGER, buffIdListStr TEXT, attributeListStr TEXT, attackType INTEGER, comboId INTEGER);
CREATE TABLE DictSkillBuff (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, hitBool INTEGER, targetType INTEGER, targetCount INTEGER, buffType INTEGER, overrideId INTEGER, overrideLevel INTEGER, buffDataStr TEXT);
CREATE TABLE DictSkillBuffType (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, appearEffect TEXT, appearSound TEXT, effectPosUpdateBool INTEGER, hudNumberType INTEGER, buffKeep INTEGER, buffEffect INTEGER, flyWord INTEGER);
CREATE TABLE DictSkillCombo (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, heroListStr TEXT);
CREATE TABLE DictSkillHitType (id INTEGER PRIMARY KEY, name TEXT, descr TEXT);
CREATE TABLE DictSkillTargetType (id INTEGER PRIMARY KEY, name TEXT, descr TEXT);
CREATE TABLE DictSkillTriggerTime (id INTEGER PRIMARY KEY, name TEXT, descr TEXT);
CREATE TABLE DictTimerEvent (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, yuanliZhaohuanRefreshTime REAL, pvpRankRefreshTime REAL, emailRefreshTime REAL, buyMianbaoTimesRefreshTime REAL, buyJinbiTimesRefreshTime REAL);
CREATE TABLE DictUnlock (id INTEGER PRIMARY KEY, name TEXT, descr TEXT, unlockDataStr TEXT);

-- DictCommon
INSERT INTO DictCommon (id, name, descr, maxFightHitCount, maxFightShuxingLevel, vipMode, frameRate, runInBackground) VALUES (1, '', '', 99, 10, 0, 30, 1);

-- DictLanguageText
INSERT INTO DictLanguageText (id, name, descr) VALUES (1, 'Not enough materials', 'cailiaoBuzu');
INSERT INTO DictLanguageText (id, name, descr) VALUES (2, 'Too many mercenaries', 'chaochuyongbingshangxian');
INSERT INTO DictLanguageText (id, name, descr) VALUES (3, 'Signing in to Game Center', 'dengluGamecenter');
INSERT INTO DictLanguageText (id, name, descr) VALUES (4, 'Exchanged', 'duihuanchenggong');
INSERT INTO DictLanguageText (id, name, descr) VALUES (5, 'A new version is out, please update', 'gengxinbanben');
INSERT INTO DictLanguageText (id, name, descr) VALUES (6, 'No purchases left', 'goumaiCishuBuzu');
INSERT INTO DictLanguageText (id, name, descr) VALUES (7, 'Not enough gold', 'jinbiBuzu');
INSERT INTO DictLanguageText (id, name, descr) VALUES (8, 'Awakened', 'juexingchenggong');
INSERT INTO DictLanguageText (id, name, descr) VALUES (9, 'Not enough bread', 'mianbaoBuzu');
INSERT INTO DictLanguageText (id, name, descr) VALUES (10, 'Bread is full', 'mianbaoShangxian');
INSERT INTO DictLanguageText (id, name, descr) VALUES (11, 'Invalid name', 'nameBuhefa');
INSERT INTO DictLanguageText (id, name, descr) VALUES (12, 'Enhanced', 'qianghuachenggong');
INSERT INTO DictLanguageText (id, name, descr) VALUES (13, 'Enhancement failed', 'qianghuashibai');
INSERT INTO DictLanguageText (id, name, descr) VALUES (14, 'Switched to ', 'qiehuanzhi');
INSERT INTO DictLanguageText (id, name, descr) VALUES (15, 'Payment check failed', 'rechargeCheckFail');
INSERT INTO DictLanguageText (id, name, descr) VALUES (16, 'Payment done', 'rechargeSuccessful');
INSERT INTO DictLanguageText (id, name, descr) VALUES (17, 'Server under maintenance', 'serverClose');
INSERT INTO DictLanguageText (id, name, descr) VALUES (18, 'Collected', 'shoujiwanbi');
INSERT INTO DictLanguageText (id, name, descr) VALUES (19, 'Got ', 'successfullyGet');
INSERT INTO DictLanguageText (id, name, descr) VALUES (20, 'Restart the game to switch language', 'switchLanguage');
INSERT INTO DictLanguageText (id, name, descr) VALUES (21, 'Challenge cooling down', 'tiaozhancd');
INSERT INTO DictLanguageText (id, name, descr) VALUES (22, 'Breakthrough done', 'tupochenggong');
INSERT INTO DictLanguageText (id, name, descr) VALUES (23, 'Already bought', 'unableToRepeatBuy');
INSERT INTO DictLanguageText (id, name, descr) VALUES (24, 'VIP speeds up fights', 'vipFightRounds');
INSERT INTO DictLanguageText (id, name, descr) VALUES (25, 'No network, please check it', 'wangluoBukeyong');
INSERT INTO DictLanguageText (id, name, descr) VALUES (26, 'No mercenary chosen', 'weixuanzeyongbing');
INSERT INTO DictLanguageText (id, name, descr) VALUES (27, 'No mercenary available', 'wukeyongyongbing');
INSERT INTO DictLanguageText (id, name, descr) VALUES (28, 'Not enough keys', 'yaoshiBuzu');
INSERT INTO DictLanguageText (id, name, descr) VALUES (29, 'No room for mercenaries', 'yongbingKongjianBuzu');
INSERT INTO DictLanguageText (id, name, descr) VALUES (30, 'Not enough force shards', 'yuanlisuipianBuzu');
INSERT INTO DictLanguageText (id, name, descr) VALUES (31, 'Monthly card in use', 'yuekaUsing');
INSERT INTO DictLanguageText (id, name, descr) VALUES (32, 'Chapter locked', 'zhangjieWeijiesuo');
INSERT INTO DictLanguageText (id, name, descr) VALUES (33, 'No summons left', 'zhaohuanCishuBuzu');
INSERT INTO DictLanguageText (id, name, descr) VALUES (34, 'The team cannot be empty', 'zhenrongbunengkong');
INSERT INTO DictLanguageText (id, name, descr) VALUES (35, 'Converted', 'zhuanhuanchenggong');
INSERT INTO DictLanguageText (id, name, descr) VALUES (36, 'Not enough resources', 'ziyuanbuzu');
INSERT INTO DictLanguageText (id, name, descr) VALUES (37, 'Not enough diamonds', 'zuanshiBuzu');

-- DictBuyJinbi
INSERT INTO DictBuyJinbi (id, name, descr, costZuanshi) VALUES (1, '', 'Buy {0} gold for 10 diamonds', 10);
INSERT INTO DictBuyJinbi (id, name, descr, costZuanshi) VALUES (2, '', 'Buy {0} gold for 20 diamonds', 20);
INSERT INTO DictBuyJinbi (id, name, descr, costZuanshi) VALUES (3, '', 'Buy {0} gold for 30 diamonds', 30);

-- DictBuyMianbao
INSERT INTO DictBuyMianbao (id, name, descr, mianbaoCount, costZuanshi) VALUES (1, '', 'Buy 10 bread for 20 diamonds', 10, 20);
INSERT INTO DictBuyMianbao (id, name, descr, mianbaoCount, costZuanshi) VALUES (2, '', 'Buy 10 bread for 40 diamonds', 10, 40);
INSERT INTO DictBuyMianbao (id, name, descr, mianbaoCount, costZuanshi) VALUES (3, '', 'Buy 10 bread for 60 diamonds', 10, 60);

-- DictProp
INSERT INTO DictProp (id, name, descr, maxCount, icon, propProperty, orderId, flyType, flyIcon, flyAppearSound, flyDisappearSound, flyEffect) VALUES (1, 'Gold', 'Levels up mercenaries', 0, 'icon_jinbi', 1, 1, 1, 'icon_jinbi', '', '', '');
INSERT INTO DictProp (id, name, descr, maxCount, icon, propProperty, orderId, flyType, flyIcon, flyAppearSound, flyDisappearSound, flyEffect) VALUES (2, 'Diamond', 'Buys gold, bread and summons', 0, 'icon_zuanshi', 1, 2, 2, 'icon_zuanshi', '', '', '');
INSERT INTO DictProp (id, name, descr, maxCount, icon, propProperty, orderId, flyType, flyIcon, flyAppearSound, flyDisappearSound, flyEffect) VALUES (3, 'Bread', 'Entering a level costs bread', 0, 'icon_mianbao', 1, 3, 3, 'icon_mianbao', '', '', '');
INSERT INTO DictProp (id, name, descr, maxCount, icon, propProperty, orderId, flyType, flyIcon, flyAppearSound, flyDisappearSound, flyEffect) VALUES (4, 'Medal', 'Trades for mercenaries in the arena', 0, 'icon_xunzhang', 4, 4, 4, 'icon_xunzhang', '', '', '');
INSERT INTO DictProp (id, name, descr, maxCount, icon, propProperty, orderId, flyType, flyIcon, flyAppearSound, flyDisappearSound, flyEffect) VALUES (5, 'Force shard', 'Pays force summons', 0, 'icon_yuanlisuipian', 4, 5, 4, 'icon_yuanlisuipian', '', '', '');
INSERT INTO DictProp (id, name, descr, maxCount, icon, propProperty, orderId, flyType, flyIcon, flyAppearSound, flyDisappearSound, flyEffect) VALUES (6, 'Monthly card', 'Diamonds every day for 30 days', 0, 'icon_yueka', 1, 6, 4, 'icon_yueka', '', '', '');
INSERT INTO DictProp (id, name, descr, maxCount, icon, propProperty, orderId, flyType, flyIcon, flyAppearSound, flyDisappearSound, flyEffect) VALUES (7, 'Key', 'Opens the chests in a level', 0, 'icon_yaoshi', 3, 7, 5, 'icon_yaoshi', '', '', '');
INSERT INTO DictProp (id, name, descr, maxCount, icon, propProperty, orderId, flyType, flyIcon, flyAppearSound, flyDisappearSound, flyEffect) VALUES (8, 'Darkness', 'Narrows the view in a level', 0, 'icon_heian', 3, 8, 4, 'icon_heian', '', '', '');
INSERT INTO DictProp (id, name, descr, maxCount, icon, propProperty, orderId, flyType, flyIcon, flyAppearSound, flyDisappearSound, flyEffect) VALUES (9, 'Torch', 'Lights up a level', 0, 'icon_huoba', 3, 9, 4, 'icon_huoba', '', '', '');
INSERT INTO DictProp (id, name, descr, maxCount, icon, propProperty, orderId, flyType, flyIcon, flyAppearSound, flyDisappearSound, flyEffect) VALUES (10, 'Great upgrade stone', 'Breaks mercenaries through', 0, 'icon_gaojishengjishi', 3, 10, 4, 'icon_gaojishengjishi', '', '', '');
INSERT INTO DictProp (id, name, descr, maxCount, icon, propProperty, orderId, flyType, flyIcon, flyAppearSound, flyDisappearSound, flyEffect) VALUES (11, 'Upgrade stone', 'Enhances mercenaries', 0, 'icon_shengjishi', 3, 11, 4, 'icon_shengjishi', '', '', '');

-- DictUnlock
INSERT INTO DictUnlock (id, name, descr, unlockDataStr) VALUES (1, 'Arena', 'Opens with chapter 2', '0_2');
INSERT INTO DictUnlock (id, name, descr, unlockDataStr) VALUES (2, 'Shop', 'Opens with the game', '2_1');
INSERT INTO DictUnlock (id, name, descr, unlockDataStr) VALUES (3, 'Endless levels', 'Opens with chapter 2', '0_2');

-- DictPlayer
INSERT INTO DictPlayer (id, name, descr, vipLevel, maxHeroCount, groupHeroCount, maxGroupHeroCount, propListStr, maxWuxianyaoshiCount, wuxianyaoshiRefreshTime, maxYuanliZhaohuanTimes, yuanliZhaohuanYongbingCount, pvpRankFightTimes, pvpRankCdTime, jingjichangDuihuanYongbingCount, emailKeepDays, emailKeepCount, pvpRankForceRoundsCount, stateDays, awardZuanshiCount, awardYuanlisuipianCount, mianbaoAddCdTime, maxMianbaoCount, buyMianbaoTimes, buyJinbiTimes) VALUES (1, 'Normal', '', 0, 50, 3, 5, '', 5, 86400, 3, 3, 5, 600, 3, 7, 50, 0, 30, 100, 10, 300, 30, 3, 3);
INSERT INTO DictPlayer (id, name, descr, vipLevel, maxHeroCount, groupHeroCount, maxGroupHeroCount, propListStr, maxWuxianyaoshiCount, wuxianyaoshiRefreshTime, maxYuanliZhaohuanTimes, yuanliZhaohuanYongbingCount, pvpRankFightTimes, pvpRankCdTime, jingjichangDuihuanYongbingCount, emailKeepDays, emailKeepCount, pvpRankForceRoundsCount, stateDays, awardZuanshiCount, awardYuanlisuipianCount, mianbaoAddCdTime, maxMianbaoCount, buyMianbaoTimes, buyJinbiTimes) VALUES (2, 'Monthly card', '', 1, 60, 3, 5, '', 6, 43200, 4, 3, 6, 300, 3, 7, 50, 10, 30, 100, 10, 240, 30, 3, 3);

-- DictHero
INSERT INTO DictHero (id, name, descr, quality, icon, resName, growRangeStr, maxLevel, maxJuexingTimes, maxQianghuaTimes, maxTupoTimes, diejiaAliveListStr, diejiaDeadListStr, pugongBuffId, skillListStr, comboSkillListStr, tianfuListStr, upgradeGroupId, heroGroupId, convertPropCount, zhuanhuanCost, rongheCost, campType, yuanliZhaohuanCost, jingjiShopCostStr, flyIcon, roleEffectId, flyAppearSound, flyDisappearSound) VALUES (1, 'Berserker', 'Melee', 1, 'icon_hero_1', 'hero_1', '100_120', 10, 1, 5, 1, '', '', 0, '101', '201', '301_302_303', 1, 1, 10, 10, 10, 1, 10, '4_100', 'icon_hero_1', 0, '', '');
INSERT INTO DictHero (id, name, descr, quality, icon, resName, growRangeStr, maxLevel, maxJuexingTimes, maxQianghuaTimes, maxTupoTimes, diejiaAliveListStr, diejiaDeadListStr, pugongBuffId, skillListStr, comboSkillListStr, tianfuListStr, upgradeGroupId, heroGroupId, convertPropCount, zhuanhuanCost, rongheCost, campType, yuanliZhaohuanCost, jingjiShopCostStr, flyIcon, roleEffectId, flyAppearSound, flyDisappearSound) VALUES (2, 'Archer', 'Ranged', 1, 'icon_hero_2', 'hero_2', '100_120', 10, 1, 5, 1, '', '', 0, '102', '201', '301_302_303', 1, 2, 10, 10, 10, 1, 10, '4_100', 'icon_hero_2', 0, '', '');
INSERT INTO DictHero (id, name, descr, quality, icon, resName, growRangeStr, maxLevel, maxJuexingTimes, maxQianghuaTimes, maxTupoTimes, diejiaAliveListStr, diejiaDeadListStr, pugongBuffId, skillListStr, comboSkillListStr, tianfuListStr, upgradeGroupId, heroGroupId, convertPropCount, zhuanhuanCost, rongheCost, campType, yuanliZhaohuanCost, jingjiShopCostStr, flyIcon, roleEffectId, flyAppearSound, flyDisappearSound) VALUES (3, 'Mage', 'Magic', 1, 'icon_hero_3', 'hero_3', '100_120', 10, 1, 5, 1, '', '', 0, '103', '', '301_302_303', 1, 3, 10, 10, 10, 1, 10, '4_100', 'icon_hero_3', 0, '', '');

-- DictHeroPreset
INSERT INTO DictHeroPreset (id, name, descr, dictHeroId, juexingTimes, level, qianghuaTimes, tupoTimes, grow, tianfuLevelListStr) VALUES (1, '', '', 1, 0, 1, 0, 0, 100, '');
INSERT INTO DictHeroPreset (id, name, descr, dictHeroId, juexingTimes, level, qianghuaTimes, tupoTimes, grow, tianfuLevelListStr) VALUES (2, '', '', 2, 0, 1, 0, 0, 100, '');
INSERT INTO DictHeroPreset (id, name, descr, dictHeroId, juexingTimes, level, qianghuaTimes, tupoTimes, grow, tianfuLevelListStr) VALUES (3, '', '', 3, 0, 1, 0, 0, 100, '');

-- DictHeroLevel
INSERT INTO DictHeroLevel (id, name, descr, juexingTimes, level, costGold, attributeListStr, fight, levelGroupId) VALUES (1, '', '', 0, 1, 100, '1_10|5_100', 10, 1);
INSERT INTO DictHeroLevel (id, name, descr, juexingTimes, level, costGold, attributeListStr, fight, levelGroupId) VALUES (2, '', '', 0, 2, 200, '1_10|5_100', 20, 1);
INSERT INTO DictHeroLevel (id, name, descr, juexingTimes, level, costGold, attributeListStr, fight, levelGroupId) VALUES (7003, '', '', 0, 3, 300, '1_10|5_100', 30, 1);
INSERT INTO DictHeroLevel (id, name, descr, juexingTimes, level, costGold, attributeListStr, fight, levelGroupId) VALUES (7004, '', '', 0, 4, 400, '1_10|5_100', 40, 1);
INSERT INTO DictHeroLevel (id, name, descr, juexingTimes, level, costGold, attributeListStr, fight, levelGroupId) VALUES (7005, '', '', 0, 5, 500, '1_10|5_100', 50, 1);
INSERT INTO DictHeroLevel (id, name, descr, juexingTimes, level, costGold, attributeListStr, fight, levelGroupId) VALUES (7006, '', '', 0, 6, 600, '1_10|5_100', 60, 1);
INSERT INTO DictHeroLevel (id, name, descr, juexingTimes, level, costGold, attributeListStr, fight, levelGroupId) VALUES (7007, '', '', 0, 7, 700, '1_10|5_100', 70, 1);
INSERT INTO DictHeroLevel (id, name, descr, juexingTimes, level, costGold, attributeListStr, fight, levelGroupId) VALUES (7008, '', '', 0, 8, 800, '1_10|5_100', 80, 1);
INSERT INTO DictHeroLevel (id, name, descr, juexingTimes, level, costGold, attributeListStr, fight, levelGroupId) VALUES (7009, '', '', 0, 9, 900, '1_10|5_100', 90, 1);
INSERT INTO DictHeroLevel (id, name, descr, juexingTimes, level, costGold, attributeListStr, fight, levelGroupId) VALUES (7010, '', '', 0, 10, 1000, '1_10|5_100', 100, 1);
INSERT INTO DictHeroLevel (id, name, descr, juexingTimes, level, costGold, attributeListStr, fight, levelGroupId) VALUES (7011, '', '', 1, 1, 200, '1_10|5_100', 10, 1);
INSERT INTO DictHeroLevel (id, name, descr, juexingTimes, level, costGold, attributeListStr, fight, levelGroupId) VALUES (7012, '', '', 1, 2, 400, '1_10|5_100', 20, 1);
INSERT INTO DictHeroLevel (id, name, descr, juexingTimes, level, costGold, attributeListStr, fight, levelGroupId) VALUES (7013, '', '', 1, 3, 600, '1_10|5_100', 30, 1);
INSERT INTO DictHeroLevel (id, name, descr, juexingTimes, level, costGold, attributeListStr, fight, levelGroupId) VALUES (7014, '', '', 1, 4, 800, '1_10|5_100', 40, 1);
INSERT INTO DictHeroLevel (id, name, descr, juexingTimes, level, costGold, attributeListStr, fight, levelGroupId) VALUES (7015, '', '', 1, 5, 1000, '1_10|5_100', 50, 1);
INSERT INTO DictHeroLevel (id, name, descr, juexingTimes, level, costGold, attributeListStr, fight, levelGroupId) VALUES (7016, '', '', 1, 6, 1200, '1_10|5_100', 60, 1);
INSERT INTO DictHeroLevel (id, name, descr, juexingTimes, level, costGold, attributeListStr, fight, levelGroupId) VALUES (7017, '', '', 1, 7, 1400, '1_10|5_100', 70, 1);
INSERT INTO DictHeroLevel (id, name, descr, juexingTimes, level, costGold, attributeListStr, fight, levelGroupId) VALUES (7018, '', '', 1, 8, 1600, '1_10|5_100', 80, 1);
INSERT INTO DictHeroLevel (id, name, descr, juexingTimes, level, costGold, attributeListStr, fight, levelGroupId) VALUES (7019, '', '', 1, 9, 1800, '1_10|5_100', 90, 1);
INSERT INTO DictHeroLevel (id, name, descr, juexingTimes, level, costGold, attributeListStr, fight, levelGroupId) VALUES (7020, '', '', 1, 10, 2000, '1_10|5_100', 100, 1);

-- DictHeroQianghua
INSERT INTO DictHeroQianghua (id, name, descr, qianghuaTimes, fight, costPropListStr, chenggonglv, attributeListStr, levelGroupId) VALUES (1, '', '', 0, 10, '11_5', 100, '', 1);
INSERT INTO DictHeroQianghua (id, name, descr, qianghuaTimes, fight, costPropListStr, chenggonglv, attributeListStr, levelGroupId) VALUES (7001, '', '', 1, 10, '11_5', 0, '1_5|5_50', 1);
INSERT INTO DictHeroQianghua (id, name, descr, qianghuaTimes, fight, costPropListStr, chenggonglv, attributeListStr, levelGroupId) VALUES (7002, '', '', 2, 10, '11_5', 50, '1_5|5_50', 1);
INSERT INTO DictHeroQianghua (id, name, descr, qianghuaTimes, fight, costPropListStr, chenggonglv, attributeListStr, levelGroupId) VALUES (7003, '', '', 3, 10, '11_5', 50, '1_5|5_50', 1);
INSERT INTO DictHeroQianghua (id, name, descr, qianghuaTimes, fight, costPropListStr, chenggonglv, attributeListStr, levelGroupId) VALUES (7004, '', '', 4, 10, '11_5', 50, '1_5|5_50', 1);
INSERT INTO DictHeroQianghua (id, name, descr, qianghuaTimes, fight, costPropListStr, chenggonglv, attributeListStr, levelGroupId) VALUES (7005, '', '', 5, 10, '11_5', 50, '1_5|5_50', 1);

-- DictMakeName
INSERT INTO DictMakeName (id, name, descr, xingListStr, mingListStr, feifaListStr) VALUES (1, '', '', 'Iron_Dark_Red_Grim_Swift_Stone', 'wolf_blade_fang_crow_hammer', '');

-- DictChapter
INSERT INTO DictChapter (id, name, descr, fightLimit, jiesuoYongbingListStr, yuanliZhaohuanGenGroupId, jingjichangDuihuanGenGroupId, choujiangIdListStr, backgroundRes, clearAwardStr, buyJinbiCount) VALUES (1, 'Chapter 1', 'The dungeon gate', 0, '1_2_3', 1, 1, '1_2', 'bg_chapter_1', '', 10000);
INSERT INTO DictChapter (id, name, descr, fightLimit, jiesuoYongbingListStr, yuanliZhaohuanGenGroupId, jingjichangDuihuanGenGroupId, choujiangIdListStr, backgroundRes, clearAwardStr, buyJinbiCount) VALUES (2, 'Chapter 2', 'The deep mines', 500, '', 1, 1, '1_2', 'bg_chapter_2', '', 20000);

-- DictChoujiang
INSERT INTO DictChoujiang (id, name, descr, icon, allTimes, firstHeroGenGroupStr, firstTimes, specialHeroGenGroupStr, specialTimes, otherHeroGenGroupStr, choujiangCost, choujiangType) VALUES (1, 'Summon', 'Summon 1 warrior', 'icon_choujiang_1', 1, '', 0, '2', 0, '1', 50, 1);
INSERT INTO DictChoujiang (id, name, descr, icon, allTimes, firstHeroGenGroupStr, firstTimes, specialHeroGenGroupStr, specialTimes, otherHeroGenGroupStr, choujiangCost, choujiangType) VALUES (2, 'Grand summon', 'Summon 5 warriors, 1 elite for sure', 'icon_choujiang_2', 5, '', 0, '2', 1, '1', 200, 2);

-- DictHeroGen
INSERT INTO DictHeroGen (id, name, descr, genGroupId, dictHeroId, weight, specialTianfuLevelRangeStr, otherTianfuLevelRangeStr) VALUES (1, '', '', 1, 1, 300, '', '');
INSERT INTO DictHeroGen (id, name, descr, genGroupId, dictHeroId, weight, specialTianfuLevelRangeStr, otherTianfuLevelRangeStr) VALUES (2, '', '', 1, 2, 300, '', '');
INSERT INTO DictHeroGen (id, name, descr, genGroupId, dictHeroId, weight, specialTianfuLevelRangeStr, otherTianfuLevelRangeStr) VALUES (3, '', '', 1, 3, 400, '', '');
INSERT INTO DictHeroGen (id, name, descr, genGroupId, dictHeroId, weight, specialTianfuLevelRangeStr, otherTianfuLevelRangeStr) VALUES (4, '', '', 2, 3, 1000, '', '');

-- DictHeroQuality
INSERT INTO DictHeroQuality (id, name, descr, kuangResName, choujiangScrollResName, choujiangEffect) VALUES (1, 'Common', '', 'kuang_1', 'scroll_1', 'effect_choujiang_1');

-- DictRecharge
INSERT INTO DictRecharge (id, name, descr, propId, propCount, firstAddCount, firstDescr, productId, currencyType, price, rmb, propRate) VALUES (1, '60 diamonds', '60 diamonds', 2, 60, 60, 'First purchase doubled: 60+60 diamonds', 'hw.zuanshi.60', 'CNY', 6, 6, '');
INSERT INTO DictRecharge (id, name, descr, propId, propCount, firstAddCount, firstDescr, productId, currencyType, price, rmb, propRate) VALUES (2, '300 diamonds', '300 diamonds', 2, 300, 300, 'First purchase doubled: 300+300 diamonds', 'hw.zuanshi.300', 'CNY', 30, 30, '');
INSERT INTO DictRecharge (id, name, descr, propId, propCount, firstAddCount, firstDescr, productId, currencyType, price, rmb, propRate) VALUES (3, 'Monthly card', 'Diamonds every day for 30 days', 6, 30, 0, '', 'hw.yueka', 'CNY', 30, 30, '');

-- DictHuodongBaoxiang
INSERT INTO DictHuodongBaoxiang (id, name, descr, icon, allTimes, specialHeroGenGroupStr, specialTimes, otherHeroGenGroupStr, cost, baoxiangType, dictChapterId, week) VALUES (1, 'Bargain chest', '2 warriors, 1 elite for sure', 'icon_baoxiang_1', 2, '2', 1, '1', 100, 1, 1, 0);
INSERT INTO DictHuodongBaoxiang (id, name, descr, icon, allTimes, specialHeroGenGroupStr, specialTimes, otherHeroGenGroupStr, cost, baoxiangType, dictChapterId, week) VALUES (2, 'Deluxe chest', '3 warriors, 1 elite for sure', 'icon_baoxiang_2', 3, '2', 1, '1', 300, 2, 1, 0);

-- DictHuodongZiyuan
INSERT INTO DictHuodongZiyuan (id, name, descr, icon, propId, count, cost, ziyuanType, dictChapterId, week) VALUES (1, 'Gold pack', '5000 gold', 'icon_jinbi', 1, 5000, 100, 1, 1, 0);
INSERT INTO DictHuodongZiyuan (id, name, descr, icon, propId, count, cost, ziyuanType, dictChapterId, week) VALUES (2, 'Fragment pack', '50 force fragments', 'icon_yuanlisuipian', 5, 50, 50, 2, 1, 0);

-- DictMineLevel
INSERT INTO DictMineLevel (id, name, descr, levelType, chapterId, sectionId, wuxianLevelId, bossId, width, height, costPower, fixedTileListStr, bossTileIndexListStr, randomTileGroupListStr, randomTileListStr, fillTileListStr, backTileListStr, powerOverBuffId, planeResListStr, yaoshiCount, clearAwardStr) VALUES (1, '1-1 Mine gate', '', 1, 1, 1, 0, 2, 5, 6, 1, '', '3_2', '', '', '1', '', 0, 'plane_1;plane_2', 1, '1_100');
INSERT INTO DictMineLevel (id, name, descr, levelType, chapterId, sectionId, wuxianLevelId, bossId, width, height, costPower, fixedTileListStr, bossTileIndexListStr, randomTileGroupListStr, randomTileListStr, fillTileListStr, backTileListStr, powerOverBuffId, planeResListStr, yaoshiCount, clearAwardStr) VALUES (2, '1-2 Deep shaft', '', 1, 1, 2, 0, 2, 5, 6, 1, '', '3_2', '', '', '1', '', 0, 'plane_1;plane_2', 1, '1_150');
INSERT INTO DictMineLevel (id, name, descr, levelType, chapterId, sectionId, wuxianLevelId, bossId, width, height, costPower, fixedTileListStr, bossTileIndexListStr, randomTileGroupListStr, randomTileListStr, fillTileListStr, backTileListStr, powerOverBuffId, planeResListStr, yaoshiCount, clearAwardStr) VALUES (1001, 'Endless level', '', 2, 0, 0, 1, 2, 5, 6, 0, '', '3_2', '', '', '1', '', 0, 'plane_1;plane_2', 1, '');
INSERT INTO DictMineLevel (id, name, descr, levelType, chapterId, sectionId, wuxianLevelId, bossId, width, height, costPower, fixedTileListStr, bossTileIndexListStr, randomTileGroupListStr, randomTileListStr, fillTileListStr, backTileListStr, powerOverBuffId, planeResListStr, yaoshiCount, clearAwardStr) VALUES (1002, 'Endless level 2', '', 2, 0, 0, 2, 2, 5, 6, 0, '', '3_2', '', '', '1', '', 0, 'plane_1;plane_2', 1, '');

-- DictMineLevelTile
INSERT INTO DictMineLevelTile (id, name, descr, costPower, bossListStr, monsterListStr, propListStr, attributeListStr, buffListStr, heroListStr, heianStr, huobaStr, chuansongStr, hitTimes, resName, resMonsterId, propResName, remainResName, colorRange, beHitEffect, deadEffect, beHitSound, deadSound, tileGuideId) VALUES (1, 'Dirt', '', 1, '', '', '', '', '', '', '', '', '', 1, 'brick_dirt', 0, '!', 'brickRemain_dirt', '200_200_200|255_255_255', 'tx_brick_hit', 'tx_brick_dead', 'sound_brick_hit', 'sound_brick_dead', 0);
INSERT INTO DictMineLevelTile (id, name, descr, costPower, bossListStr, monsterListStr, propListStr, attributeListStr, buffListStr, heroListStr, heianStr, huobaStr, chuansongStr, hitTimes, resName, resMonsterId, propResName, remainResName, colorRange, beHitEffect, deadEffect, beHitSound, deadSound, tileGuideId) VALUES (2, 'Gold ore', '', 1, '', '', '1_50', '', '', '', '', '', '', 2, 'brick_dirt', 0, 'brickAppend_gold', 'brickRemain_dirt', '200_200_200|255_255_255', 'tx_brick_hit', 'tx_brick_dead', 'sound_brick_hit', 'sound_brick_dead', 0);
INSERT INTO DictMineLevelTile (id, name, descr, costPower, bossListStr, monsterListStr, propListStr, attributeListStr, buffListStr, heroListStr, heianStr, huobaStr, chuansongStr, hitTimes, resName, resMonsterId, propResName, remainResName, colorRange, beHitEffect, deadEffect, beHitSound, deadSound, tileGuideId) VALUES (3, 'Mercenary', '', 1, '', '', '', '', '', '2', '', '', '', 1, 'brick_dirt', 0, 'brickAppend_hero', 'brickRemain_dirt', '200_200_200|255_255_255', 'tx_brick_hit', 'tx_brick_dead', 'sound_brick_hit', 'sound_brick_dead', 0);
INSERT INTO DictMineLevelTile (id, name, descr, costPower, bossListStr, monsterListStr, propListStr, attributeListStr, buffListStr, heroListStr, heianStr, huobaStr, chuansongStr, hitTimes, resName, resMonsterId, propResName, remainResName, colorRange, beHitEffect, deadEffect, beHitSound, deadSound, tileGuideId) VALUES (4, 'Wind stone', '', 1, '', '', '', '7_1', '', '', '', '', '', 1, 'brick_dirt', 0, 'brickAppend_feng', 'brickRemain_dirt', '200_200_200|255_255_255', 'tx_brick_hit', 'tx_brick_dead', 'sound_brick_hit', 'sound_brick_dead', 0);
INSERT INTO DictMineLevelTile (id, name, descr, costPower, bossListStr, monsterListStr, propListStr, attributeListStr, buffListStr, heroListStr, heianStr, huobaStr, chuansongStr, hitTimes, resName, resMonsterId, propResName, remainResName, colorRange, beHitEffect, deadEffect, beHitSound, deadSound, tileGuideId) VALUES (5, 'Poison', '', 1, '', '', '', '', '11_3|12_3', '', '', '', '', 1, 'brick_dirt', 0, 'brickAppend_du', 'brickRemain_dirt', '200_200_200|255_255_255', 'tx_brick_hit', 'tx_brick_dead', 'sound_brick_hit', 'sound_brick_dead', 0);
INSERT INTO DictMineLevelTile (id, name, descr, costPower, bossListStr, monsterListStr, propListStr, attributeListStr, buffListStr, heroListStr, heianStr, huobaStr, chuansongStr, hitTimes, resName, resMonsterId, propResName, remainResName, colorRange, beHitEffect, deadEffect, beHitSound, deadSound, tileGuideId) VALUES (6, 'Goblins', '', 1, '', '1_2', '', '', '', '', '', '', '', 1, '!', 1, '!', 'brickRemain_dirt', '200_200_200|255_255_255', 'tx_brick_hit', 'tx_brick_dead', 'sound_brick_hit', 'sound_brick_dead', 0);
INSERT INTO DictMineLevelTile (id, name, descr, costPower, bossListStr, monsterListStr, propListStr, attributeListStr, buffListStr, heroListStr, heianStr, huobaStr, chuansongStr, hitTimes, resName, resMonsterId, propResName, remainResName, colorRange, beHitEffect, deadEffect, beHitSound, deadSound, tileGuideId) VALUES (7, 'Boss', '', 1, '2_1', '', '', '', '', '', '', '', '', 1, '!', 2, '!', 'brickRemain_dirt', '200_200_200|255_255_255', 'tx_brick_hit', 'tx_brick_dead', 'sound_brick_hit', 'sound_brick_dead', 0);
INSERT INTO DictMineLevelTile (id, name, descr, costPower, bossListStr, monsterListStr, propListStr, attributeListStr, buffListStr, heroListStr, heianStr, huobaStr, chuansongStr, hitTimes, resName, resMonsterId, propResName, remainResName, colorRange, beHitEffect, deadEffect, beHitSound, deadSound, tileGuideId) VALUES (8, 'Portal', '', 1, '', '', '', '', '', '', '', '', '1', 1, 'brick_portal', 0, '!', 'brickRemain_portal', '200_200_200|255_255_255', 'tx_brick_hit', 'tx_brick_dead', 'sound_brick_hit', 'sound_brick_dead', 0);
INSERT INTO DictMineLevelTile (id, name, descr, costPower, bossListStr, monsterListStr, propListStr, attributeListStr, buffListStr, heroListStr, heianStr, huobaStr, chuansongStr, hitTimes, resName, resMonsterId, propResName, remainResName, colorRange, beHitEffect, deadEffect, beHitSound, deadSound, tileGuideId) VALUES (9, 'Key', '', 1, '', '', '7_1', '', '', '', '', '', '', 1, 'brick_dirt', 0, 'brickAppend_yaoshi', 'brickRemain_dirt', '200_200_200|255_255_255', 'tx_brick_hit', 'tx_brick_dead', 'sound_brick_hit', 'sound_brick_dead', 0);
INSERT INTO DictMineLevelTile (id, name, descr, costPower, bossListStr, monsterListStr, propListStr, attributeListStr, buffListStr, heroListStr, heianStr, huobaStr, chuansongStr, hitTimes, resName, resMonsterId, propResName, remainResName, colorRange, beHitEffect, deadEffect, beHitSound, deadSound, tileGuideId) VALUES (10, 'Dragon', '', 1, '', '3_1', '', '', '', '', '', '', '', 1, '!', 3, '!', 'brickRemain_dirt', '200_200_200|255_255_255', 'tx_brick_hit', 'tx_brick_dead', 'sound_brick_hit', 'sound_brick_dead', 0);

-- DictMineLevelTileGuide
INSERT INTO DictMineLevelTileGuide (id, name, descr, icon, guideTimes) VALUES (10, 'Hunger', '', 'icon_guide_jie', 1);

-- DictMonster
INSERT INTO DictMonster (id, name, descr, quality, icon, resName, grow, diejiaAliveListStr, diejiaDeadListStr, attributeListStr, pugongBuffId, skillListStr, fight, campType, roleEffectId) VALUES (1, 'Goblin', '', 1, 'icon_monster_1', 'monster_1', 100, '', '', '', 1, '', 30, 2, 1);
INSERT INTO DictMonster (id, name, descr, quality, icon, resName, grow, diejiaAliveListStr, diejiaDeadListStr, attributeListStr, pugongBuffId, skillListStr, fight, campType, roleEffectId) VALUES (2, 'Ogre', '', 1, 'icon_boss_1', 'boss_1', 100, '', '', '', 1, '', 80, 2, 1);
INSERT INTO DictMonster (id, name, descr, quality, icon, resName, grow, diejiaAliveListStr, diejiaDeadListStr, attributeListStr, pugongBuffId, skillListStr, fight, campType, roleEffectId) VALUES (3, 'Dragon', '', 1, 'icon_monster_3', 'monster_3', 100, '', '', '', 1, '', 5000, 2, 1);

-- DictSkillBuffType
INSERT INTO DictSkillBuffType (id, name, descr, appearEffect, appearSound, effectPosUpdateBool, hudNumberType, buffKeep, buffEffect, flyWord) VALUES (1, 'Hit', '', 'tx_buff_1', '', 0, 0, 0, 0, 0);
INSERT INTO DictSkillBuffType (id, name, descr, appearEffect, appearSound, effectPosUpdateBool, hudNumberType, buffKeep, buffEffect, flyWord) VALUES (2, 'Skill hit', '', 'tx_buff_2', '', 0, 0, 0, 0, 0);
INSERT INTO DictSkillBuffType (id, name, descr, appearEffect, appearSound, effectPosUpdateBool, hudNumberType, buffKeep, buffEffect, flyWord) VALUES (3, 'Critical', '', 'tx_buff_3', '', 0, 1, 0, 0, 0);
INSERT INTO DictSkillBuffType (id, name, descr, appearEffect, appearSound, effectPosUpdateBool, hudNumberType, buffKeep, buffEffect, flyWord) VALUES (4, 'Assist', '', 'tx_buff_4', '', 0, 0, 0, 0, 0);
INSERT INTO DictSkillBuffType (id, name, descr, appearEffect, appearSound, effectPosUpdateBool, hudNumberType, buffKeep, buffEffect, flyWord) VALUES (5, 'True damage', '', 'tx_buff_5', '', 0, 2, 0, 0, 0);
INSERT INTO DictSkillBuffType (id, name, descr, appearEffect, appearSound, effectPosUpdateBool, hudNumberType, buffKeep, buffEffect, flyWord) VALUES (6, 'Back hit', '', 'tx_buff_6', '', 0, 0, 0, 0, 0);
INSERT INTO DictSkillBuffType (id, name, descr, appearEffect, appearSound, effectPosUpdateBool, hudNumberType, buffKeep, buffEffect, flyWord) VALUES (7, 'Stun', '', 'tx_buff_7', '', 0, 0, 1, 0, 0);
INSERT INTO DictSkillBuffType (id, name, descr, appearEffect, appearSound, effectPosUpdateBool, hudNumberType, buffKeep, buffEffect, flyWord) VALUES (8, 'Blast', '', 'tx_buff_8', '', 0, 0, 0, 0, 0);
INSERT INTO DictSkillBuffType (id, name, descr, appearEffect, appearSound, effectPosUpdateBool, hudNumberType, buffKeep, buffEffect, flyWord) VALUES (9, 'Poison', '', 'tx_buff_9', '', 0, 0, 1, 0, 0);
INSERT INTO DictSkillBuffType (id, name, descr, appearEffect, appearSound, effectPosUpdateBool, hudNumberType, buffKeep, buffEffect, flyWord) VALUES (10, 'Hunger', '', 'tx_buff_10', '', 0, 0, 0, 0, 0);
INSERT INTO DictSkillBuffType (id, name, descr, appearEffect, appearSound, effectPosUpdateBool, hudNumberType, buffKeep, buffEffect, flyWord) VALUES (11, 'Power', '', 'tx_buff_11', '', 0, 0, 1, 1, 0);
INSERT INTO DictSkillBuffType (id, name, descr, appearEffect, appearSound, effectPosUpdateBool, hudNumberType, buffKeep, buffEffect, flyWord) VALUES (12, 'Unstun', '', 'tx_buff_12', '', 0, 0, 1, 1, 0);

-- DictRoleEffect
INSERT INTO DictRoleEffect (id, name, descr, deadSound, deadHitSound, deadHitEffect, deadFlyEffectStr) VALUES (1, '', '', 'sound_role_dead', 'sound_role_deadhit', 'tx_dead_hit', 'tx_dead_fly_1;tx_dead_fly_2');

-- DictFightAttributeType
INSERT INTO DictFightAttributeType (id, name, descr, flyIcon, flyAppearSound, flyDisappearSound) VALUES (7, 'Wind', '', 'icon_attr_7', '', '');
INSERT INTO DictFightAttributeType (id, name, descr, flyIcon, flyAppearSound, flyDisappearSound) VALUES (8, 'Forest', '', 'icon_attr_8', '', '');
INSERT INTO DictFightAttributeType (id, name, descr, flyIcon, flyAppearSound, flyDisappearSound) VALUES (9, 'Fire', '', 'icon_attr_9', '', '');
INSERT INTO DictFightAttributeType (id, name, descr, flyIcon, flyAppearSound, flyDisappearSound) VALUES (10, 'Mountain', '', 'icon_attr_10', '', '');

-- DictSkill
INSERT INTO DictSkill (id, name, descr, icon, skillId, level, triggerTime, triggerTimeData, gailv, times, buffIdListStr, attributeListStr, attackType, comboId) VALUES (7101, 'Whirlwind', 'Hits the enemies around', 'icon_skill_101', 101, 1, 0, 0, 100, 0, '', '', 1, 0);
INSERT INTO DictSkill (id, name, descr, icon, skillId, level, triggerTime, triggerTimeData, gailv, times, buffIdListStr, attributeListStr, attackType, comboId) VALUES (7102, 'Volley', 'Shoots three arrows', 'icon_skill_102', 102, 1, 0, 0, 100, 0, '', '', 1, 0);
INSERT INTO DictSkill (id, name, descr, icon, skillId, level, triggerTime, triggerTimeData, gailv, times, buffIdListStr, attributeListStr, attackType, comboId) VALUES (7103, 'Fireball', 'Burns one enemy', 'icon_skill_103', 103, 1, 0, 0, 100, 0, '', '', 1, 0);
INSERT INTO DictSkill (id, name, descr, icon, skillId, level, triggerTime, triggerTimeData, gailv, times, buffIdListStr, attributeListStr, attackType, comboId) VALUES (7201, 'Side by Side', 'Berserker and Archer in one lineup: more attack', 'icon_skill_201', 201, 1, 0, 0, 100, 0, '', '1_10', 1, 1);
INSERT INTO DictSkill (id, name, descr, icon, skillId, level, triggerTime, triggerTimeData, gailv, times, buffIdListStr, attributeListStr, attackType, comboId) VALUES (7301, 'Gale', 'Fight attribute +1', 'icon_skill_301', 301, 1, 0, 0, 100, 0, '', '7_1', 1, 0);
INSERT INTO DictSkill (id, name, descr, icon, skillId, level, triggerTime, triggerTimeData, gailv, times, buffIdListStr, attributeListStr, attackType, comboId) VALUES (7302, 'Gale', 'Fight attribute +2', 'icon_skill_301', 301, 2, 0, 0, 100, 0, '', '7_2', 1, 0);
INSERT INTO DictSkill (id, name, descr, icon, skillId, level, triggerTime, triggerTimeData, gailv, times, buffIdListStr, attributeListStr, attackType, comboId) VALUES (7303, 'Gale', 'Fight attribute +3', 'icon_skill_301', 301, 3, 0, 0, 100, 0, '', '7_3', 1, 0);
INSERT INTO DictSkill (id, name, descr, icon, skillId, level, triggerTime, triggerTimeData, gailv, times, buffIdListStr, attributeListStr, attackType, comboId) VALUES (7304, 'Forest', 'Fight attribute +1', 'icon_skill_302', 302, 1, 0, 0, 100, 0, '', '8_1', 1, 0);
INSERT INTO DictSkill (id, name, descr, icon, skillId, level, triggerTime, triggerTimeData, gailv, times, buffIdListStr, attributeListStr, attackType, comboId) VALUES (7305, 'Forest', 'Fight attribute +2', 'icon_skill_302', 302, 2, 0, 0, 100, 0, '', '8_2', 1, 0);
INSERT INTO DictSkill (id, name, descr, icon, skillId, level, triggerTime, triggerTimeData, gailv, times, buffIdListStr, attributeListStr, attackType, comboId) VALUES (7306, 'Forest', 'Fight attribute +3', 'icon_skill_302', 302, 3, 0, 0, 100, 0, '', '8_3', 1, 0);
INSERT INTO DictSkill (id, name, descr, icon, skillId, level, triggerTime, triggerTimeData, gailv, times, buffIdListStr, attributeListStr, attackType, comboId) VALUES (7307, 'Blaze', 'Fight attribute +1', 'icon_skill_303', 303, 1, 0, 0, 100, 0, '', '9_1', 1, 0);
INSERT INTO DictSkill (id, name, descr, icon, skillId, level, triggerTime, triggerTimeData, gailv, times, buffIdListStr, attributeListStr, attackType, comboId) VALUES (7308, 'Blaze', 'Fight attribute +2', 'icon_skill_303', 303, 2, 0, 0, 100, 0, '', '9_2', 1, 0);
INSERT INTO DictSkill (id, name, descr, icon, skillId, level, triggerTime, triggerTimeData, gailv, times, buffIdListStr, attributeListStr, attackType, comboId) VALUES (7309, 'Blaze', 'Fight attribute +3', 'icon_skill_303', 303, 3, 0, 0, 100, 0, '', '9_3', 1, 0);

-- DictSkillCombo
INSERT INTO DictSkillCombo (id, name, descr, heroListStr) VALUES (1, 'Side by Side', 'Berserker + Archer', '1_2');

-- DictHeroJuexing
INSERT INTO DictHeroJuexing (id, name, descr, juexingTimes, startLevel, attributeListStr, fight, costGold, costPropListStr, levelGroupId) VALUES (7001, '', '', 0, 1, '', 0, 500, '11_2', 1);
INSERT INTO DictHeroJuexing (id, name, descr, juexingTimes, startLevel, attributeListStr, fight, costGold, costPropListStr, levelGroupId) VALUES (7002, '', '', 1, 1, '1_20|5_200', 50, 0, '', 1);

-- DictHeroTupo
INSERT INTO DictHeroTupo (id, name, descr, tupoTimes, qianghuaTimes, fight, costPropListStr, attributeListStr, levelGroupId) VALUES (7001, '', '', 0, 1, 30, '10_1|1_100', '', 1);

-- DictHeroQianghuaRate
INSERT INTO DictHeroQianghuaRate (id, name, descr, addRate, costZuanshi) VALUES (7000, '', '', 0, 0), (7001, '', '', 1, 2), (7002, '', '', 2, 4), (7003, '', '', 3, 6), (7004, '', '', 4, 8), (7005, '', '', 5, 10), (7006, '', '', 6, 12), (7007, '', '', 7, 14), (7008, '', '', 8, 16), (7009, '', '', 9, 18), (7010, '', '', 10, 20), (7011, '', '', 11, 22), (7012, '', '', 12, 24), (7013, '', '', 13, 26), (7014, '', '', 14, 28), (7015, '', '', 15, 30), (7016, '', '', 16, 32), (7017, '', '', 17, 34), (7018, '', '', 18, 36), (7019, '', '', 19, 38), (7020, '', '', 20, 40), (7021, '', '', 21, 42), (7022, '', '', 22, 44), (7023, '', '', 23, 46), (7024, '', '', 24, 48), (7025, '', '', 25, 50), (7026, '', '', 26, 52), (7027, '', '', 27, 54), (7028, '', '', 28, 56), (7029, '', '', 29, 58), (7030, '', '', 30, 60), (7031, '', '', 31, 62), (7032, '', '', 32, 64), (7033, '', '', 33, 66), (7034, '', '', 34, 68), (7035, '', '', 35, 70), (7036, '', '', 36, 72), (7037, '', '', 37, 74), (7038, '', '', 38, 76), (7039, '', '', 39, 78), (7040, '', '', 40, 80), (7041, '', '', 41, 82), (7042, '', '', 42, 84), (7043, '', '', 43, 86), (7044, '', '', 44, 88), (7045, '', '', 45, 90), (7046, '', '', 46, 92), (7047, '', '', 47, 94), (7048, '', '', 48, 96), (7049, '', '', 49, 98), (7050, '', '', 50, 100), (7051, '', '', 51, 102), (7052, '', '', 52, 104), (7053, '', '', 53, 106), (7054, '', '', 54, 108), (7055, '', '', 55, 110), (7056, '', '', 56, 112), (7057, '', '', 57, 114), (7058, '', '', 58, 116), (7059, '', '', 59, 118), (7060, '', '', 60, 120), (7061, '', '', 61, 122), (7062, '', '', 62, 124), (7063, '', '', 63, 126), (7064, '', '', 64, 128), (7065, '', '', 65, 130), (7066, '', '', 66, 132), (7067, '', '', 67, 134), (7068, '', '', 68, 136), (7069, '', '', 69, 138), (7070, '', '', 70, 140), (7071, '', '', 71, 142), (7072, '', '', 72, 144), (7073, '', '', 73, 146), (7074, '', '', 74, 148), (7075, '', '', 75, 150), (7076, '', '', 76, 152), (7077, '', '', 77, 154), (7078, '', '', 78, 156), (7079, '', '', 79, 158), (7080, '', '', 80, 160), (7081, '', '', 81, 162), (7082, '', '', 82, 164), (7083, '', '', 83, 166), (7084, '', '', 84, 168), (7085, '', '', 85, 170), (7086, '', '', 86, 172), (7087, '', '', 87, 174), (7088, '', '', 88, 176), (7089, '', '', 89, 178), (7090, '', '', 90, 180), (7091, '', '', 91, 182), (7092, '', '', 92, 184), (7093, '', '', 93, 186), (7094, '', '', 94, 188), (7095, '', '', 95, 190), (7096, '', '', 96, 192), (7097, '', '', 97, 194), (7098, '', '', 98, 196), (7099, '', '', 99, 198), (7100, '', '', 100, 200);

-- DictGroupHeroCount
INSERT INTO DictGroupHeroCount (id, name, descr, heroCount, completedSectionId, costPropListStr) VALUES (4, '', 'Opens lineup slot 4', 4, 0, '2_200');
INSERT INTO DictGroupHeroCount (id, name, descr, heroCount, completedSectionId, costPropListStr) VALUES (5, '', 'Opens lineup slot 5', 5, 0, '2_250');

-- DictShop
INSERT INTO DictShop (id, name, descr, shopType, propId, propCount, costPropListStr) VALUES (1, '', '', 1, 11, 5, '4_30');
INSERT INTO DictShop (id, name, descr, shopType, propId, propCount, costPropListStr) VALUES (2, '', '', 1, 10, 1, '4_80');

-- DictPvpRankAward
INSERT INTO DictPvpRankAward (id, name, descr, fromRanking, toRanking, awardPropListStr) VALUES (1, 'Rank 1', '', 1, 1, '4_100|2_50');
INSERT INTO DictPvpRankAward (id, name, descr, fromRanking, toRanking, awardPropListStr) VALUES (2, 'Rank 2-3', '', 2, 3, '4_80|2_30');
INSERT INTO DictPvpRankAward (id, name, descr, fromRanking, toRanking, awardPropListStr) VALUES (3, 'Rank 4-10', '', 4, 10, '4_50|2_10');
INSERT INTO DictPvpRankAward (id, name, descr, fromRanking, toRanking, awardPropListStr) VALUES (4, 'Rank 11-100', '', 11, 100, '4_20');
