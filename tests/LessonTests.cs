/*
 * Plays lessons through Play.Lesson, and Play.Rewind with a restart stands for time passing while
 * the game is closed, checking the saved lesson counters, what pupils did meanwhile, the coins and
 * the money. Other tests set DateManger's arrays and call JyugyouManager's ParameSet and private
 * seitoSukiruChk directly to pin the skill changes and type rules, check the robot's conditions
 * and cost, and check that a term's last lesson leads to Event or GameEnd.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class LessonTests
{
	[Fact]
	public void OneLessonFromTheChoiceToTheCoinsInTheMoneyAcrossARestart()
	{
		Play.NewGame();
		Play.Lesson(2);
		Assert.Null(GameObject.Find("GamenSelectManager"));
		Assert.Equal(1, PlayerPrefs.GetInt("jyugyouNow4"));
		// jyugyouNow0 is expected at 1 while the lesson runs and back at 0 once it is over.
		Assert.Equal(1, PlayerPrefs.GetInt("jyugyouNow0"));
		Assert.Contains("Audio bgm1 (loop)", Player.Log);
		Assert.NotNull(GameObject.Find("JyugyouManager/N5_Sensei(Clone)"));
		Assert.NotNull(GameObject.Find("Seito_14/S1_Hutuu(Clone)"));
		Assert.Null(GameObject.Find("Seito_14/Tukue"));
		Assert.Equal("1" + Language.Gengo(46) + "　　" + Language.Gengo(47) + "4" + Language.Gengo(48), Play.Label("KokubanManager/Label1"));
		Assert.Equal("Hai2", Play.Get<SpriteRenderer>("KyoshituHaikei").sprite.name);
		Assert.Equal("Help0002", Play.Sprite("HelpManager/Haikei"));
		Assert.Equal("Btn_Jyugyou0002", Play.Sprite("BtnJyugyou/Btn_Jyugyou/Background"));

		Play.Restart();
		Play.Rewind(35);
		Play.Load("Loding");
		Play.Frames(2);
		Assert.Equal(1, DateManger.JyugyouNow[0]);
		Assert.Equal("Hai2", Play.Get<SpriteRenderer>("KyoshituHaikei").sprite.name);
		int changed = 0;
		for (int i = 0; i < 15; i++) if (DateManger.JyugyouSukiru[i, 0] != 0 || DateManger.JyugyouSukiru[i, 2] != 0) changed++;
		// The 35-step rewind leaves the lesson running, yet at least 10 of the 15 pupils are
		// expected to have changed skill 0 or 2 in the time passed.
		Assert.True(changed >= 10, changed + " pupils acted while the game was closed");

		Play.Restart();
		Play.Rewind(100);
		Play.Load("Loding");
		Play.Frames(2);
		Assert.Contains("Audio se2", Player.Log);
		Assert.Equal(0, PlayerPrefs.GetInt("jyugyouNow0"));
		Assert.Equal(40, Play.Ugoki(0));
		// After the 100-step rewind the lesson has ended and one coin per pupil waits, 15 in all.
		Assert.Equal(15, Play.Count("Coin(Clone)"));
		Play.Frames(9);
		Assert.Equal("Btn_Jyugyou0012", Play.Sprite("BtnJyugyou/Btn_Jyugyou/Background"));
		Play.Click("BtnJyugyou", "BtnJyugyou");
		// Pressing the button collects the coins at 10 each: 15 × 10 = 150.
		Assert.Equal(150, DateManger.SenseiDate[5]);
		Play.Frames(2);
		Assert.Equal(0, Play.Count("Coin(Clone)"));
		Assert.Equal("150", Play.Label("MoneyManager/MoneyLabel"));
		Play.Clean();
	}

	[Fact]
	public void ACoinTappedAgainWhileFlyingIsPaidOnce()
	{
		Play.NewGame();
		Play.Lesson(1);
		Play.Restart();
		Play.Rewind(100);
		Play.Load("Loding");
		Play.Frames(2);
		int before = DateManger.SenseiDate[5];
		Play.Tap("Coin(Clone)");
		Play.Tap("Coin(Clone)");
		// The second tap lands on a coin already flying, so the money grows by 10, not 20.
		Assert.Equal(before + 10, DateManger.SenseiDate[5]);
		Play.Clean();
	}

	[Fact]
	public void ATappedWaitingPupilGainsAndAMissedOneLosesOnItsNextTurn()
	{
		Play.NewGame();
		Play.Lesson(1);
		int before = DateManger.SeitoSukiru[0, 0];
		// SeitoUgoki(10, true) puts the pupil into action 10; a tap then gives +3 to skill 0 and
		// moves it to 11.
		Play.Get<SeitoManager>("Seito_0").SeitoUgoki(10, true);
		Play.Tap("Seito_0");
		Assert.Equal(before + 3, DateManger.SeitoSukiru[0, 0]);
		Assert.Equal(11, Play.Ugoki(0));
		Assert.Contains("Audio se10", Player.Log);
		Assert.Equal("や：+3", Play.Label("NguiCamera/SukiruUp(Clone)/Label"));

		before = DateManger.SeitoSukiru[1, 0];
		Play.Get<SeitoManager>("Seito_1").SeitoUgoki(10, true);
		long[] turns = (long[])Play.Field(Play.Get<JyugyouManager>("JyugyouManager"), "_chkNowTime");
		// A tick is 100 ns, so 10 * 10000000 ticks are 10 seconds; backdating pupil 1's turn by
		// that much makes the next frame treat the wait as missed, giving -5 and action 12.
		turns[1] = DateTime.Now.Ticks - 10 * 10000000L;
		Player.Frame(0.03f);
		Assert.Equal(before - 5, DateManger.SeitoSukiru[1, 0]);
		Assert.Equal(12, Play.Ugoki(1));
		Play.Clean();
	}

	/// <summary>The change of each skill that one action of pupil 0 (all skills at 50) makes.</summary>
	private static int[] Change(int type, int subject, int ugoki, int favourite = 0, int start = 50)
	{
		DateManger.JyugyouNow[1] = subject;
		DateManger.SeitoKihon[0, 0] = type;
		DateManger.SeitoKihon[0, 6] = favourite;
		for (int b = 0; b < 8; b++) DateManger.SeitoSukiru[0, b] = start;
		Play.Get<JyugyouManager>("JyugyouManager").ParameSet(0, false, ugoki);
		int[] change = new int[8];
		for (int b = 0; b < 8; b++) change[b] = DateManger.SeitoSukiru[0, b] - start;
		return change;
	}

	[Fact]
	public void ParameSetGainsAndLossesByTypeSubjectAndLevelWithClamps()
	{
		Play.NewGame();
		// One level per subject, indexed from 1; subject 1 is at 1, subjects 3 and 7 at 2.
		DateManger.JyugyouLevel = new[] { 0, 1, 1, 2, 1, 1, 1, 2, 1 };
		Assert.Equal(new[] { 0, 2, 0, 0, 0, 0, 0, 0 }, Change(1, 1, 0));
		// A favourite subject doubles the gain here, 2 to 4.
		Assert.Equal(new[] { 0, 4, 0, 0, 0, 0, 0, 0 }, Change(1, 1, 0, favourite: 1));
		Assert.Equal(new[] { 0, 0, 0, 0, 0, 0, 0, 0 }, Change(2, 1, 0));
		Assert.Equal(new[] { 0, 0, 0, 0, 0, 0, 0, 8 }, Change(2, 7, 0));
		Assert.Equal(new[] { 8, 0, 4, 0, 0, 0, 0, 0 }, Change(1, 2, 21));
		Assert.Equal(new[] { 8, 0, 6, 0, 0, 0, 0, 0 }, Change(5, 2, 21));
		// Action 21 gives skill 0 +8 whatever the type, while skill 2 gains 4, 6 or 2 by type 1, 5
		// or 3.
		Assert.Equal(new[] { 8, 0, 2, 0, 0, 0, 0, 0 }, Change(3, 2, 21));
		Assert.Equal(new[] { 3, 0, 0, 0, 0, 0, 0, 0 }, Change(4, 5, 11));
		Assert.Equal(new[] { -3, 0, 0, 0, 0, 0, 0, 0 }, Change(4, 5, 22));
		Assert.Equal(new[] { -5, 0, 0, 0, 0, 0, 0, 0 }, Change(1, 5, 12));
		Assert.Equal(new[] { -7, 2, 0, 0, 0, 0, 0, 0 }, Change(3, 2, 12));
		Assert.Equal(new[] { -7, 8, 0, 0, 0, 0, 0, 0 }, Change(3, 1, 12, favourite: 1));
		Assert.Equal(new[] { -7, 0, 0, 0, 0, 0, 0, 4 }, Change(2, 1, 12));
		Assert.Equal(new[] { 4, 0, 0, 0, 0, 0, 0, 0 }, Change(6, 8, 21));
		// From 99 the gain is cut to 1, which fits a ceiling of 100 on skill 0.
		Assert.Equal(1, Change(1, 1, 11, start: 99)[0]);
		// From 2 the loss of 5 is cut to 2, which fits a floor of 0.
		Assert.Equal(-2, Change(1, 1, 12, start: 2)[0]);
		// Skill 1 stops at 800, the same maximum the register shows for it.
		Assert.Equal(1, Change(1, 1, 0, start: 799)[1]);
		DateManger.JyugyouLevel[1] = 3;
		// Level 3 raises skill 1's ceiling, so 2999 still gains 1, up to 3000.
		Assert.Equal(1, Change(1, 1, 0, start: 2999)[1]);
	}

	/// <summary>Pupil 0's type after the end-of-lesson check, from skills 0 to 7.</summary>
	private static int TypeAfter(int type, params int[] skills)
	{
		DateManger.SeitoKihon[0, 0] = type;
		for (int b = 0; b < 8; b++) DateManger.SeitoSukiru[0, b] = skills[b];
		Play.Call(Play.Get<JyugyouManager>("JyugyouManager"), "seitoSukiruChk");
		return DateManger.SeitoKihon[0, 0];
	}

	[Fact]
	public void TheEndOfLessonTypeRulesInTheirOrder()
	{
		Play.NewGame();
		Assert.Equal(2, TypeAfter(1, 20, 50, 50, 50, 50, 50, 50, 50));
		Assert.Equal(1, TypeAfter(2, 21, 50, 50, 50, 50, 50, 50, 50));
		// Skill 0 at 20 wins over skill 1 at 200, so the skill-0 rule is checked first.
		Assert.Equal(2, TypeAfter(1, 20, 200, 50, 50, 50, 50, 50, 50));
		Assert.Equal(3, TypeAfter(1, 50, 121, 50, 50, 50, 50, 50, 50));
		// Skill 1 must pass 120: 121 gives type 3 and 120 keeps type 1.
		Assert.Equal(1, TypeAfter(1, 50, 120, 50, 50, 50, 50, 50, 50));
		Assert.Equal(5, TypeAfter(1, 50, 50, 121, 50, 50, 50, 50, 50));
		Assert.Equal(4, TypeAfter(1, 50, 50, 50, 50, 50, 121, 50, 50));
		Assert.Equal(6, TypeAfter(1, 50, 50, 50, 50, 121, 50, 50, 50));
		Assert.Equal(7, TypeAfter(1, 50, 50, 50, 50, 50, 50, 121, 50));
		// Skills 1 and 2 both pass 120, and the skill-1 rule wins with type 3.
		Assert.Equal(3, TypeAfter(1, 50, 200, 200, 50, 50, 50, 50, 50));
		Assert.Equal(20, TypeAfter(20, 0, 50, 50, 50, 50, 50, 50, 50));
		DateManger.SeitoKihon[0, 5] = 0;
		// With SeitoKihon[0, 5] at 0, skill 0 at 0 no longer changes the type.
		Assert.Equal(1, TypeAfter(1, 0, 50, 50, 50, 50, 50, 50, 50));
	}

	[Fact]
	public void TheRobotNeedsEveryLessonAtLevelThreeAndTheMoneyAndIsChargedOnlyOutsideLessonEight()
	{
		Play.NewGame();
		DateManger.SenseiDate[5] = 5000;
		Play.Click("BtnJyugyou", "BtnJyugyou");
		Play.Click("GamenSelectManager", "BtnRobo");
		Assert.Equal(0, DateManger.JyugyouNow[2]);
		Assert.Equal("Robo0003", Play.Sprite("GamenSelectManager/Btn_Robot/Background"));

		DateManger.JyugyouLevel = new[] { 0, 3, 3, 3, 3, 3, 3, 3, 1 };
		DateManger.SenseiDate[5] = 899;
		JyugyouManager manager = Play.Get<JyugyouManager>("JyugyouManager");
		manager.JyugyouGamenPut();
		Play.Click("GamenSelectManager", "BtnRobo");
		Assert.Equal(0, DateManger.JyugyouNow[2]);
		// With every level at 3 but 899 money, the robot is refused with Gengo(76), the text the
		// shop shows for money one short.
		Assert.Equal(Language.Gengo(76), Play.Label("GamenSelectManager/SetumeiText"));

		DateManger.SenseiDate[5] = 1000;
		Play.Click("GamenSelectManager", "BtnRobo");
		Play.Click("GamenSelectManager", "BtnRobo");
		Assert.Equal(0, DateManger.JyugyouNow[2]);
		Play.Click("GamenSelectManager", "BtnOk");
		Assert.Equal(Language.Gengo(26), Play.Label("GamenSelectManager/SetumeiText"));
		Play.Click("GamenSelectManager", "BtnRobo");
		Assert.Equal("Robo0002", Play.Sprite("GamenSelectManager/Btn_Robot/Background"));
		Play.Click("GamenSelectManager", "Btn3");
		Play.Click("GamenSelectManager", "BtnOk");
		// The robot is charged 900: 1000 becomes the saved 100.
		Assert.Equal(100, PlayerPrefs.GetInt("senseiDate5"));
		Assert.Equal(Language.Gengo(90), Play.Label("LabelAuto"));
		Assert.NotNull(GameObject.Find("Btn_Koukoku"));

		DateManger.SenseiDate[5] = 1000;
		manager.JyugyouGamenPut();
		Play.Click("GamenSelectManager", "BtnRobo");
		Play.Click("GamenSelectManager", "Btn8");
		Play.Click("GamenSelectManager", "BtnOk");
		// Starting the robot in lesson 8 leaves the 1000 untouched and shows no auto label.
		Assert.Equal(1000, DateManger.SenseiDate[5]);
		Assert.Equal(0, DateManger.JyugyouNow[2]);
		Assert.Equal("", Play.Label("LabelAuto"));
		Play.Clean();
	}

	[Theory]
	[InlineData(1, 5, "Event")]
	[InlineData(3, 20, "GameEnd")]
	public void TheTermsLastLessonLeadsToTheEventOrTheGraduation(int term, int lessons, string scene)
	{
		Play.NewGame();
		DateManger.JyugyouNow[5] = term;
		// JyugyouNow[4] is set one short of the term's lessons, so the lesson played next is its
		// last.
		DateManger.JyugyouNow[4] = lessons - 1;
		Play.Lesson(1);
		Play.Click("BtnJyugyou", "BtnJyugyou");
		Assert.NotNull(GameObject.Find("JyugyouManager"));
		Play.Restart();
		Play.Rewind(100);
		Play.Load("Loding");
		Play.Frames(12);
		Assert.Equal("Btn_Jyugyou0009", Play.Sprite("BtnJyugyou/Btn_Jyugyou/Background"));
		Play.Click("BtnJyugyou", "BtnJyugyou");
		Play.Frames(1);
		Assert.Contains("LoadLevel " + scene, Player.Log);
		Play.Clean();
	}
}
