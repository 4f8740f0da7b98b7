/*
 * Sets only the string columns of DictHero, DictHeroLevel and DictMineLevel, as the db does when
 * filling a row, and checks the collections their setters build. "|" splits entries, "_" splits
 * numbers within an entry and ";" splits groups or plain strings. Empty and null columns must give
 * empty collections, not null.
 */
using HellWarriorsBase.Table;

namespace HellWarriors.Tests
{
	// The Dict tables' xxxStr setters parse their columns when the db fills a row.
	public class TableTests
	{
		[Fact]
		public void HeroColumnsFillArraysListsAndDicts()
		{
			var hero = new DictHero
			{
				growRangeStr = "3_10",
				diejiaAliveListStr = "101_500|102_300",
				jingjiShopCostStr = "1_100|5_2_7",
			};
			Assert.Equal(new[] { 3, 10 }, hero.growRange);
			Assert.Equal(500, hero.diejiaAliveDict[101]);
			Assert.Equal(300, hero.diejiaAliveDict[102]);
			Assert.Equal(new[] { 1, 100 }, hero.jingjiShopCost[0]);
			// Entries may differ in length: "5_2_7" gives a three-number array beside the
			// two-number "1_100".
			Assert.Equal(new[] { 5, 2, 7 }, hero.jingjiShopCost[1]);
		}

		[Fact]
		public void KeyedRowsGroupsAndSeparatorsParse()
		{
			var level = new DictHeroLevel { attributeListStr = "1_500|2_10_20" };
			// In attributeListStr the first number is the key and the rest its values: "2_10_20"
			// gives key 2 with [10, 20].
			Assert.Equal(new[] { 500 }, level.attributeDict[1]);
			Assert.Equal(new[] { 10, 20 }, level.attributeDict[2]);

			var mine = new DictMineLevel { randomTileGroupListStr = "1_50|2_50;3_100", planeResListStr = "plane_a;plane_b" };
			Assert.Equal(2, mine.randomTileGroupList.Count);
			Assert.Equal(new[] { 2, 50 }, mine.randomTileGroupList[0][1]);
			Assert.Equal(new[] { 3, 100 }, mine.randomTileGroupList[1][0]);
			Assert.Equal(new[] { "plane_a", "plane_b" }, mine.planeResArray);
		}

		[Fact]
		public void EmptyOrNullColumnsGiveEmptyCollections()
		{
			var hero = new DictHero { growRangeStr = "", diejiaDeadListStr = null, jingjiShopCostStr = "", skillListStr = null };
			Assert.Empty(hero.growRange);
			Assert.Empty(hero.diejiaDeadDict);
			Assert.Empty(hero.jingjiShopCost);
			Assert.Empty(hero.skillArray);
			var mine = new DictMineLevel { randomTileGroupListStr = "", planeResListStr = null, backTileListStr = "" };
			Assert.Empty(mine.randomTileGroupList);
			Assert.Empty(mine.planeResArray);
			Assert.Empty(mine.backTileList);
		}
	}
}
