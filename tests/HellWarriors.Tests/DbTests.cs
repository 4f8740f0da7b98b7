/*
 * Loads each language's shipped db.sql into DbManager through ChangeDb, then reads through Get and
 * GetList. The checks cover every language text, every table type, and SQL where-clauses on rows
 * appended to the script. Each ChangeDb replaces the whole db, so every test starts from the file
 * it loads.
 */
using System;
using System.IO;
using System.Linq;
using HellWarriors.Enum;
using HellWarriorsBase.Core;
using HellWarriorsBase.Table;
using UnityEngine;
using UnityPlayer;

// The table db: the shipped SQL of each language, read through DbManager's Get/GetList.
[Collection("Game")]
public class DbTests
{
	DbManager db { get { return DbManager.Instance; } }

	static string Sql(string language)
	{
		// The SQL is read from the repository's StreamingAssets Linux language folder, so the test
		// checks the files that ship rather than a copy.
		return File.ReadAllText(Path.Combine(Player.RepoRoot(), "src", "Assets", "StreamingAssets", "Linux", "language", language, "db", "db.sql"));
	}

	[Theory]
	[InlineData("chinese", "服务器维护中")]
	[InlineData("english", "Server under maintenance")]
	public void EachLanguageHasEveryTableAndText(string language, string serverClose)
	{
		db.ChangeDb(new TextAsset(Sql(language)));
		Assert.Equal(serverClose, db.Get<DictLanguageText>((int)EnumLanguageTextId.serverClose).name);
		// Every value of EnumLanguageTextId must have a non-empty text row in this language, so an
		// enum value without a row fails here with its name as the message.
		foreach (EnumLanguageTextId id in Enum.GetValues(typeof(EnumLanguageTextId)))
		{
			Assert.False(string.IsNullOrEmpty(db.Get<DictLanguageText>((long)id).name), id.ToString());
		}
		// Finds all DictTableBase subclasses in that assembly. The count 45 pins the set, so
		// adding a table type fails here until the number is raised.
		Type[] tables = typeof(DictTableBase).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(DictTableBase))).ToArray();
		Assert.Equal(45, tables.Length);
		foreach (Type t in tables)
		{
			// GetList is called through reflection because the table type is only known at run
			// time. A table whose rows cannot be read throws here.
			typeof(DbManager).GetMethod("GetList", Type.EmptyTypes).MakeGenericMethod(t).Invoke(db, null);
		}
		Assert.Equal(30, db.Get<DictCommon>(1).frameRate);
		// An id with no row gives null rather than throwing.
		Assert.Null(db.Get<DictCommon>(2));
	}

	[Fact]
	public void SqlWhereSelectsRowsAndRunsTheColumnSetters()
	{
		// Appends two hero rows to the English script. Row 901's string columns exercise the
		// setters: '3_10' becomes growRange [3, 10], and '101_500' becomes diejiaAliveDict[101] =
		// 500.
		db.ChangeDb(new TextAsset(Sql("english") +
			"INSERT INTO DictHero (id, name, descr, quality, growRangeStr, diejiaAliveListStr, diejiaDeadListStr, skillListStr, comboSkillListStr, tianfuListStr, jingjiShopCostStr) VALUES (901, 'a', '', 2, '3_10', '101_500', '', '', '', '', '1_100');\n" +
			"INSERT INTO DictHero (id, name, descr, quality, growRangeStr, diejiaAliveListStr, diejiaDeadListStr, skillListStr, comboSkillListStr, tianfuListStr, jingjiShopCostStr) VALUES (902, 'b', '', 4, '', '', '', '', '', '', '');\n"));
		Assert.Equal(3, db.GetList<DictLanguageText>("select * from DictLanguageText where id >= 30 and id < 33").Count);
		DictHero hero = db.Get<DictHero>("select * from DictHero where id > 900 and quality <= 2");
		Assert.Equal(901, hero.id);
		Assert.Equal(new[] { 3, 10 }, hero.growRange);
		Assert.Equal(500, hero.diejiaAliveDict[101]);
		// An empty string column gives an empty dictionary, not null.
		Assert.Empty(hero.diejiaDeadDict);
		Assert.Equal("b", db.GetList<DictHero>("select * from DictHero where quality == 4 and id > 901").Single().name);
		Assert.Equal(2, db.GetList<DictHero>().Cast<DictHero>().Count(h => h.id > 900));
		// A where-clause that matches no row gives null.
		Assert.Null(db.Get<DictHero>("select * from DictHero where id > 900 and quality > 4"));
	}
}
