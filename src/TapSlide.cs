/*
 * Turns the first finger's touches into camera drags and stage-snapping swipes across six stages
 * 3.2 units apart. Awake finds the main camera and Stage0 to Stage5; CameraControl reads these
 * through the getters. Each Moved phase moves the camera by the finger's world-space shift and
 * adds up distance and time. On Ended, swip may change _stgCnt and asks CameraControl to ease to
 * that stage's x.
 */
using UnityEngine;

[System.Serializable]
public class TapSlide : MonoBehaviour {
	private GameObject _cameraObj;
	private CameraControl _cameraControl;

	private Vector2 _maeXY;

	private float _tapTimeCnt;
	private float _tapTimeMax;
	private float _moveKyoCnt;
	private float _moveKyoMax;

	private float _screenWidth;// 表示領域幅
	private float _dispWidth;// 表示領域物理サイズ
	private float _swipMax;// スワイプを判定する最大

	private int _stgCnt;
	private int _stgMax;
	private GameObject[] _stgObj;
	
	private float _stgWidthSmall;
	private float _stgWidthBig;
	
	public TapSlide() {

		_tapTimeMax = 0.5f;
		_moveKyoMax = 0.3f;
		// World units per stage, used for both stage spacing and snapping.
		_screenWidth = 3.2f;	// 横の距離
		_dispWidth = 320;		// 横の物理サイズ
		
		_stgMax = 6;
		_stgObj = new GameObject[6];
	}
	
	// Use this for initialization
	public void  Awake (){
		_cameraObj = GameObject.FindWithTag("MainCamera");
		_cameraControl = (CameraControl)GameObject.FindWithTag("MainCamera").GetComponent(typeof(CameraControl));

		// ステージリストを配列に配置
		int i = 0;
		while (true) {
			if (i >= _stgMax) {
				break;
			}

			_stgObj[i] = GameObject.Find("Stage" + i);

			i++;
		}
	
		// 3.2 / 5 * 3 = 1.92 units, the drag length that counts as a swipe however slow it is.
		_swipMax = _screenWidth / 5 * 3;// 表示領域幅の3/5

		// The drag limits are -0.533 at the first stage and 3.2 * 5 + 0.533 = 16.533 at the last.
		_stgWidthSmall = -_screenWidth / 6;
		_stgWidthBig = _screenWidth  * (_stgMax - 1) + _screenWidth / 6;
	}
	
	// Update is called once per frame
	public void  Update (){
		if (Input.touchCount <= 0) {
			return;
		}
		
		if (Input.GetTouch(0).phase == TouchPhase.Began) {// タッチした時
			tapStart(Input.GetTouch(0).position);
		} else if (Input.GetTouch(0).phase == TouchPhase.Moved) {// 指を動かした
			tapMove(Input.GetTouch(0).position);
		} else if (Input.GetTouch(0).phase == TouchPhase.Ended) {// 指を離した
			tapEnd();
		} else {
			return;
		}
	}

	private void  tapStart ( Vector2 xy  ){
		_maeXY = xy;
		_moveKyoCnt = 0;
		_tapTimeCnt = 0;
	}
	
	private void  tapMove ( Vector2 xy  ){
		// 移動可能な範囲値かを調べる　左か右のそれぞれの端を越えたときはスワイプさせない
		if (_stgCnt == 0) {
			// At either end stage, dragging stops once the camera has passed the limit.
			if (_cameraObj.transform.position.x < _stgWidthSmall) {
				return;
			}
		}
		if (_stgCnt == _stgMax - 1) {
			if (_cameraObj.transform.position.x > _stgWidthBig) {
				return;
			}
		}

		// Both points are converted to world units. A finger moving left makes mae.x greater than
		// after.x, so the camera moves right.
		Vector2 after = (Vector2)Camera.main.ScreenToWorldPoint(new Vector3( xy.x, xy.y, 0));
		Vector2 mae = (Vector2)Camera.main.ScreenToWorldPoint(new Vector3(_maeXY.x, _maeXY.y, 0));
		_maeXY = xy;

		float speed = mae.x - after.x;
		_cameraControl.CameraMove(speed);
		_moveKyoCnt += speed;
		// Time is added only on frames where the finger moved.
		_tapTimeCnt += Time.deltaTime;
	}
	
	private void  tapEnd (){
		swip();
		tap();
	}

	private void  swip (){
		bool swipTf;
		// A swipe is either quick (under 0.5 s and over 0.3 units) or long (over 1.92 units). A
		// drag of 0.4 units in 0.3 s changes stage; 1.0 unit in 0.8 s snaps back.
		if (_tapTimeCnt < _tapTimeMax && _moveKyoMax < Mathf.Abs(_moveKyoCnt)) {// スワイプのこうかの時
			swipTf = true;
		} else if (_swipMax < Mathf.Abs(_moveKyoCnt)) {
			swipTf = true;
		} else {
			swipTf = false;
		}

		if (swipTf) {
			// A positive total moves to the next stage; the index is kept between 0 and 5.
			if (_moveKyoCnt > 0) {
				if (_stgCnt == _stgMax - 1) {
				} else {
					_stgCnt++;
				}
			} else {
				if (_stgCnt == 0) {
				} else {
					_stgCnt--;
				}
			}
		}
		
		// Even without a swipe, the camera is re-centred on the current stage; stage 2 gives x
		// 6.4.
		float zaX = _stgCnt * _screenWidth;// 切り替える

		_cameraControl.CameraKirikae(zaX);
	}

	private void  tap (){
		if (Mathf.Abs(_moveKyoCnt) >= _moveKyoMax || _tapTimeCnt >= _tapTimeMax) {// タップの効果が無い時
		} else {
		}
	}

	// ゲッター、セッター
	public GameObject[] GetstgObj (){ return _stgObj;}
	
	public float GetScreenWidth (){ return _screenWidth;}
}
