using UnityEngine;

[System.Serializable]
public class CoinMoveEvent : MonoBehaviour {
	
	// 移動
	private int _money;

	private int _ugoki;
	private Animator _ani;
	private Vector3 _target;
	private float _speed;
	private float _cnt;
	private float _cntMax;

	public CoinMoveEvent() {
		_target = Vector3.zero;
		_speed = 5.0f;
		_cntMax = 10.0f;
	}

	// Use this for initialization
	public void  Awake (){
		_ani = (Animator)GetComponent(typeof(Animator));
	}

	// Update is called once per frame
	public void  Update (){
		coinMove();
		jidou();
	}
	
	public void  Syoki ( int money  ){
		_money = money;
	}

	private void  jidou (){
		// The idle timer runs only while no flight is in progress.
		if (_target == Vector3.zero) {
			_cnt += Time.deltaTime;
			// After ten seconds an untouched coin collects itself.
			if (_cnt > _cntMax) {
				ApplyDamage();
			}
		}
	}

	public void  ApplyDamage (){
		// A coin already flying was paid when its flight started, so a second tap or CoinDestroy
		// pays it no more.
		if (_target != Vector3.zero) return;
		// Money is added when the flight starts; CoinEnd at arrival gets the same amount again.
		DateManger.SenseiDate[5] = DateManger.SenseiDate[5]  + _money;
		
		_target = new Vector3(-2.9f, 4.5f, transform.localPosition.z);

		_ani.SetInteger("Ugoki", 1);
		Collider2D col = (Collider2D)GetComponent(typeof(Collider2D));
		// Trigger on and gravity off let the coin fly through other colliders without falling.
		col.isTrigger = true;
		Rigidbody2D rig = (Rigidbody2D)GetComponent(typeof(Rigidbody2D));
		rig.gravityScale = 0;
	}
	
	public void  coinMove (){
		if (_target != Vector3.zero) {// 移動値0ではない時
			transform.localPosition = Vector3.MoveTowards(transform.localPosition, _target, _speed * Time.deltaTime);
			float distance = Vector3.Distance(transform.localPosition, _target);
			if (0.01f > distance) {
				// The target stays set and the coin is destroyed, even when CoinDestroy has taken it off
				// the list, so jidou never collects and pays it again.
				Destroy(gameObject);
				MoneyManager moneyManager = (MoneyManager)GameObject.Find("MoneyManager").GetComponent(typeof(MoneyManager));
				moneyManager.CoinEnd(_money);
				
				CoinManagerEvent coinManager = (CoinManagerEvent)GameObject.Find("EventManager").GetComponent(typeof(CoinManagerEvent));
				coinManager.CoinKieru(gameObject);
			}
		}
	}
}
