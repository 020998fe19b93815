/*
 * Holds the game's save data in static arrays shared by every scene, and switches scenes. Start on
 * the first instance sets a static flag and allocates the tables. If "flg" is 1 it loads the saved
 * arrays; otherwise it builds defaults and writes everything. Either way it then sets LoadCheck.
 * Later copies destroy themselves in Start, while Awake keeps the object alive across scene loads.
 * Other scripts change a static array and then call its matching static save method.
 */
using UnityEngine;
using System;

[System.Serializable]
public class DateManger : MonoBehaviour {
	
	/// <summary>
	/// This is static, so it survives scene loads and marks that one DateManger has already
	/// initialised the data.
	/// </summary>
	private static bool _instance;
	/// <summary>
	/// Set to true only after the load or the default setup has finished.
	/// </summary>
	public  static bool LoadCheck = false;

	/// <summary>
	/// Review increments this on each start; a value of 1000 stops the prompt for good.
	/// </summary>
	public 	static int ReviewCnt = 0;
	
	public 	static int[,] SeitoKihon;// 生徒基本
	public 	static int[,] SeitoSukiru;// 生徒スキル
	public 	static int[,] JyugyouSukiru;// 授業スキル

	private int seitoHouchiMax;
	public 	static int[,] SeitoHouchi;// 生徒放置

	private float _byo;
	
	/// <summary>
	/// The array lengths set here also fix how many values data_load reads back for each array.
	/// </summary>
	public 	static int[] Zukan1Date = new int[]{-1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1};
	public 	static int[] Zukan1New = new int[18];
	public 	static int Zukan1PageMax = 9;
	public 	static int Zukan1itemCntMax = 18;
	
	public 	static int SeitoMax = 15;
	private static int seitoKihonMax = 8;
	public 	static int SeitoSukiruMax = 8;
		
	public 	static int[] JyugyouNow = new int[9];
	/// <summary>
	/// On a first run these initial values are what DateSaveAll writes, because Data_syoki resets
	/// only ReviewCnt and the four tables.
	/// </summary>
	public 	static int[] JyugyouLevel = new int[]{0, 1, 1, 0, 0, 0, 0, 0, 1};
	
	/// <summary>
	/// Index 5 receives coin money and the review bonus. Index 0 equal to 1 sends ScreenCng case 1
	/// to the "Jyugyou" scene.
	/// </summary>
	public 	static int[] SenseiDate = new int[10];
	public 	static int[] HelpDate = new int[6];
	
	public 	static string[] SkiruMoji = new string[]{"や：", "知：", "体：", "モ：", "魅：", "運：", "セ：", "悪："};
	public 	static int[] SkiruJyugyoLv = new int[]{2, 2, 4, 6};
	public 	static int[] SkiruMax = new int[]{100, 800, 1600, 3000};
	public 	static int[] JyugyouMoney = new int[]{0, 10, 20, 30};
	public 	static int CntMoney = 10;
	public 	static int[] GakkiDay = new int[]{0, 5, 12, 20};
	public 	static int RoboEn = 900;
		

	
	public 	static String ReviewAndroid = "https://play.google.com/store/apps/details?id=com.example.game";
	public 	static String ReviewIOS = "https://itunes.apple.com/jp/app/id000000000?l=ja&ls=1&mt=8";
	/// <summary>
	/// Review shows its prompt when ReviewCnt is a multiple of this, so every third start.
	/// </summary>
	public 	static int RevieHyo = 3;

	private static String tweetTitle = "このクラス無事卒業させられるのだろうか…？【卒業　～３年Ｄ組～】";
	private static String tweetAndroid = "\n Android: https://play.google.com/store/apps/details?id=com.example.game";
	private static String tweetiOS = "\n iPhone/iPad: https://itunes.apple.com/jp/app/id000000000";
	/// <summary>
	/// Built once, when the class is initialised, from the three strings above.
	/// </summary>
	public 	static String TweetText = tweetTitle + tweetAndroid + tweetiOS;

	public 	static String WallAndroid = "http://ads.example/36/WallAndroid.html";
	public 	static String WalliOS = "http://ads.example/36/WalliOS.html";

	public DateManger() {

		seitoHouchiMax = 5;
		// This 0.5 is passed to every FadeManager.LoadLevel call in ScreenCng.
		_byo = 0.5f;
	}

	public void  Awake (){
		// Duplicates created by later scene loads also run Awake; Start then destroys them.
		DontDestroyOnLoad(this);
	}
	
	// Use this for initialization
	public void  Start (){
		if (_instance) {
			Destroy(gameObject);
		} else {
			_instance = true;

			// Stops the screen from dimming while the game runs.
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
			
			// GetInt returns 0 when the key is missing, so a first run takes the Data_syoki path.
			int flag = PlayerPrefs.GetInt("flg");
			
			// The tables are sized from SeitoMax and the per-table column counts before the load
			// or the default setup replaces them.
			SeitoKihon		= new int[SeitoMax, seitoKihonMax];
			SeitoSukiru		= new int[SeitoMax, SeitoSukiruMax];
			JyugyouSukiru	= new int[SeitoMax, SeitoSukiruMax];
			SeitoHouchi		= new int[SeitoMax, seitoHouchiMax];
			
			if (flag == 1) {
				data_load();
			} else {
				Data_syoki();
			}
			
			// Set on both paths, so other scripts can wait for it.
			LoadCheck = true;
		}
	}

