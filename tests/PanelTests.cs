/*
 * Opens the menu's panels by clicks, the diary, skill shop, register and album, and checks the
 * labels and sprites they show, values saved to PlayerPrefs and the OpenURL lines the stub prints,
 * with BtnManager.BtnOnOff expected back true on closing. Further tests count starts for the
 * review prompt, count the interstitial lines of the ad stub per lesson press, and pin
 * MyFunction.Comma.
 */
using System.Linq;
using System.Net;
using UnityEngine;
using Xunit;

public class PanelTests
{
	[Fact]
	public void TheMenuOpensOnePanelAtATimeAndTheTweetPageCarriesTheEscapedText()
	{
		Play.NewGame();
		Play.Click("BtnManager", "BtnNisshi");
		Play.Click("BtnManager", "BtnSukiru");
		Play.Click("BtnManager", "BtnSotuaru");
		// With the diary open, the skill and album buttons are expected to open nothing.
		Assert.NotNull(GameObject.Find("GamenNisshi"));
		Assert.Null(GameObject.Find("GamenSukiruUpMangaer"));
		Assert.Null(GameObject.Find("ZukanManager"));
		Play.Click("GamenNisshi", "BtnOk");
		Play.Click("BtnManager", "BtnSukiru");
		Assert.NotNull(GameObject.Find("GamenSukiruUpMangaer"));

		Play.Click("BtnManager", "BtnTw");
		string url = Player.Log.Last();
		Assert.StartsWith("OpenURL https://twitter.com/intent/tweet?text=", url);
		Assert.Equal(DateManger.TweetText, WebUtility.UrlDecode(url.Substring(url.IndexOf('=') + 1)));
		Play.Clean();
	}

	[Fact]
	public void TheSkillShopSellsALevelAndRedrawsTheRow()
	{
		Play.NewGame();
		DateManger.SenseiDate[5] = 1000;
		Play.Click("BtnManager", "BtnSukiru");
		Assert.Equal("900" + Language.Gengo(72), Play.Label("Sukiru1/LabelKakaku"));
		Assert.Equal("LV:☆☆☆", Play.Label("Sukiru3/LabelLV"));
		Play.Click("Sukiru1", "Btn1");
		Assert.Equal(Language.Gengo(35) + "\n" + Language.Gengo(78), Play.Label("GamenSukiruUpMangaer/LabelSetumei"));
		Play.Click("BtnKounyu", "BtnOk");
		Assert.Equal(2, PlayerPrefs.GetInt("jyugyouLevel1"));
		// 1000 money less the 900 price leaves the saved 100.
		Assert.Equal(100, PlayerPrefs.GetInt("senseiDate5"));
		Assert.Equal("100", Play.Label("MoneyManager/MoneyLabel"));
		// The next level's price, 1500, is shown grouped by Comma and the stars fill to two.
		Assert.Equal("1,500" + Language.Gengo(72), Play.Label("Sukiru1/LabelKakaku"));
		Assert.Equal("LV:★★☆", Play.Label("Sukiru1/LabelLV"));
		Assert.Equal(Language.Gengo(79), Play.Label("GamenSukiruUpMangaer/LabelSetumei"));
		Assert.Null(GameObject.Find("BtnKounyu"));
		Play.Click("Sukiru1", "Btn1");
		Play.Click("GamenSukiruUpMangaer", "BtnNo");
		// BtnNo is expected to show Gengo(81) and keep the buy button hidden.
		Assert.Equal(Language.Gengo(81), Play.Label("GamenSukiruUpMangaer/LabelSetumei"));
		Assert.Null(GameObject.Find("BtnKounyu"));
		Play.Click("GamenSukiruUpMangaer", "BtnExit");
		Assert.Null(GameObject.Find("GamenSukiruUpMangaer"));
		Assert.True(BtnManager.BtnOnOff);
		Play.Clean();
	}

