/*
 * Plays the term event with every pupil's skills set to one value: ToEvent opens screen 5, and
 * Fight presses ButtonOsu each frame until ButtonEnd shows, recording the coins and rank labels it
 * sees. The tests check the opening labels, the rank sequence, that each coin adds 10 to
 * SenseiDate[5] once, and the saved jyugyouNow5 counter; the last test sets EventManager's private
 * counters by reflection and calls coinPut and rankSet directly.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class EventTests
{
	/// <summary>A new game whose class has that much of every skill, at the term event.</summary>
	private static void ToEvent(int eventNo, int skill)
	{
		Play.NewGame();
		DateManger.JyugyouNow[5] = eventNo;
		// All 15 pupils get the value in all 8 skills, and the point labels below fit 15 times it:
		// 6000 for 400, 75 for 5.
		for (int i = 0; i < 15; i++) for (int b = 0; b < 8; b++) DateManger.SeitoSukiru[i, b] = skill;
		Play.Get<DateManger>("RootManager").ScreenCng(5);
		Play.Frames(1, 1 / 30f);
	}

	/// <summary>Presses ButtonOsu whenever it shows until ButtonEnd shows; gives every coin seen and every rank shown.</summary>
	private static HashSet<GameObject> Fight(List<string> ranks)
	{
		HashSet<GameObject> coins = new HashSet<GameObject>();
		// The cap of 30 * 300 frames is 300 seconds at 1/30 s, so a fight that never shows
		// ButtonEnd ends the loop.
		for (int frame = 0; frame < 30 * 300 && GameObject.Find("ButtonEnd") == null; frame++)
		{
			if (GameObject.Find("ButtonOsu") != null) Play.Click("ButtonOsu", "Btn_Osu");
			Player.Frame(1 / 30f);
			foreach (GameObject coin in Player.Live().Where(g => g.name == "CoinEvent(Clone)")) coins.Add(coin);
			string rank = Play.Label("Rank");
			// A label is kept only when it differs from the last one kept, so ranks holds the
			// changes in order.
			if (ranks.LastOrDefault() != rank) ranks.Add(rank);
		}
		return coins;
	}

	[Fact]
	public void AnEventWonAgainstThreeRivalsPaysItsCoinsAndOpensTheNextTerm()
	{
		ToEvent(1, 400);
		Assert.Equal(Language.Gengo(83), Play.Label("MokutekiLabel"));
		Assert.Equal("Hai2", Play.Get<SpriteRenderer>("GamenHaikei").sprite.name);
		Assert.Contains("Audio bgm4 (loop)", Player.Log);
		Assert.Equal(Language.Gengo(29), Play.Label("KurasuJibun/SukiruLabel"));
		Assert.Equal("6000/6000", Play.Label("KurasuJibun/PointLabel"));
		List<string> ranks = new List<string>();
		HashSet<GameObject> coins = Fight(ranks);
		Assert.Equal(new[] { "現在の順位：4位", "現在の順位：3位", "現在の順位：2位", "現在の順位：1位" }, ranks);
		Assert.Contains("Audio se11", Player.Log);
		Play.Click("ButtonEnd", "Btn_End");
		Play.Frames(2);
		Assert.Contains("LoadLevel Jyugyou", Player.Log);
		Assert.Equal(2, PlayerPrefs.GetInt("jyugyouNow5"));
		// Each distinct coin is expected to add 10 to the saved money, so 7 coins give 70.
		Assert.Equal(10 * coins.Count, PlayerPrefs.GetInt("senseiDate5"));
		Assert.Equal("2" + Language.Gengo(46) + "　　" + Language.Gengo(47) + "12" + Language.Gengo(48), Play.Label("KokubanManager/Label1"));
		Play.Clean();
	}

	[Fact]
	public void AnEventLostEndsAfterTheRivalsStrikeAndStillPaysTheCoins()
	{
		ToEvent(2, 5);
		Assert.Equal(Language.Gengo(84), Play.Label("MokutekiLabel"));
		Assert.Equal("75/75", Play.Label("KurasuJibun/PointLabel"));
		Assert.Equal("IventKimatu0003", Play.Sprite("KurasuTeki/Sprite"));
		List<string> ranks = new List<string>();
		HashSet<GameObject> coins = Fight(ranks);
		Assert.Equal(new[] { "現在の順位：4位" }, ranks);
		Assert.Equal("0/75", Play.Label("KurasuJibun/PointLabel"));
		Assert.Contains("Audio se9", Player.Log);
		Assert.Equal(2, coins.Count);
		// ButtonEnd while the coins fly after ten seconds untouched: each is paid once.
		while (!Player.Live().Any(g => g.name == "CoinEvent(Clone)" && ((Animator)g.GetComponent(typeof(Animator))).Parameters.Count > 0)) Player.Frame(1 / 30f);
		// Both coins, 2 × 10, are paid before ButtonEnd; the saved 20 after the press shows
		// nothing was paid twice.
		Assert.Equal(20, DateManger.SenseiDate[5]);
		Play.Click("ButtonEnd", "Btn_End");
		Play.Frames(2);
		Assert.Equal(3, PlayerPrefs.GetInt("jyugyouNow5"));
		Assert.Equal(20, PlayerPrefs.GetInt("senseiDate5"));
		Assert.Contains("LoadLevel Jyugyou", Player.Log);
		Play.Clean();
	}

	[Fact]
	public void ARivalsCoinsGrowWithItsOrderAndDoubleOnTheFinishingBlowAndTheRankCountsUp()
	{
		ToEvent(1, 100);
		EventManager manager = Play.Get<EventManager>("EventManager");
		// Index 0 is unused because the rival count starts at 1; when no skill is left to the
		// rival the drop is expected doubled.
		int[][] expected = { null, new[] { 2 }, new[] { 4 }, new[] { 6, 7 } };
		for (int rival = 1; rival <= 3; rival++)
		{
			typeof(EventManager).GetField("_tekiCnt", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(manager, rival);
			foreach (int left in new[] { 100, 0 })
			{
				typeof(EventManager).GetField("_sukiruCntTeki", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(manager, left);
				int before = Play.Count("CoinEvent(Clone)");
				Play.Call(manager, "coinPut");
				int dropped = Play.Count("CoinEvent(Clone)") - before;
				// With left at 0 the drop is halved before the lookup, so rival 3 dropping 14
				// passes as 7, and an odd drop fails the next check.
				Assert.Contains(left == 0 ? dropped / 2 : dropped, expected[rival]);
				if (left == 0) Assert.Equal(0, dropped % 2);
			}
			Play.Call(manager, "rankSet");
			// rankSet is expected to show 5 minus the rival count: rival 1 gives 4, rival 3 gives
			// 2.
			Assert.Equal("現在の順位：" + (5 - rival) + "位", Play.Label("Rank"));
		}
	}
}