	public void  Data_syoki (){
		ReviewCnt = 0;
		SeitoKihon = DateSaveLoad.Syoki_Int_2jigen("seitoKihon", SeitoMax, seitoKihonMax);
		SeitoSukiru = DateSaveLoad.Syoki_Int_2jigen("seitoSukiru", SeitoMax, SeitoSukiruMax);
		JyugyouSukiru = DateSaveLoad.Syoki_Int_2jigen("jyugyouSukiru", SeitoMax, SeitoSukiruMax);
		SeitoHouchi = DateSaveLoad.Syoki_Int_2jigen("seitoHouchi", SeitoMax, seitoHouchiMax);

		// The flag is set before DateSaveAll, so the PlayerPrefs.Save at its end writes the flag
		// together with the data.
		PlayerPrefs.SetInt("flg", 1);
		DateSaveAll();
	}

	private void  data_load (){
		Zukan1Date = DateSaveLoad.Load_Int("zukan1Date", Zukan1Date.Length);
		Zukan1New = DateSaveLoad.Load_Int("zukan1New", Zukan1New.Length);
		
		SeitoKihon = DateSaveLoad.Load_Int_2jigen("seitoKihon", SeitoMax, seitoKihonMax);
		SeitoSukiru = DateSaveLoad.Load_Int_2jigen("seitoSukiru", SeitoMax, SeitoSukiruMax);
		JyugyouSukiru = DateSaveLoad.Load_Int_2jigen("jyugyouSukiru", SeitoMax, SeitoSukiruMax);
		
		SenseiDate = DateSaveLoad.Load_Int("senseiDate", SenseiDate.Length);
		JyugyouNow = DateSaveLoad.Load_Int("jyugyouNow", JyugyouNow.Length);
		JyugyouLevel = DateSaveLoad.Load_Int("jyugyouLevel", JyugyouLevel.Length);
		HelpDate = DateSaveLoad.Load_Int("helpDate", HelpDate.Length);

		// Reads 0 if no count was ever saved.
		ReviewCnt = PlayerPrefs.GetInt("reviewCnt");
	}

	private void DateSaveAll () {

		DateSaveLoad.Save_Int("zukan1Date", Zukan1Date);
		DateSaveLoad.Save_Int("zukan1New", Zukan1New);
		DateSaveLoad.Save_Int_2jigen("seitoKihon", SeitoKihon, SeitoMax, seitoKihonMax);
		DateSaveLoad.Save_Int_2jigen("seitoSukiru", SeitoSukiru, SeitoMax, SeitoSukiruMax);
		DateSaveLoad.Save_Int_2jigen("jyugyouSukiru", JyugyouSukiru, SeitoMax, SeitoSukiruMax);
		
		DateSaveLoad.Save_Int("senseiDate", SenseiDate);
		DateSaveLoad.Save_Int("jyugyouNow", JyugyouNow);
		DateSaveLoad.Save_Int("jyugyouLevel", JyugyouLevel);
		DateSaveLoad.Save_Int("helpDate", HelpDate);
		DateSaveReview();
		
		// Writes all pending PlayerPrefs changes to storage.
		PlayerPrefs.Save();// データを保存
	}
	
	public static void  DateSaveReview (){
		// This only sets the key; it reaches storage on the next PlayerPrefs.Save or when Unity
		// saves prefs at quit.
		PlayerPrefs.SetInt("reviewCnt", ReviewCnt);
	}
	
	public static void  Zukan1DateSave (){DateSaveLoad.Save_Int("zukan1Date", Zukan1Date);}
	public static void  Zukan1NewSave (){DateSaveLoad.Save_Int("zukan1New", Zukan1New);}
	
	public static void  SeitoKihonSave (){ DateSaveLoad.Save_Int_2jigen("seitoKihon", SeitoKihon, SeitoMax, seitoKihonMax);}
	public static void  SeitoSukiruSave (){ DateSaveLoad.Save_Int_2jigen("seitoSukiru", SeitoSukiru, SeitoMax, SeitoSukiruMax);}
	
	public static void  JyugyouSukiruSave (){ DateSaveLoad.Save_Int_2jigen("jyugyouSukiru", JyugyouSukiru, SeitoMax, SeitoSukiruMax);}
	public static void  JyugyouNowSave (){ DateSaveLoad.Save_Int("jyugyouNow", JyugyouNow);}
	
	public static void  SenseiDateSave (){ DateSaveLoad.Save_Int("senseiDate", SenseiDate);}
	
	public static void  JyugyouLevelSave (){ DateSaveLoad.Save_Int("jyugyouLevel", JyugyouLevel);}
	public static void  HelpDateSave (){ DateSaveLoad.Save_Int("helpDate", HelpDate);}
	
	
	/**
	* ステージ切り替え
	*/
	public void  ScreenCng ( int stg  ){
		// Audio stops before the switch even when stg matches no case and the scene does not
		// change.
		AudioManager.Instance.StopBGM();
		AudioManager.Instance.StopSE();

		switch (stg) {
		case 1:
			// スタートか授業か判断
			if (SenseiDate[0] == 1) {
				FadeManager.Instance.LoadLevel("Jyugyou" , _byo);
			} else {
				FadeManager.Instance.LoadLevel("GakunenStart" , _byo);
			}
			break;
		case 2:
			FadeManager.Instance.LoadLevel("Jyugyou" , _byo);
			break;
		case 3:
			FadeManager.Instance.LoadLevel("Zukan" , _byo);
				break;
		case 4:
			FadeManager.Instance.LoadLevel("Loding" , _byo);
			break;
		case 5:
			FadeManager.Instance.LoadLevel("Event" , _byo);
			break;
		case 6:
			FadeManager.Instance.LoadLevel("GameEnd" , _byo);
			break;
		default:
			break;
		}
	}
}
