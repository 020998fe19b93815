/*
 * Spawns up to five tappable objects in fixed slots, one for every 5 seconds of real time,
 * including time that passed while the app was closed. Start loads the saved timestamp and slot
 * kinds, rebuilds the saved objects, catches up on the time away, and saves. After that, Update
 * runs timeKeika. A slot kind of 0 means empty; 1 or 2 picks a prefab. ObjHit, called from
 * HouchiRayCast2D, empties a slot and saves.
 */
using UnityEngine;
using System;

[System.Serializable]
public class HouchiManager : MonoBehaviour {
	private bool _move;
	public GameObject _preObj1;
	public GameObject _preObj2;

	/// <summary>
	/// Seconds needed for each spawn.
	/// </summary>
	private long _keikaTimeMax;
	private long _keikaTimeCnt;

	private	UnityScript.Lang.Array _putOBJ;
	/// <summary>
	/// Kind per slot, saved under "NamOBJ"; 0 means the slot is empty.
	/// </summary>
	private	int[] _namOBJ;
	private	float[] _zaX;
	private	float[] _zaY;
	private int _objCnt;
	private int _objMax;
		
	private int[] _objBan;

	private long _timeMae;

	public HouchiManager() {
		_putOBJ = new UnityScript.Lang.Array();
	}

	public void  Awake (){

	}

	// Use this for initialization
	public void  Start (){
		_move = false;
		_keikaTimeMax = 5;// 5秒
		_keikaTimeCnt = 0;
	

		// ゲームオブジェクト配置用
		_objCnt = 0;
		_objMax = 5;

		_objBan = new int[]{0,1,2,3,4};
		
		// Five null entries so each slot index exists; objPlus treats null as a free slot.
		_putOBJ = new UnityScript.Lang.Array(new GameObject[] {null, null, null, null, null});
		_namOBJ = new int[_objMax];

		_zaX = new float[]{2, 2, 2, 2, 2};
		// Slots sit at x 2 and y -4, -2, 0, 2, 4; objPut adds z 10.
		_zaY = new float[]{-4, -2, 0, 2, 4};
		
		// The saved objects are rebuilt first so _objCnt counts them. Catch-up spawns can then
		// fill only the free slots, and the adjusted timestamp is saved last.
		dateTimeLoad();
		loadPut();
		itemLoadKeikaSet(_timeMae);
		DateSave();
		
		_move = true;
	}

	// Update is called once per frame
	public void  Update (){
		if (_move) {
			timeKeika();
		}
	
	}

	// 時間管理
	private void  timeKeika (){
		long keikaTimeMill = System.DateTime.Now.Ticks;
		// DateTime ticks are 100 ns, and integer division floors to whole seconds.
		_keikaTimeCnt = (keikaTimeMill - _timeMae) / TimeSpan.TicksPerSecond;// Ticks / 10000000 = 秒

		if (_keikaTimeCnt >= _keikaTimeMax) {
			if (_objCnt < _objMax) {// 配置してなかったら配置
				// 消費した時間分開始時間をズラす ( - keikaTimeMax)
				_timeMae = _timeMae + _keikaTimeMax * TimeSpan.TicksPerSecond;
				objPlus();
				_keikaTimeCnt = (keikaTimeMill - _timeMae) / TimeSpan.TicksPerSecond;// Ticks / 10000000 = 秒
				
			} else {// 最大だったら開始時間を現在の時間にする
				// While every slot is full the timer keeps restarting, so a freed slot is refilled
				// within about 5 s.
				_timeMae = keikaTimeMill;
			}
		}
	}
	
	private void  dateTimeLoad (){
		string a = PlayerPrefs.GetString("dateTime");

		// An empty string means no saved time, so counting starts now.
		if (a == String.Empty) {
			_timeMae = System.DateTime.Now.Ticks;
		} else {
			_timeMae = System.Convert.ToInt64(a);
		}
		
		_namOBJ = DateSaveLoad.Load_Int("NamOBJ", _objMax);
	}
	
	public void  DateSave (){
		PlayerPrefs.SetString("dateTime", _timeMae.ToString());
		DateSaveLoad.Save_Int("NamOBJ", _namOBJ);
	}
	
	private void  itemLoadKeikaSet ( long oldTicks  ){
		long keikaTimeMill = System.DateTime.Now.Ticks;
		// After 17 s away with free slots, the loop spawns at 12, 7 and 2 remaining, then stops at
		// 2. _timeMae becomes now minus 2 s, so the next spawn comes 3 s later. Exactly 5 s left
		// does not spawn, because the test is >.
		long tikan = (keikaTimeMill - oldTicks) / TimeSpan.TicksPerSecond;// Ticks / 10000000 = 秒
		
		bool end = false;
		while (true) {
			if (tikan > _keikaTimeMax) {
				tikan -= _keikaTimeMax;
				if (_objCnt < _objMax) {// 配置してなかったら配置
					objPlus();
				} else {// 最大だったら終了
					tikan = 0;
					end = true;
				}
			} else {
				end = true;
			}
			
			if (end) {
				break;
			}
		}
		_timeMae = keikaTimeMill - tikan * TimeSpan.TicksPerSecond;
	}
		
	private void  loadPut (){
		// ソートにそって配置
		for (int i = 0; _objMax > i; ++i) {
			if (_namOBJ[i] != 0) {// なんか指定あったら配置
				_objCnt++;
				objPut(i);
			}
		}
		
	}

	private void  objPlus (){
		// _objBan goes to MyFunction.ShuffleIntAry before the scan, and the first empty slot in
		// that order is filled.
		MyFunction.ShuffleIntAry(_objBan);
		
		// 空きゲームオブジェクト配置ナンバーを調べて配置
		for (int i = 0; _objMax > i; ++i) {
			int table = _objBan[i];
			if (null == (GameObject)_putOBJ[table]) {// 変数にゲームオブジェクトが入ってなかったら
				_objCnt++;
				_namOBJ[table] = objSyuruiSet();
				objPut(table);
				// Saved after every spawn, so a closed app does not lose placed objects.
				DateSave();
				
				break;
			}
		}
	}

	private void  objPut (int n ){
		GameObject prefab = objSyurui(n);
		// ゲームオブジェクトを配置してプレハブを生成、生成したゲームオブジェクトを保存
		GameObject obj = (GameObject)(UnityEngine.Object.Instantiate(prefab, new Vector3(_zaX[n], _zaY[n], 10), Quaternion.identity));
		_putOBJ[n] = obj;
		obj.transform.parent = gameObject.transform;
	}

	private GameObject  objSyurui (int n ){
		GameObject   a = null;
		
		// Any kind other than 1 or 2 returns a null prefab.
		switch (_namOBJ[n]) {
			case 1:// プレハブ1
				a = _preObj1;
				break;
			case 2:// プレハブ2
				a = _preObj2;
				break;
		}
		
		return a;
	}

	private int  objSyuruiSet (){
		// The integer Range excludes its maximum, so this returns 1 or 2.
		int syurui = UnityEngine.Random.Range(1, 3);// プレハブ１か プレハブ２をセット
		
		return syurui;
	}

	public void  ObjHit ( GameObject obj  ){
		for (int i = 0; _objMax > i; ++i) {
			// An object that is not in any slot is ignored.
			if (_putOBJ[i] == obj) {
				_objCnt--;
				objGet(i);
				
				_putOBJ[i] = null;
				// Resetting the kind to 0 keeps loadPut from rebuilding it on the next start.
				_namOBJ[i] = 0;
				
				Destroy(obj);
				DateSave();
				break;
			}
		}
	}
	
	private void  objGet (int n ){
	}
}
