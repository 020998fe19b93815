/*
 * Starts a new run from the title screen: BtnStart resets run counters in SenseiDate and
 * JyugyouNow, saves roster and progress data, flushes PlayerPrefs and changes to screen 2.
 * BtnOther opens DateManger.WallAndroid, and BtnDelete erases every PlayerPrefs key.
 */
using UnityEngine;

[System.Serializable]
public class TaitolManager : MonoBehaviour
{
	private GakunenStartMangaer _gakunenStartMangaer;
	
	public virtual void Awake()
	{
		_gakunenStartMangaer = ((GakunenStartMangaer)GameObject.Find("GakunenStartMangaer").GetComponent( typeof( GakunenStartMangaer ) ));
	}
	
	public virtual void Update()
	{
	}
	
	private void syokiSet()
	{
		DateManger.SenseiDate[0] = 1;
		DateManger.SenseiDate[1] = DateManger.SenseiDate[1] + 1;
		DateManger.JyugyouNow[0] = 0;
		
		DateManger.JyugyouNow[4] = 0;
		
		// This is the event number EventManager reads first.
		DateManger.JyugyouNow[5] = 1;
	}
	
	public virtual void BtnStart()
	{
		syokiSet();
		jyugyou_start();
	}
	
	private void jyugyou_start()
	{
		DateManger.SeitoKihonSave();
		DateManger.SeitoSukiruSave();
		DateManger.JyugyouSukiruSave();
		DateManger.JyugyouNowSave();
		DateManger.SenseiDateSave();
		
		PlayerPrefs.Save();

		DateManger dateManger = ((DateManger)GameObject.Find("RootManager").GetComponent( "DateManger" ) );
		dateManger.ScreenCng(2);
	}
	
	public virtual void BtnOther()
	{
		Application.OpenURL(DateManger.WallAndroid);
	}
	
	public virtual void BtnDelete()
	{
		PlayerPrefs.DeleteAll();
	}
}
