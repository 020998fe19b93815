/*
 * Moves the camera sideways between stages and enables only the stage objects near the view.
 * TapSlide drags it frame by frame with CameraMove during a touch. On release it calls
 * CameraKirikae, which sets a target that Update approaches at _speed units per second, snapping
 * once it is within 0.01. cameraChk re-toggles the stages at Start, when a target is set and on
 * arrival. Start needs an object named "TapSlide", because the stage list and the width come from
 * it.
 */
using UnityEngine;

[System.Serializable]
public class CameraControl : MonoBehaviour {
	private float _speed;
	private Vector3 _target;

	private TapSlide _tapSlide;
	private GameObject[] _stgObj;// ステージゲームオブジェ
	private int _stgMax;

	private float _screenWidth;// 表示領域幅
	
	public CameraControl() {
		_speed = 10;
		// Vector3.zero means no pending target, so move does nothing until CameraKirikae sets one.
		_target = Vector3.zero;
	}

	// Use this for initialization
	public void Start (){
		// TapSlide fills its stage array in Awake, which runs before Start for objects in the
		// loaded scene, so the list is ready here.
		_tapSlide = (TapSlide)GameObject.Find("TapSlide").GetComponent(typeof(TapSlide));
		_stgObj = _tapSlide.GetstgObj();
		_stgMax = _stgObj.Length;
		_screenWidth = _tapSlide.GetScreenWidth();
		
		cameraChk();
	}
	
	// Update is called once per frame
	public void  Update (){
		move();
	}

	private void  move (){
		if (_target != Vector3.zero) {// 移動値0ではない時
			// MoveTowards never overshoots. At speed 10 and a 0.02 s frame, the camera moves at
			// most 0.2 units.
			transform.position = Vector3.MoveTowards(transform.position, _target, _speed * Time.deltaTime);
			float distance = Vector3.Distance(transform.position, _target);
			if (0.01f > distance) {
				transform.position = _target;
				_target = Vector3.zero;
				cameraChk();
			}
		}
	}

	private void  cameraChk (){

		int i = 0;
		while (true) {
			if (i >= _stgMax) {
				break;
			}
					
			GameObject obj = _stgObj[i];
					
			float a = obj.transform.position.x;
			bool tf = true;
			// A stage stays active while its x lies within camera x minus (width + 0.5) to camera
			// x plus (width + 0.5). With width 3.2 and the camera at 6.4, stages at 3.2 and 9.6
			// stay on, while stages at 0 and 12.8 are switched off.
			if (a + _screenWidth + 0.5f < transform.position.x) {
				tf = false;
			} else if (transform.position.x + _screenWidth < a - 0.5f) {
				tf = false;
			}
			obj.SetActiveRecursively(tf);
					
			i++;
		}
			
	}

	public void  CameraMove ( float zaX  ){
		// The camera shifts at once, and _target is not cleared, so a move already in progress
		// keeps pulling toward its target.
		transform.position = new Vector3( transform.position.x + zaX, transform.position.y, transform.position.z);
	}
	
	public void  CameraKirikae ( float zaX  ){
		_target.x = zaX;
		_target.y = transform.position.y;
		_target.z = transform.position.z;
		// This checks against the current position, not the target; move checks again on arrival.
		cameraChk();
	}
}
