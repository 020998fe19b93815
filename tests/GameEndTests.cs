/*
 * Plays the graduation, screen 6, with chosen pupil skills and checks the career each pupil is
 * shown, the album counts saved under zukan1Date and zukan1New, the speed button and the move to
 * GakunenStart and the title. Career calls the private seitoSinroChk with all pupils alike and
 * reads the first entry of _henka, so single rules of the career tables can be pinned one input at
 * a time.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameEndTests
{
	/// <summary>A new game whose pupils have these skills (pupil 0 and 1 their own), at the graduation.</summary>
	private static void ToGraduation(int[] first, int[] second, int[] rest)
	{
		Play.NewGame();
		for (int i = 0; i < 15; i++) for (int b = 0; b < 8; b++) DateManger.SeitoSukiru[i, b] = (i == 0 ? first : i == 1 ? second : rest)[b];
		// The log is cleared after NewGame, so the Contains checks see only lines from the
		// graduation on.
		Player.Log.Clear();
		Play.Get<DateManger>("RootManager").ScreenCng(6);
		Play.Frames(1, 1 / 30f);
	}

	/// <summary>
	/// The career name sits inside NGUI colour markup, [F67070] opening the colour and [-] closing
	/// it.
	/// </summary>
	private static string Sinro(int career) { return "その後 [F67070]" + ZukanLanguage.ItemName(career) + "[-] となった"; }

	[Fact]
	public void AGraduationAtTenTimesTheSpeedShowsEachCareerThenTheCreditsThenANewYear()
	{
		int[] none = new int[8];
		ToGraduation(new[] { 0, 0, 3000, 0, 0, 0, 0, 0 }, new[] { 0, 200, 100, 0, 0, 0, 0, 0 }, none);
		Assert.Contains("Audio se5", Player.Log);
		// Pupil 0 takes career 7, pupil 1 career 1, and the other 13 career 0, so 13 + 1 + 1 = 15
		// pupils are counted.
		Assert.Equal(13, PlayerPrefs.GetInt("zukan1Date0"));
		Assert.Equal(1, PlayerPrefs.GetInt("zukan1Date7"));
		Assert.Equal(1, PlayerPrefs.GetInt("zukan1New1"));
		Play.Click("GameEndManager/BtnSpeedUP", "SpeedUp");
		Play.Click("GameEndManager/BtnSpeedUP", "SpeedUp");
		Assert.Equal("▼\n ", Play.Label("BtnSpeedUP/Label"));
		Play.Click("GameEndManager/BtnSpeedUP", "SpeedUp");
		Assert.Equal("▼\n▼", Play.Label("BtnSpeedUP/Label"));

		List<string> careers = new List<string>(), pictures = new List<string>();
		bool endNext = false;
		// The cap is 40 seconds of 1/30 s frames; the loop stops once GakunenStart is loaded.
		for (int frame = 0; frame < 30 * 40 && !Player.Log.Contains("LoadLevel GakunenStart"); frame++)
		{
			Player.Frame(1 / 30f);
			endNext |= GameObject.Find("EndNext") != null;
			if (GameObject.Find("GameEndManager/Seito") == null) continue;
			string career = Play.Label("Seito/LabelSinro"), picture = Play.Sprite("Seito/Seito");
			if (career != "" && careers.LastOrDefault() != career) careers.Add(career);
			if (picture != "" && pictures.LastOrDefault() != picture) pictures.Add(picture);
		}
		Assert.True(Player.Clock < 30, "ten times faster");
		// Consecutive repeats are skipped, so the 13 alike pupils leave one career 0 entry after
		// pupil 0's and pupil 1's.
		Assert.Equal(new[] { Sinro(7), Sinro(1), Sinro(0) }, careers);
		Assert.Equal(new[] { "zukan0001" }, pictures);
		Assert.True(endNext);
		Assert.Contains("LoadLevel GakunenStart", Player.Log);
		Assert.Equal(0, DateManger.SenseiDate[0]);
		Play.Frames(1);
		Assert.NotNull(GameObject.Find("TaitolManager"));
		Play.Clean();
	}

	[Fact]
	public void AfterTheGraduationTheNextStartOpensOnTheTitleAndTheClassGraduatesOnce()
	{
		int[] none = new int[8];
		ToGraduation(none, none, none);
		Play.Click("GameEndManager/BtnSkip", "BtnSkip");
		Play.Restart();
		Play.Load("Loding");
		Play.Frames(2);
		Assert.Contains("LoadLevel GakunenStart", Player.Log);
		// 15, not 30: the graduation counted after the skip is not counted again on the restart.
		Assert.Equal(15, DateManger.Zukan1Date[0]);
		Play.Clean();
	}

	/// <summary>The career of pupils with these skills (all 15 alike), from the rule tables.</summary>
	private static int Career(params int[] skills)
	{
		for (int i = 0; i < 15; i++) for (int b = 0; b < 8; b++) DateManger.SeitoSukiru[i, b] = skills[b];
		GameEndManager manager = Play.Get<GameEndManager>("GameEndManager");
		Play.Call(manager, "seitoSinroChk");
		return ((int[])Play.Field(manager, "_henka"))[0];
	}

	[Fact]
	public void CareersFollowTheRuleTablesInTheirOrderAndRaiseTheAlbumCounts()
	{
		int[] none = new int[8];
		ToGraduation(none, none, none);
		Assert.Equal(0, Career(0, 0, 0, 0, 0, 0, 0, 0));
		Assert.Equal(7, Career(0, 0, 3000, 0, 0, 0, 0, 0));
		Assert.Equal(2, Career(0, 0, 2999, 0, 0, 0, 0, 0));
		Assert.Equal(1, Career(0, 200, 100, 0, 0, 0, 0, 0));
		Assert.Equal(0, Career(0, 199, 100, 0, 0, 0, 0, 0));
		// Skill 3 must be 20 or less for career 13; at 21 the result falls to 0.
		Assert.Equal(13, Career(0, 0, 0, 20, 0, 0, 0, 300));
		Assert.Equal(0, Career(0, 0, 0, 21, 0, 0, 0, 300));
		// At 3000 both the career 13 and career 14 conditions hold and 14 wins, so the order of
		// the rules decides.
		Assert.Equal(14, Career(0, 0, 0, 20, 0, 0, 0, 3000));

		// One Career call adds all 15 pupils to the entry, and a second makes 30; the NEW mark
		// cleared before it stays 0.
		Assert.Equal(15, DateManger.Zukan1Date[13]);
		Assert.Equal(1, DateManger.Zukan1New[13]);
		DateManger.Zukan1New[13] = 0;
		Career(0, 0, 0, 20, 0, 0, 0, 300);
		Assert.Equal(30, DateManger.Zukan1Date[13]);
		Assert.Equal(0, DateManger.Zukan1New[13]);

		// With all 18 album entries reached, comentPut shows EndGood instead of EndNext.
		for (int i = 0; i < 18; i++) DateManger.Zukan1Date[i] = 1;
		Play.Call(Play.Get<GameEndManager>("GameEndManager"), "comentPut");
		Assert.NotNull(GameObject.Find("EndGood"));
		Assert.Null(GameObject.Find("EndNext"));
		Play.Click("GameEndManager/BtnSkip", "BtnSkip");
		Play.Frames(1);
		Assert.NotNull(GameObject.Find("TaitolManager"));
		Play.Clean();
	}
}
