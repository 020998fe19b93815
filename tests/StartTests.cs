/*
 * Checks how the game starts through the Loding scene. A first start creates a new class, a later
 * start loads the saved game into the classroom, and the classroom opens with its panels hidden
 * and its help shown once. Each test starts fresh through Play.Start or Play.NewGame, moves time
 * with Play.Frames and presses buttons with Play.Click.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void FirstStartSetsUpANewClassAndStartsYearOne()
	{
		Play.Start();
		Play.Load("Loding");
		Play.Frames(2);
		Assert.Equal(1, PlayerPrefs.GetInt("flg"));
		Assert.NotNull(GameObject.Find("GakunenStartMangaer"));
		Assert.Contains("Audio bgm6 (loop)", Player.Log);
		int[,] kihon = DateManger.SeitoKihon, sukiru = DateManger.SeitoSukiru;
		// Columns 1 and 2 hold a different value for each of the 15 pupils.
		Assert.Equal(15, Enumerable.Range(0, 15).Select(i => kihon[i, 1]).Distinct().Count());
		Assert.Equal(15, Enumerable.Range(0, 15).Select(i => kihon[i, 2]).Distinct().Count());
		// Seven pupils get the column 6 values 1 to 7, once each, and the other eight have 0.
		Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7 }, Enumerable.Range(0, 15).Select(i => kihon[i, 6]).Where(k => k != 0).OrderBy(k => k));
		for (int i = 0; i < 15; i++)
		{
			Assert.Equal(1, kihon[i, 0]);
			Assert.Equal(1, kihon[i, 5]);
			Assert.InRange(sukiru[i, 0], 30, 49);
			for (int b = 1; b < 8; b++)
			{
				// Skill column b is high only for the pupil whose column 6 equals b.
				if (kihon[i, 6] == b) Assert.InRange(sukiru[i, b], 25, 34);
				else Assert.InRange(sukiru[i, b], 5, 18);
			}
		}

		// BtnDelete clears flg, and BtnStart then saves the teacher and pupil data before the
		// classroom loads.
		Play.Click("TaitolManager", "BtnDelete");
		Assert.Equal(0, PlayerPrefs.GetInt("flg"));
		Play.Click("TaitolManager", "BtnStart");
		Assert.Equal(1, PlayerPrefs.GetInt("senseiDate0"));
		Assert.Equal(1, PlayerPrefs.GetInt("senseiDate1"));
		Assert.Equal(kihon[14, 2], PlayerPrefs.GetInt("seitoKihon14_2"));
		Play.Frames(1.5f);
		Assert.NotNull(GameObject.Find("JyugyouManager"));
		Play.Clean();
	}

	[Fact]
	public void LaterStartLoadsTheRunningGameIntoTheClassroom()
	{
		Play.NewGame();
		// A copy, to compare against what the restart loads from the save.
		int[,] kihon = (int[,])DateManger.SeitoKihon.Clone();
		Play.Restart();
		Play.Load("Loding");
		Play.Frames(2);
		Assert.NotNull(GameObject.Find("JyugyouManager"));
		Assert.DoesNotContain("LoadLevel GakunenStart", Player.Log);
		Assert.Equal(kihon, DateManger.SeitoKihon);
		Assert.Equal(1, DateManger.SenseiDate[1]);
		Play.Clean();
	}

	[Fact]
	public void ClassroomOpensWithPanelsHiddenAndHelpOnceThenTheLessonChoice()
	{
		Play.Start();
		Play.Load("Loding");
		Play.Frames(2);
		// Money set before BtnStart is then shown with a thousands separator.
		DateManger.SenseiDate[5] = 1234;
		Play.Click("TaitolManager", "BtnStart");
		Play.Frames(1.5f);
		foreach (string panel in new[] { "GamenSelectManager", "GamenSyukketuManager", "GamenNisshi", "ZukanManager", "GamenSukiruUpMangaer", "Btn_Koukoku" })
			Assert.Null(GameObject.Find(panel));
		Assert.Equal("1,234", Play.Label("MoneyManager/MoneyLabel"));
		Assert.Equal("Btn_Jyugyou0012", Play.Sprite("BtnJyugyou/Btn_Jyugyou/Background"));
		Assert.Equal("Help0001", Play.Sprite("HelpManager/Haikei"));
		Assert.Equal(1, PlayerPrefs.GetInt("helpDate1"));
		Play.Click("HelpManager", "BtnOk");
		Assert.Null(GameObject.Find("HelpManager"));

		// Restart keeps helpDate1, so the help does not open again.
		Play.Restart();
		Play.Load("Loding");
		Play.Frames(2);
		Assert.Null(GameObject.Find("HelpManager"));
		Play.Click("BtnJyugyou", "BtnJyugyou");
		Assert.Equal(Language.Gengo(14), Play.Label("GamenSelectManager/SetumeiText"));
		Play.Clean();
	}
}