	[Fact]
	public void TheShopsPriceAndAffordabilityAtEachLevel()
	{
		Play.NewGame();
		Play.Click("BtnManager", "BtnSukiru");
		// Skill 3's prices at levels 0, 1 and 2.
		int[] prices = { 450, 920, 1600 };
		for (int level = 0; level < 3; level++)
		{
			DateManger.JyugyouLevel[3] = level;
			GamenSukiruUpMangaer shop = Play.Get<GamenSukiruUpMangaer>("GamenSukiruUpMangaer");
			shop.SyokiSet();
			// One short of the price gives Gengo(76) and no buy button, while the exact price
			// shows it, so money equal to the price is enough.
			DateManger.SenseiDate[5] = prices[level] - 1;
			Play.Click("Sukiru3", "Btn3");
			Assert.EndsWith("\n" + Language.Gengo(76), Play.Label("GamenSukiruUpMangaer/LabelSetumei"));
			Assert.Null(GameObject.Find("BtnKounyu"));
			DateManger.SenseiDate[5] = prices[level];
			Play.Click("Sukiru3", "Btn3");
			Assert.NotNull(GameObject.Find("BtnKounyu"));
		}
		DateManger.JyugyouLevel[3] = 3;
		Play.Get<GamenSukiruUpMangaer>("GamenSukiruUpMangaer").SyokiSet();
		// At level 3 the price is empty and Gengo(80) shows with no buy button.
		Assert.Equal("", Play.Label("Sukiru3/LabelKakaku"));
		Play.Click("Sukiru3", "Btn3");
		Assert.Equal(Language.Gengo(80), Play.Label("GamenSukiruUpMangaer/LabelSetumei"));
		Assert.Null(GameObject.Find("BtnKounyu"));
		Play.Clean();
	}

	[Fact]
	public void TheRegisterListsTheClassAndPagesThroughEachPupil()
	{
		Play.NewGame();
		// Pupil index 3 is register number 4; the changes 5, -3 and 0 are expected shown as ↑5,
		// ↓-3 and 0.
		DateManger.JyugyouSukiru[3, 1] = 5;
		DateManger.JyugyouSukiru[3, 0] = -3;
		Play.Click("BtnManager", "BtnSyukketu");
		int[,] kihon = DateManger.SeitoKihon;
		string name = SeitoLoadDate.Sei[kihon[3, 1]] + " " + SeitoLoadDate.Mei[kihon[3, 2]];
		Assert.Equal("出席番号4\n\n" + name, Play.Label("Meibo3/Name"));
		Play.Click("Meibo3", "Btn3");
		Assert.Equal("出席番号：4", Play.Label("PageUp/Text1"));
		Assert.Equal("名前：" + name, Play.Label("PageUp/Text2"));
		Assert.Equal("状態：" + Language.Gengo(51), Play.Label("PageUp/Text4"));
		Assert.Equal("zukan0001", Play.Sprite("PageUp/SeitoIra"));
		Assert.Equal(DateManger.SeitoSukiru[3, 1] + "/ 800", Play.Label("Bar1/BarTextLv"));
		Assert.Equal(DateManger.SeitoSukiru[3, 7] + "/ 100", Play.Label("Bar7/BarTextLv"));
		Assert.Equal("↑5", Play.Label("Bar1/BarTextUpDown"));
		Assert.Equal("↓-3", Play.Label("Bar0/BarTextUpDown"));
		Assert.Equal("0", Play.Label("Bar2/BarTextUpDown"));
		Play.Click("PageUp/BtnLeft", "BtnL");
		Play.Click("PageUp/BtnLeft", "BtnL");
		Play.Click("PageUp/BtnLeft", "BtnL");
		Assert.Equal("出席番号：1", Play.Label("PageUp/Text1"));
		// Three left presses from number 4 reach number 1, where the left button is hidden; the
		// right one is hidden at the last pupil, 15.
		Assert.Null(GameObject.Find("PageUp/BtnLeft"));
		Play.Click("Meibo14", "Btn14");
		Assert.Null(GameObject.Find("PageUp/BtnRight"));
		Play.Click("PageUp/BtnLeft", "BtnL");
		Assert.NotNull(GameObject.Find("PageUp/BtnRight"));
		Play.Click("PageUp", "BtnOk");
		Assert.Null(GameObject.Find("PageUp"));
		Play.Click("BtnManager", "BtnSyukketu");
		// BtnSyukketu pressed with the register open is expected to close it.
		Assert.Null(GameObject.Find("GamenSyukketuManager"));
		Assert.True(BtnManager.BtnOnOff);
		Play.Clean();
	}

	[Fact]
	public void TheDiaryShowsTheYearItsPanelsAndLinks()
	{
		Play.NewGame();
		Play.Click("BtnManager", "BtnNisshi");
		Assert.Equal("1年目", Play.Label("NenText"));
		Assert.Null(GameObject.Find("Credit"));
		Play.Click("GamenNisshi", "BtnCredit");
		Play.Click("Credit", "BtnOk");
		Assert.Null(GameObject.Find("Credit"));
		Play.Click("GamenNisshi", "BtnSyougou");
		Play.Click("Syougou", "BtnOk");
		Assert.Null(GameObject.Find("Syougou"));
		Play.Click("GamenNisshi", "BtnReview");
		Assert.Equal("OpenURL " + DateManger.ReviewAndroid, Player.Log.Last());
		Play.Click("GamenNisshi", "BtnGame");
		Play.Click("GamenNisshi", "BtnHelp");
		Play.Click("GamenNisshi", "BtnApuGet");
		// The review link and the game, help and ApuGet buttons each add one http URL, 4 in all.
		Assert.Equal(4, Player.Log.Count(line => line.StartsWith("OpenURL http")));
		Play.Click("GamenNisshi", "BtnOk");
		Assert.Null(GameObject.Find("GamenNisshi"));
		Assert.True(BtnManager.BtnOnOff);
		Play.Clean();
	}

