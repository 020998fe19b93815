/*
 * Tests single game components in small scenes built by the tests, checking them frame by frame:
 * idle items that build up while the game is away and while it is open, stage swiping by touch,
 * typed story text, a countdown, a cursor, an animation sequence, test buttons, links and the back
 * key, shuffles and visual effects. Each test begins with Play.Start for a fresh save and fresh
 * statics. It places its objects through Play.Build and moves time with Player.Frame or
 * Play.Frames. Most tests end with Play.Clean, which fails on any logged exception. Static fields
 * keep the components a helper built so the test bodies can reach them later.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Scenes;

public class IdleItemTests
{
	/// <summary>
	/// Set by Open on each scene build and written by Started through reflection, so it always
	/// points at the manager of the latest build.
	/// </summary>
	private static HouchiManager manager;

	/// <summary>Opens the idle items after that many seconds away, with those slots saved; gives the items placed.</summary>
	private static int Away(int seconds, params int[] slots)
	{
		Play.Start();
		// Ticks are 100 ns, so 10000000 make a second; Away(17) saves a time 17 s before now, and
		// the items placed on opening are paid out from it.
		PlayerPrefs.SetString("dateTime", (DateTime.Now.Ticks - seconds * 10000000L).ToString());
		// Five slots, where 0 is empty and 1 and 2 are the two item kinds, as the tests read them;
		// with no slots given, all five start empty.
		DateSaveLoad.Save_Int("NamOBJ", slots.Length == 0 ? new int[5] : slots);
		return Open();
	}

	/// <summary>Opens the idle items from the save; gives the items placed.</summary>
	private static int Open()
	{
		GameObject item1 = null, item2 = null;
		// The callbacks fill the locals that the build step then copies into the manager's two
		// prefab fields.
		Player.Asset("Item1", () => item1 = Box(Obj("Item1", null, typeof(BoxCollider2D)), 1, 1));
		Player.Asset("Item2", () => item2 = Box(Obj("Item2", null, typeof(BoxCollider2D)), 1, 1));
		Play.Build(() =>
		{
			MainCamera();
			manager = Get<HouchiManager>(Obj("Houchi", null, typeof(HouchiManager), typeof(HouchiRayCast2D)));
			manager._preObj1 = item1;
			manager._preObj2 = item2;
		});
		// Only clone names are counted, so the two assets themselves never add to the total.
		return Items();
	}

	private static int Items() { return Play.Count("Item1(Clone)") + Play.Count("Item2(Clone)"); }

	/// <summary>Sets the running timer's start that many seconds back.</summary>
	private static void Started(int seconds)
	{
		// Moves the private start tick back so the next frame sees that much time already run;
		// Started(5) makes one item due.
		typeof(HouchiManager).GetField("_timeMae", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(manager, DateTime.Now.Ticks - seconds * 10000000L);
	}

	/// <summary>Seconds counted toward the next item.</summary>
	private static long Carry() { return (DateTime.Now.Ticks - long.Parse(PlayerPrefs.GetString("dateTime"))) / 10000000L; }

	[Fact]
	public void ItemsComeWhileAwayAndEveryFiveSecondsAndATapTakesOne()
	{
		// 17 s away at one item per 5 s gives three items and leaves 2 s over, which Carry reads
		// back from the rewritten dateTime.
		Assert.Equal(3, Away(17));
		Assert.Equal(2, Carry());
		int[] saved = DateSaveLoad.Load_Int("NamOBJ", 5);
		Assert.Equal(3, saved.Count(kind => kind == 1 || kind == 2));
		Assert.Equal(2, saved.Count(kind => kind == 0));

		// With the timer started 5 s ago, one frame places a fourth item and saves it into an
		// empty slot at once.
		Started(5);
		Player.Frame(0.1f);
		Assert.Equal(4, Items());
		Assert.Equal(4, DateSaveLoad.Load_Int("NamOBJ", 5).Count(kind => kind != 0));

		GameObject item = Player.Live().First(g => g.name.StartsWith("Item"));
		// The five slots sit at heights -4, -2, 0, 2 and 4, so the item's y gives its slot index.
		int slot = Array.IndexOf(new[] { -4f, -2f, 0f, 2f, 4f }, item.transform.position.y);
		// The parent/name path makes Find pick this very item.
		Play.Tap(item.transform.parent.name + "/" + item.name);
		Assert.Equal(3, Items());
		Assert.Equal(0, DateSaveLoad.Load_Int("NamOBJ", 5)[slot]);
		Play.Clean();
	}

	[Fact]
	public void AnItemThatCameWhileOpenIsNotGivenAgainByTheNextStart()
	{
		// Nothing is paid out for 0 s away; 9 s on the running timer then gives one item.
		Away(0);
		Started(9);
		Player.Frame(0.1f);
		Assert.Equal(1, Items());
		// Restart keeps the save, so a count of 1 after Open shows the item earned while open is
		// not paid out again from the saved time.
		Play.Restart();
		Assert.Equal(1, Open());
		Play.Clean();
	}

	[Fact]
	public void TheOfflinePayOutCarriesTheRestAndStopsAtFiveItems()
	{
		// Under 5 s nothing is placed and the whole 4 s is carried.
		Assert.Equal(0, Away(4));
		Assert.Equal(4, Carry());
		// 6 s gives one item and carries 1 s.
		Assert.Equal(1, Away(6));
		Assert.Equal(1, Carry());
		// 40 s would give eight items, but only five are placed and the carry drops to 0.
		Assert.Equal(5, Away(40));
		Assert.Equal(0, Carry());
		// With slots 0 and 2 already filled, the pay-out fills the other three and keeps those two
		// kinds in place.
		Assert.Equal(5, Away(40, 1, 0, 2, 0, 0));
		Assert.Equal(new[] { 1, 2 }, DateSaveLoad.Load_Int("NamOBJ", 5).Where((kind, slot) => slot == 0 || slot == 2));
		Play.Clean();
	}
}

public class StageSwipeTests
{
	/// <summary>
	/// Set by Stages and read after each drag to see where the camera settled.
	/// </summary>
	private static Transform camera;

	private static void Stages()
	{
		Play.Start();
		Play.Build(() =>
		{
			GameObject main = MainCamera(typeof(CameraControl));
			// Screen.width pixels show 3.2 units, the width of one stage.
			Get<Camera>(main).orthographicSize = 3.2f * Screen.height / Screen.width / 2;
			camera = main.transform;
			Obj("TapSlide", null, typeof(TapSlide));
			// Stage i sits at x = 3.2 * i, so the last one, stage 5, is at 16.
			for (int i = 0; i < 6; i++) At(Obj("Stage" + i, null), 3.2f * i, 0);
		});
		// One frame lets the new components start before any touch arrives.
		Player.Frame(0.03f);
	}

	/// <summary>A finger dragged by dx world units over that many seconds, then the camera left to settle.</summary>
	private static float Drag(float dx, float seconds)
	{
		// Ten move frames of seconds / 10 each; the speed dx / seconds is what tells a flick from
		// a slow drag in the tests below.
		int steps = 10;
		Play.Finger(0, 0, TouchPhase.Began);
		for (int i = 1; i <= steps; i++) Play.Finger(dx * i / steps, 0, TouchPhase.Moved, seconds / steps);
		Play.Finger(dx, 0, TouchPhase.Ended);
		// Two frames of 1/30 s after release let the camera settle on its stage.
		Play.Frames(2, 1 / 30f);
		return camera.position.x;
	}

	[Fact]
	public void ADragMovesTheCameraAndAFlickOrALongDragChangesTheStage()
	{
		Stages();
		Play.Finger(0, 0, TouchPhase.Began);
		// Finger offsets are taken from the camera, so the screen point depends only on the
		// offset; moving the finger 0.5 left pulls the camera 0.5 right.
		Play.Finger(-0.5f, 0, TouchPhase.Moved);
		Assert.Equal(0.5f, camera.position.x, 3);
		Play.Finger(-0.5f, 0, TouchPhase.Ended);
		Play.Frames(2, 1 / 30f);
		// Released after one quick frame, this counts as a flick, and the camera snaps to stage 1
		// at 3.2.
		Assert.Equal(3.2f, camera.position.x, 3);
		// At stage 1, Stage2 is found and Stage3 is not; at stage 2 below, Stage3 is found and
		// Stage0 is not.
		Assert.Null(GameObject.Find("Stage3"));
		Assert.NotNull(GameObject.Find("Stage2"));

		// A 0.5 drag over a full second holds stage 1, a 2-unit drag moves on to stage 2 at 6.4,
		// and a quick 0.5 flick right goes back.
		Assert.Equal(3.2f, Drag(-0.5f, 1f), 3);
		Assert.Equal(6.4f, Drag(-2f, 1f), 3);
		Assert.NotNull(GameObject.Find("Stage3"));
		Assert.Null(GameObject.Find("Stage0"));
		Assert.Equal(3.2f, Drag(0.5f, 0.2f), 3);
		Play.Clean();
	}

	[Fact]
	public void TheStagesEndAtBothSides()
	{
		Stages();
		// A flick right at stage 0 has no stage to move to.
		Assert.Equal(0f, Drag(0.5f, 0.2f), 3);
		Play.Finger(0, 0, TouchPhase.Began);
		Play.Finger(1f, 0, TouchPhase.Moved);
		Play.Finger(2f, 0, TouchPhase.Moved);
		// Dragging 2 units past the left end moves the camera only to -1.
		Assert.Equal(-1f, camera.position.x, 3);
		Play.Finger(2f, 0, TouchPhase.Ended);
		Play.Frames(2, 1 / 30f);
		// Six flicks left from stage 0 stop at stage 5, x = 16, one short of six moves.
		for (int i = 0; i < 6; i++) Drag(-0.5f, 0.2f);
		Assert.Equal(16f, camera.position.x, 3);
		Play.Clean();
	}
}

public class StoryTextTests
{
	private static UILabel label;
	private static GameObject arrow;
	private static TxtMojiPutStorry story;

	private static void Story()
	{
		Play.Start();
		Play.Build(() =>
		{
			MainCamera();
			label = Get<UILabel>(Obj("StoryLabel", null, typeof(UILabel)));
			arrow = Obj("Yaji", null);
			story = Get<TxtMojiPutStorry>(Obj("Story", null, typeof(BoxCollider2D), typeof(TxtMojiPutStorry)));
			story.LabelOBJ = label.gameObject;
			story.YajiOBJ = arrow;
		});
	}

	[Fact]
	public void TextIsTypedACharacterAtATimeThenTheArrowShows()
	{
		Story();
		Assert.False(arrow.activeSelf);
		// With 0 as the second argument, one character is added per 0.03 s frame, and the first
		// frame still shows the empty string.
		story.MojiSet("あいう", 0);
		string[] seen = new string[4];
		for (int i = 0; i < 4; i++)
		{
			Player.Frame(0.03f);
			seen[i] = label.text;
		}
		Assert.Equal(new[] { "", "あ", "あい", "あいう" }, seen);
		Assert.False(arrow.activeSelf);
		// The arrow comes up one frame after the last character.
		Player.Frame(0.03f);
		Assert.True(arrow.activeSelf);
		Play.Clean();
	}

	[Fact]
	public void ATapOnTheTextShowsTheRestACharacterAFrame()
	{
		Story();
		// With 1000000000 as the second argument, nothing is typed in the first frame; only the
		// tap moves the text on.
		story.MojiSet("あいうえお", 1000000000);
		Play.Frames(1);
		Assert.Equal("", label.text);
		Play.Tap("Story");
		// After the tap's five frames, at least the first three characters show.
		Assert.StartsWith("あいう", label.text);
		// Three 0.1 s frames finish the text and bring up the arrow.
		Play.Frames(0.3f);
		Assert.Equal("あいうえお", label.text);
		Assert.True(arrow.activeSelf);
		Play.Clean();
	}
}

public class SmallPartsTests
{
	[Fact]
	public void TheCountdownRunsFromThreeMinutesToZeroOnlyWhenMoveIsSet()
	{
		Play.Start();
		UILabel label = null;
		Play.Build(() => label = Get<UILabel>(Obj("Timer", null, typeof(UILabel), typeof(TimerCnt1))));
		Assert.Equal("03:00", label.text);
		// 65 one-second frames leave 180 - 65 = 115 s, shown as 01:55.
		Play.Frames(65, 1);
		Assert.Equal("01:55", label.text);
		// The clock stops at 00:00 rather than going below it, and the end message is logged
		// exactly once.
		Play.Frames(200, 1);
		Assert.Equal("00:00", label.text);
		Assert.Single(Player.Log, "経過終了");

		// With Move false, a newly built timer stays at 03:00.
		GameManager.Move = false;
		Play.Build(() => label = Get<UILabel>(Obj("Timer", null, typeof(UILabel), typeof(TimerCnt1))));
		Play.Frames(10, 1);
		Assert.Equal("03:00", label.text);
		Play.Clean();
	}

	[Fact]
	public void TheCursorFollowsTheFirstFinger()
	{
		Play.Start();
		Transform cursor = null;
		Play.Build(() =>
		{
			MainCamera();
			cursor = Obj("Cursor", null, typeof(CursorChk)).transform;
			// z is 5 and stays 5: only x and y follow the finger.
			cursor.position = new Vector3(0, 0, 5);
		});
		Play.Finger(1, 2, TouchPhase.Began);
		Assert.Equal(new Vector3(1, 2, 5), cursor.position);
		Play.Finger(-1, -1.5f, TouchPhase.Moved);
		Assert.Equal(new Vector3(-1, -1.5f, 5), cursor.position);
		// An Ended touch leaves the cursor where the last Moved touch put it.
		Play.Finger(2, 2, TouchPhase.Ended);
		Assert.Equal(new Vector3(-1, -1.5f, 5), cursor.position);
	}

	[Fact]
	public void TheAnimationCheckRunsThroughItsValuesAndStartsOverAt4000()
	{
		Play.Start();
		Animator animator = null;
		Play.Build(() => animator = Get<Animator>(Obj("Ugoki", null, typeof(Animator), typeof(UgokiTest))));
		// Frame numbers at 0.02 s each, so 300 is 6 s and 4000 is 80 s; 4300 gives the same value
		// as 300, as the sequence starts over.
		int[] at = { 300, 600, 900, 1500, 2100, 2400, 3600, 4000, 4300 };
		int[] values = new int[at.Length];
		// frame counts from 1, and i moves on only at a listed frame, so the loop ends right after
		// frame 4300.
		for (int frame = 1, i = 0; i < at.Length; frame++)
		{
			Player.Frame(0.02f);
			if (frame == at[i]) values[i++] = (int)animator.Parameters["Ugoki"];
		}
		Assert.Equal(new[] { 10, 11, 0, 12, 20, 21, 22, 0, 10 }, values);
	}

	[Fact]
	public void TheTestButtonsLoadTheFirstSceneAndOneClearsTheSave()
	{
		Play.Start();
		PlayerPrefs.SetInt("flg", 1);
		TestButton buttons = null;
		Play.Build(() => buttons = Get<TestButton>(Obj("TestButton", null, typeof(TestButton))));
		// TestBtnStart loads Loding and leaves flg alone; TestBtnClear below sets flg to 0.
		buttons.TestBtnStart();
		Player.Frame(0.03f);
		Assert.Contains("LoadLevel Loding", Player.Log);
		Assert.Equal(1, PlayerPrefs.GetInt("flg"));
		Play.Build(() => buttons = Get<TestButton>(Obj("TestButton", null, typeof(TestButton))));
		buttons.TestBtnClear();
		Player.Frame(0.03f);
		Assert.Equal(0, PlayerPrefs.GetInt("flg"));
		Assert.NotNull(GameObject.Find("Loading"));
		Play.Clean();
	}

	[Fact]
	public void TheLinksOpenTheirPagesAndTheBackKeyQuitsOnAndroidOnly()
	{
		Play.Start();
		Play.Build(() => Obj("Parts", null, typeof(TweetText), typeof(NendAdInterstitialBtn), typeof(AndroidExit)));
		// Each link logs its OpenURL during the call, so the last log line is checked without a
		// frame.
		Play.Get<TweetText>("Parts").test();
		Assert.Equal("OpenURL https://twitter.com/intent/tweet?text=" + WWW.EscapeURL(DateManger.TweetText), Player.Log.Last());
		Play.Get<NendAdInterstitialBtn>("Parts").BtnInterstitial();
		Assert.Equal("OpenURL " + DateManger.WallAndroid, Player.Log.Last());
		// Escape stays held through both frames; Application.Quit is logged only once the platform
		// is Android.
		Player.Keys.Add(KeyCode.Escape);
		Player.Frame(0.03f);
		Assert.DoesNotContain("Application.Quit", Player.Log);
		Application.platform = RuntimePlatform.Android;
		Player.Frame(0.03f);
		Assert.Contains("Application.Quit", Player.Log);
	}

	[Fact]
	public void BothShufflesKeepEveryElement()
	{
		Play.Start();
		int[] numbers = Enumerable.Range(0, 15).ToArray();
		// Sorting the shuffled array must give 0 to 14 again, so no element is lost or doubled.
		Assert.Equal(Enumerable.Range(0, 15), MyFunction.ShuffleIntAry(numbers).OrderBy(n => n));
		// The second shuffle works on a UnityScript array of boxed ints, so values are unboxed
		// before sorting.
		UnityScript.Lang.Array list = new UnityScript.Lang.Array(Enumerable.Range(0, 10).Cast<object>().ToArray());
		UnityScript.Lang.Array shuffled = MyFunction.ShuffleIntAry2(list);
		Assert.Equal(Enumerable.Range(0, 10), Enumerable.Range(0, 10).Select(i => (int)shuffled[i]).OrderBy(n => n));
	}
}

public class EffectTests
{
	[Fact]
	public void ThePulsesFadesAndBlinksRunTheirCourse()
	{
		Play.Start();
		GameObject puni = null, big = null, alpha = null, kasanari = null, tenmetu = null, ngui = null;
		Play.Build(() =>
		{
			puni = Obj("Puni", null, typeof(PuniPuni));
			big = Obj("Big", null, typeof(MoveScaleBigSmall));
			alpha = Obj("Alpha", null, typeof(SpriteRenderer), typeof(MyAlpha));
			kasanari = At(Obj("Kasanari", null, typeof(Kasanari)), 0, 2);
			tenmetu = Obj("Tenmetu", null, typeof(SpriteRenderer), typeof(Tenmetu));
			ngui = Obj("Ngui", null, typeof(UISprite), typeof(TenmetuNgui));
			Get<UISprite>(ngui).spriteName = "Star";
		});
		Get<MoveScaleBigSmall>(big).StartSet(2);
		float puniMax = 0, puniMin = 2;
		int peaks = 0;
		bool tenmetuShown = false, tenmetuHidden = false, nguiBlank = false;
		// 600 frames of 0.02 s, 12 s in all.
		for (int frame = 0; frame < 600; frame++)
		{
			Player.Frame(0.02f);
			float x = puni.transform.localScale.x;
			// Puni's scale is sampled only after frame 100, 2 s in, and must pulse between 1.0 and
			// 1.1.
			if (frame > 100) { puniMax = Math.Max(puniMax, x); puniMin = Math.Min(puniMin, x); }
			// An exact 1.5 marks a peak; after StartSet(2) there are three, and the scale ends at
			// 1.
			if (big.transform.localScale.x == 1.5f) peaks++;
			if (frame < 150) tenmetuHidden |= !tenmetu.renderer.enabled;
			// shown counts only after a hidden frame, so both flags together prove a hide and then
			// a show within the first 3 s.
			if (frame < 150 && tenmetuHidden) tenmetuShown |= tenmetu.renderer.enabled;
			if (frame < 150) nguiBlank |= Get<UISprite>(ngui).spriteName == "";
		}
		Assert.InRange(puniMax, 1.099f, 1.102f);
		Assert.InRange(puniMin, 0.998f, 1.001f);
		Assert.Equal(3, peaks);
		Assert.Equal(1f, big.transform.localScale.x);
		Assert.InRange(alpha.renderer.material.color.a, -0.02f, -0.0001f);
		Assert.Equal(5.07f, kasanari.transform.localPosition.z, 4);
		Assert.True(tenmetuShown && tenmetuHidden);
		Assert.False(tenmetu.renderer.enabled);
		Assert.True(nguiBlank);
		Assert.Equal("", Get<UISprite>(ngui).spriteName);
		// Syoki restarts the blink: blank for the first 0.6 s, the sprite name back by 1.2 s, and
		// StopMove blanks it at once with no frame.
		Get<TenmetuNgui>(ngui).Syoki();
		Play.Frames(0.6f, 0.02f);
		Assert.Equal("", Get<UISprite>(ngui).spriteName);
		Play.Frames(0.6f, 0.02f);
		Assert.Equal("Star", Get<UISprite>(ngui).spriteName);
		Get<TenmetuNgui>(ngui).StopMove();
		Assert.Equal("", Get<UISprite>(ngui).spriteName);
		Play.Clean();
	}
}
