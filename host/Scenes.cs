// The scenes and prefabs that Unity would load from the game's scene and prefab files, which are not
// written: each is built in code with the objects, scripts, tags, blank placeholders and positions
// that the scripts look up (shared/scenes.md lists them).
using System;
using UnityEngine;

/// <summary>
/// Registers each scene name with a builder method and each Resources path with a factory, and
/// builds those objects in code from the name, parent, components and position that the scripts
/// look them up by. A factory given to Player.Asset runs at once, and the objects it makes are
/// marked as prefabs and taken out of the live list, so they appear only when copied. A scene
/// builder runs later, at the end of the frame in which a load is asked for, after the unkept root
/// objects are killed. Awake is called only once the builder returns, so fields set here are in
/// place before Awake. Obj, At, Box, Labels and Sprites return the object they were given or made,
/// so calls can nest.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Each name gives two figure prefabs, K1_ and S1_, so seven names make fourteen paths.
	/// </summary>
	private static readonly string[] kinds = { "Hutuu", "Huryou", "Gariben", "Tyuuni", "Mattyo", "Narusisu", "Saike" };

	/// <summary>Registers every scene and prefab with the stand-in, as Unity's build settings and Resources do.</summary>
	public static void Register()
	{
		// This stores the method only, and nothing is built yet; Program then loads "Loding" as
		// the first scene.
		Player.Scene("Loding", Loding);
		Player.Scene("GakunenStart", GakunenStart);
		Player.Scene("Jyugyou", Jyugyou);
		Player.Scene("Event", Event);
		Player.Scene("GameEnd", GameEnd);
		// Box sets the collider to 0.3 by 0.3 world units around the object's position, which
		// Physics2D tests points and rays against.
		Player.Asset("Prefab/Game/Coin", () => Box(Obj("Coin", null, typeof(CoinMove), typeof(Animator), typeof(BoxCollider2D)), 0.3f, 0.3f));
		Player.Asset("Prefab/Game/SukiruUp", () => Labels(Obj("SukiruUp", null, typeof(SukiruUp)), "Label"));
		Player.Asset("Prefab/Game/SukiruDown", () => Labels(Obj("SukiruDown", null, typeof(SukiruDown)), "Label"));
		foreach (string kind in kinds)
		{
			Figure("Prefab/Game/Kyousitu/K1_" + kind);
			Figure("Prefab/Game/Soto/S1_" + kind);
		}
		// The bounds are inclusive, so this makes N1_Sensei through N7_Sensei.
		for (int i = 1; i <= 7; i++) Figure("Prefab/Game/Sensei/N" + i + "_Sensei");
		Player.Asset("Prefab/Game/CoinEvent", () => Box(Obj("CoinEvent", null, typeof(CoinMoveEvent), typeof(Animator), typeof(BoxCollider2D), typeof(Rigidbody2D)), 0.3f, 0.3f));
		Player.Asset("Prefab/Game/ParticleStar", () => Obj("ParticleStar", null, typeof(ParticleStar)));
	}

	/// <summary>An object under parent with those components.</summary>
	public static GameObject Obj(string name, GameObject parent, params Type[] components)
	{
		GameObject go = new GameObject(name);
		// A null parent leaves a root object, and root objects are what a later scene load kills
		// unless they are kept.
		if (parent != null) go.transform.parent = parent.transform;
		foreach (Type type in components) go.AddComponent(type);
		return go;
	}

	public static T Get<T>(GameObject go) where T : Component { return (T)go.GetComponent(typeof(T)); }

	public static GameObject At(GameObject go, float x, float y)
	{
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	public static GameObject Box(GameObject go, float width, float height)
	{
		// This needs a BoxCollider2D already added, as every caller does in its Obj call.
		Get<BoxCollider2D>(go).size = new Vector2(width, height);
		return go;
	}

	public static GameObject MainCamera(params Type[] more)
	{
		GameObject camera = Obj("Main Camera", null, typeof(Camera));
		foreach (Type type in more) camera.AddComponent(type);
		// Camera.main picks the first live object with this tag and a Camera, and Tap converts
		// world to screen through it; at (0, 0) the world origin lands at the screen's centre.
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 0, -10);
		return camera;
	}

	private static GameObject Labels(GameObject parent, params string[] names)
	{
		foreach (string name in names) Obj(name, parent, typeof(UILabel));
		return parent;
	}

	private static GameObject Sprites(GameObject parent, params string[] names)
	{
		foreach (string name in names) Obj(name, parent, typeof(UISprite));
		return parent;
	}

	private static void Figure(string path)
	{
		// The name is the last path part, so "Prefab/Game/Sensei/N3_Sensei" gives "N3_Sensei", and
		// the sprite gets that name too, which Show prints.
		string name = path.Substring(path.LastIndexOf('/') + 1);
		Player.Asset(path, () =>
		{
			GameObject go = Obj(name, null, typeof(Animator), typeof(SpriteRenderer));
			Get<SpriteRenderer>(go).sprite = new Sprite(name);
			return go;
		});
	}

	private static void Money()
	{
		// Jyugyou and Event both build this same block.
		GameObject money = Labels(Obj("MoneyManager", null, typeof(MoneyManager)), "MoneyLabel");
		Obj("Saifu", money, typeof(Saifu));
	}

	private static void Loding()
	{
		MainCamera();
		Obj("RootManager", null, typeof(DateManger), typeof(AndroidExit));
		// The fifteen names are matched by AudioManager.clipGet against each clip's name.
		string[] clips = "bgm1 bgm4 bgm5 bgm6 se1 se2 se3 se4 se5 se6 se7 se8 se9 se10 se11".Split(' ');
		// Clips is set before Awake runs. If this scene is loaded again while the first
		// AudioManager is kept, CheckInstance destroys this copy.
		Get<AudioManager>(Obj("AudioManager", null, typeof(AudioManager))).Clips = Array.ConvertAll(clips, name => new AudioClip(name));
		Obj("FadeManager", null, typeof(FadeManager));
		Obj("Loading", null, typeof(Loading));
	}

	private static void GakunenStart()
	{
		MainCamera();
		Obj("GakunenStartMangaer", null, typeof(GakunenStartMangaer), typeof(SeitoMeiboPut));
		Obj("TaitolManager", null, typeof(TaitolManager));
		foreach (string name in new[] { "Label_7", "Label_9", "Label_13" }) Obj(name, null, typeof(UILabel), typeof(Word));
	}

	private static void Jyugyou()
	{
		MainCamera(typeof(RayCast2D));
		// Any lookup by this tag has to match this spelling character for character.
		Obj("NguiCamera", null).tag = "NguiGamera";
		GameObject manager = Obj("JyugyouManager", null, typeof(JyugyouManager), typeof(SukiruPut));
		GameObject gloop = Obj("SeitoGloop", manager);
		// There are fifteen seats in rows of five, each a 1 by 1.5 box with a Tukue child. For i =
		// 7, the column is 2 and the row is 1, so the seat sits at x = -2.2 + 2.2 = 0 and y = 2.5
		// - 2 = 0.5.
		for (int i = 0; i < 15; i++) Obj("Tukue", Box(At(Obj("Seito_" + i, gloop, typeof(SeitoManager), typeof(BoxCollider2D)), -2.2f + 1.1f * (i % 5), 2.5f - 2f * (i / 5)), 1, 1.5f));
		Obj("CoinManager", manager, typeof(CoinManager));
		Obj("BarRed", Obj("TimeBar", null, typeof(Bar)));
		Sprites(Obj("Btn_Jyugyou", Obj("BtnJyugyou", null, typeof(Btn_Jyugyou))), "Background");
		KyoshituHaikei haikei = Get<KyoshituHaikei>(Obj("KyoshituHaikei", null, typeof(SpriteRenderer), typeof(KyoshituHaikei)));
		haikei.Hai1 = new Sprite("Hai1");
		haikei.Hai2 = new Sprite("Hai2");
		haikei.Hai3 = new Sprite("Hai3");
		haikei.Moji1 = new Sprite("Moji1");
		haikei.Moji2 = new Sprite("Moji2");
		haikei.Moji3 = new Sprite("Moji3");
		Obj("KyoshituMoji", null, typeof(SpriteRenderer));
		Money();
		Labels(Obj("KokubanManager", null, typeof(KokubanManager)), "Label1");
		Sprites(Obj("HelpManager", null, typeof(HelpManager)), "Haikei");
		Labels(Obj("Btn_Koukoku", null, typeof(Btn_Koukoku)), "Label1", "Label2");
		Obj("LabelAuto", null, typeof(UILabel));
		Obj("NendAdInterstitialSet", null, typeof(NendAdInterstitialSet));
		GameObject review = Obj("Review", null, typeof(Review));
		// The index 0 to 3 is set before Awake.
		for (int i = 0; i < 4; i++) Get<LabelMoji>(Obj("Label" + i, review, typeof(UILabel), typeof(LabelMoji))).nam = i;
		GameObject btnManager = Obj("BtnManager", null, typeof(BtnManager));
		for (int i = 1; i <= 4; i++) Obj("Label_" + i, btnManager, typeof(UILabel), typeof(Word));
		GameObject panel = Obj("Panel", null);

		GameObject select = Labels(Obj("GamenSelectManager", panel, typeof(GamenSelectManager)), "SetumeiText");
		// This makes Btn_1 to Btn_8, each with a Background sprite.
		for (int i = 1; i <= 8; i++) Sprites(Obj("Btn_" + i, select), "Background");
		Labels(Sprites(Obj("Btn_Robot", select), "Background"), "TextEn", "TextSetumei");

		GameObject syukketu = Obj("GamenSyukketuManager", panel, typeof(GamenSyukketuManager));
		GameObject ichiran = Obj("Ichiran", syukketu);
		for (int i = 0; i < 15; i++) Labels(Obj("Meibo" + i, ichiran), "Name");
		GameObject page = Obj("PageUp", syukketu, typeof(PageUp));
		for (int i = 0; i < 8; i++)
		{
			// Each of the eight bars gets its own BarRed child, so the name repeats under each
			// Bar.
			GameObject bar = Labels(Obj("Bar" + i, page, typeof(Bar)), "BarTextLv", "BarTextUpDown");
			Obj("BarRed", bar);
		}
		Labels(page, "Text1", "Text2", "Text4");
		// BtnLeft and BtnRight appear under several parents, so a path for click or tap needs its
		// parents, as in Panel/GamenSyukketuManager/PageUp/BtnLeft.
		Obj("BtnLeft", page);
		Obj("BtnRight", page);
		Sprites(page, "SeitoIra");

		GameObject nisshi = Labels(Obj("GamenNisshi", panel, typeof(GamenNisshi)), "NenText");
		Obj("Credit", nisshi, typeof(Credit));
		Obj("Syougou", nisshi, typeof(Syougou));

		GameObject zukan = Labels(Obj("ZukanManager", panel, typeof(ZukanManager)), "TextPage");
		Obj("BtnLeft", zukan);
		Obj("BtnRight", zukan);
		Obj("ZukanLanguage", zukan, typeof(ZukanLanguage));
		GameObject items = Obj("ItemGloop", zukan);
		for (int i = 0; i < 9; i++) Sprites(Obj("Item" + i, items), "ItemSprite", "New");
		GameObject itemUp = Labels(Obj("ItemUpManager", zukan, typeof(ItemUpManager)), "TextName", "TextSetumei", "TextPage", "TextNin", "TextJyouken");
		Obj("BtnLeft", itemUp);
		Obj("BtnRight", itemUp);
		Sprites(itemUp, "ItemSprite", "New");

		GameObject shop = Labels(Obj("GamenSukiruUpMangaer", panel, typeof(GamenSukiruUpMangaer)), "LabelSetumei");
		Obj("BtnKounyu", shop);
		for (int i = 1; i <= 7; i++) Labels(Sprites(Obj("Sukiru" + i, shop), "Background"), "LabelKakaku", "LabelLV");
	}

	private static void Event()
	{
		MainCamera(typeof(RayCast2D));
		EventManager manager = Get<EventManager>(Obj("EventManager", null, typeof(EventManager), typeof(CoinManagerEvent)));
		manager.Hai1 = new Sprite("Hai1");
		manager.Hai2 = new Sprite("Hai2");
		manager.Hai3 = new Sprite("Hai3");
		// The two buttons send their message to EventManager, so they hang under it.
		Labels(Obj("ButtonOsu", manager.gameObject), "Label");
		Obj("ButtonEnd", manager.gameObject);
		GameObject jibun = Labels(Obj("KurasuJibun", null), "PointLabel", "SukiruLabel");
		Obj("BarRed", Obj("PreBar", jibun, typeof(BarMove)));
		// Sprites returns jibun, so Find fetches the child it just added. That child sits at local
		// x 150, and the one under KurasuTeki sits at x -150.
		At(Sprites(jibun, "Sprite").transform.Find("Sprite").gameObject, 150, 0);
		GameObject teki = Labels(Obj("KurasuTeki", null), "SukiruLabel");
		Obj("BarRed", Obj("PreBar", teki, typeof(BarMove)));
		At(Sprites(teki, "Sprite").transform.Find("Sprite").gameObject, -150, 0);
		Obj("Rank", null, typeof(UILabel));
		Obj("MokutekiLabel", null, typeof(UILabel));
		Obj("GamenHaikei", null, typeof(SpriteRenderer));
		Money();
	}

	private static void GameEnd()
	{
		MainCamera();
		GameObject manager = Obj("GameEndManager", null, typeof(GameEndManager));
		// These are local positions under GameEndManager, at y -362 and -400.
		At(Obj("Text1", manager), 0, -362);
		At(Obj("Text2", manager), 0, -400);
		GameObject seito = Labels(Obj("Seito", manager), "LabelName", "LabelNam", "LabelSinro");
		// The inner Seito has the same name as its parent, so its path is
		// GameEndManager/Seito/Seito.
		Obj("Seito", seito, typeof(UISprite), typeof(TenmetuSeito));
		Sprites(seito, "Sotugyou");
		Labels(Obj("BtnSpeedUP", manager), "Label");
		Obj("EndGood", manager);
		Obj("EndNext", manager);
		Obj("BtnSkip", manager);
	}
}