	[Fact]
	public void TheAlbumShowsTheCareersReachedWithNewMarksUntilViewed()
	{
		Play.NewGame();
		DateManger.Zukan1Date[1] = 2;
		DateManger.Zukan1New[1] = 1;
		DateManger.Zukan1Date[10] = 1;
		Play.Click("BtnManager", "BtnSotuaru");
		Assert.Equal("1/2", Play.Label("ZukanManager/TextPage"));
		// An entry with no count shows the question sprite; entry 1, counted with its NEW flag
		// set, shows its picture and the NEW mark.
		Assert.Equal("ItemQestion", Play.Sprite("Item0/ItemSprite"));
		Assert.Equal("Item1", Play.Sprite("Item1/ItemSprite"));
		Assert.Equal("NEW", Play.Sprite("Item1/New"));
		Play.Click("Item1", "Btn1");
		Assert.Equal(ZukanLanguage.ItemName(1), Play.Label("ItemUpManager/TextName"));
		Assert.Equal("この職業に就いた生徒 2人", Play.Label("ItemUpManager/TextNin"));
		Assert.Equal("NEW", Play.Sprite("ItemUpManager/New"));
		Assert.Equal("2/18", Play.Label("ItemUpManager/TextPage"));
		Play.Click("ItemUpManager", "BtnOk");
		// Closing the detail clears the mark on screen and saves zukan1New1 as 0.
		Assert.Equal("", Play.Sprite("Item1/New"));
		Assert.Equal(0, PlayerPrefs.GetInt("zukan1New1"));
		Play.Click("ZukanManager", "BtnOk");
		Assert.True(BtnManager.BtnOnOff);
		Play.Clean();
	}

	[Fact]
	public void TheAlbumPagesTheListWithTheEntriesAndShowsEachEntrysConditions()
	{
		Play.NewGame();
		DateManger.Zukan1Date[10] = 1;
		Play.Click("BtnManager", "BtnSotuaru");
		Assert.Null(GameObject.Find("ZukanManager/BtnLeft"));
		Play.Click("Item0", "Btn0");
		Assert.Equal("特になし", Play.Label("ItemUpManager/TextJyouken"));
		Assert.Null(GameObject.Find("ItemUpManager/BtnLeft"));
		Play.Click("Item8", "Btn8");
		// From entry 8, BtnR goes to entry 9, so the list flips to its second page.
		Play.Click("ItemUpManager/BtnRight", "BtnR");
		Assert.Equal("2/2", Play.Label("ZukanManager/TextPage"));
		// Slot 1 of page 2 holds entry 10, which fits 9 entries a page.
		Assert.Equal("Item10", Play.Sprite("Item1/ItemSprite"));
		Assert.Equal("ItemQestion", Play.Sprite("ItemUpManager/ItemSprite"));
		Assert.Null(GameObject.Find("ZukanManager/BtnRight"));
		Play.Click("ItemUpManager/BtnRight", "BtnR");
		Play.Click("ItemUpManager/BtnRight", "BtnR");
		Assert.Equal("知：150以上　↑\n体：150以上　↑\nモ：200以上　↑\n悪：20以下　↓\n", Play.Label("ItemUpManager/TextJyouken"));
		Play.Click("ItemUpManager/BtnLeft", "BtnL");
		Play.Click("ItemUpManager/BtnRight", "BtnR");
		Assert.Equal("知：150以上　↑\n体：150以上　↑\nモ：200以上　↑\n悪：20以下　↓\n", Play.Label("ItemUpManager/TextJyouken"));
		for (int i = 0; i < 6; i++) Play.Click("ItemUpManager/BtnRight", "BtnR");
		// Entry 8 plus 1 + 2 - 1 + 1 + 6 presses reaches entry 17, the last of 18, where the right
		// button is hidden.
		Assert.Equal("18/18", Play.Label("ItemUpManager/TextPage"));
		Assert.Null(GameObject.Find("ItemUpManager/BtnRight"));
		Play.Clean();

		// Two entries past the full pages get a third page of their own.
		Play.NewGame();
		DateManger.Zukan1itemCntMax = 20;
		DateManger.Zukan1Date = new int[20];
		DateManger.Zukan1New = new int[20];
		Play.Click("BtnManager", "BtnSotuaru");
		// 20 entries at 9 a page need 3 pages, the last holding entries 18 and 19 in slots 0 and
		// 1.
		Assert.Equal("1/3", Play.Label("ZukanManager/TextPage"));
		Play.Click("ZukanManager/BtnRight", "BtnR");
		Play.Click("ZukanManager/BtnRight", "BtnR");
		Assert.Equal("3/3", Play.Label("ZukanManager/TextPage"));
		Assert.Equal("Item19", Play.Sprite("Item1/ItemSprite"));
		Assert.Null(GameObject.Find("Item2"));
		Play.Clean();
	}

	/// <summary>
	/// Closes and reopens the game through the loading scene and tells whether the review panel
	/// came up.
	/// </summary>
	private static bool ReviewAskedAtTheNextStart()
	{
		Play.Restart();
		Play.Load("Loding");
		Play.Frames(2);
		return GameObject.Find("Review") != null;
	}

	[Fact]
	public void TheReviewPromptComesEveryThirdStartUntilYesOrNeverAgain()
	{
		Play.NewGame();
		Assert.False(ReviewAskedAtTheNextStart());
		Assert.True(ReviewAskedAtTheNextStart());
		Assert.Equal(TextManger.Word(0), Play.Label("Review/Label0"));
		Assert.Equal(TextManger.Word(3), Play.Label("Review/Label3"));
		Play.Click("Review", "BtnNo");
		Assert.Null(GameObject.Find("Review"));
		// After BtnNo the next two starts skip the prompt and the third asks again.
		Assert.False(ReviewAskedAtTheNextStart());
		Assert.False(ReviewAskedAtTheNextStart());
		Assert.True(ReviewAskedAtTheNextStart());
		Play.Click("Review", "BtnYes");
		// BtnYes is expected to pay 300 and open the review page.
		Assert.Equal(300, PlayerPrefs.GetInt("senseiDate5"));
		Assert.Equal("OpenURL " + DateManger.ReviewAndroid, Player.Log.Last());
		for (int i = 0; i < 3; i++) Assert.False(ReviewAskedAtTheNextStart());

		// reviewCnt is set to 2 directly so that the next start asks; BtnNido then keeps the next
		// three starts quiet.
		PlayerPrefs.SetInt("reviewCnt", 2);
		Assert.True(ReviewAskedAtTheNextStart());
		Play.Click("Review", "BtnNido");
		for (int i = 0; i < 3; i++) Assert.False(ReviewAskedAtTheNextStart());
		Play.Clean();
	}

	[Fact]
	public void AdsLoadAndShowOnTheSecondAndEveryFifthPressAndWallAdLinksOpen()
	{
		Play.Start();
		Play.Load("Loding");
		Play.Frames(2);
		Play.Click("TaitolManager", "BtnOther");
		Assert.Equal("OpenURL " + DateManger.WallAndroid, Player.Log.Last());
		Play.Click("TaitolManager", "BtnStart");
		Play.Frames(1.5f);
		int[] shown = new int[8];
		for (int press = 1; press <= 7; press++)
		{
			Play.Click("BtnJyugyou", "BtnJyugyou");
			// The ad stub prints its line only after Load, so the count gives the interstitials
			// shown by each press.
			shown[press] = Player.Log.Count(line => line == "nend: interstitial shown");
		}
		// Index 0 is unused; the first ad shows on press 2 and the next on press 7, five presses
		// later.
		Assert.Equal(new[] { 0, 0, 1, 1, 1, 1, 1, 2 }, shown);
		Play.Click("GamenSelectManager", "Btn8");
		Play.Click("GamenSelectManager", "BtnOk");
		// Choosing Btn8 with the robot shows the self-study ad panel, whose button opens the wall
		// link.
		Assert.Equal("自習中はやることないな…", Play.Label("Btn_Koukoku/Label1"));
		Play.Click("Btn_Koukoku", "BtnKoukoku");
		Assert.Equal("OpenURL " + DateManger.WallAndroid, Player.Log.Last());
		Play.Clean();
	}

	[Fact]
	public void CommaGroupsThreeDigits()
	{
		Assert.Equal("0", MyFunction.Comma(0));
		Assert.Equal("999", MyFunction.Comma(999));
		// Commas go in only from four digits on, every three from the right.
		Assert.Equal("1,000", MyFunction.Comma(1000));
		Assert.Equal("123,456", MyFunction.Comma(123456));
		Assert.Equal("1,234,567", MyFunction.Comma(1234567));
	}
}
