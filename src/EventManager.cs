/*
 * Runs a turn-based contest between the _kurasuJibun and _kurasuTeki sprites, driven by the
 * integer _move that Update switches on each frame. Start reads DateManger.JyugyouNow[5] to choose
 * the SeitoSukiru column, background, music and damage range, sums that column into the own total
 * and loads the first of three opponent totals. Each Btn_Osu press runs one exchange: the own
 * sprite moves out and back and deals damage and coins, then the opponent does the same once its
 * bar settles. Invoke-scheduled methods bridge the waits, and Btn_End advances JyugyouNow[5],
 * saves and changes screen.
 */
using UnityEngine;

[System.Serializable]
public class EventManager : MonoBehaviour
{
	/// <summary>
	/// State for Update: 0 idles while an Invoke is pending, 1 waits for the own bar, 2 waits for
	/// the button, 3–5 are the own move and return, 6–8 the opponent's, 9–10 the opponent swap.
	/// </summary>
	private int _move;
	private UILabel _btnOsuLabel;
	private GameObject _btnOsuObj;
	/// <summary>
	/// _sukiruMax is summed once by seitoSukiru; _sukiruCnt starts equal to it and is clamped at 0
	/// by tekiKoubeki.
	/// </summary>
	private int _sukiruCnt;
	private int _sukiruMax;
	private UILabel _pointLabel;
	private UILabel _sukiruLabel;
	private int _sukiruCntTeki;
	/// <summary>
	/// tekiSyoki increments this before picking totals, and clearEnd pushes it past _tekiMax so
	/// rankSet can show the final place.
	/// </summary>
	private int _tekiCnt = 0;
	private int _tekiMax = 3;
	private int _syoubuSukiru;

	private GameObject _kurasuJibun;
	private UISprite _kurasuJibunSprite;
	private GameObject _kurasuTeki;
	private UISprite _kurasuTekiSprite;
	
	private Vector3 _targetJibun;
	private Vector3 _targetTeki;
	private Vector3 _targetJibunMove;
	private Vector3 _targetTekiMove;
	private Vector3 _targetTekiMoveOut;
	private Vector3 _target;
	private int _speed = 300;

	private BarMove _jibun_barS;
	private BarMove _teki_barS;

	/// <summary>
	/// Indexed by JyugyouNow[5], which must be 0–2: event 1 selects column 2 and event 2 selects
	/// column 1.
	/// </summary>
	private int[] SUKIRU = {0,2,1};
	private CoinManagerEvent _coinManagerEvent;
	private UILabel _rankLabel;

	private GameObject _btnEnd;
	private UILabel _sukiruTekiLabel;
	public Sprite Hai1;
	public Sprite Hai2;
	public Sprite Hai3;

	private SpriteRenderer _gamenHaikei;
	
	private GameObject _preStar;

	private float _kougekiMin = 300;
	private float _kougekiMax = 350;

	private int _barSpeed = 15;
	
	/// <summary>
	/// Move targets come from the sprites' starting local positions: own home minus 80 on x,
	/// opponent home plus 80 on x, and an exit point at x = -340.
	/// </summary>
	public virtual void Awake()
	{
		_btnOsuObj = GameObject.Find("ButtonOsu");
		_btnOsuLabel = ((UILabel)GameObject.Find("Label").GetComponent( typeof( UILabel ) ));
		_pointLabel = ((UILabel)GameObject.Find("KurasuJibun/PointLabel").GetComponent( typeof( UILabel ) ));
		_sukiruLabel = ((UILabel)GameObject.Find("KurasuJibun/SukiruLabel").GetComponent( typeof( UILabel ) ));
		_sukiruTekiLabel = ((UILabel)GameObject.Find("KurasuTeki/SukiruLabel").GetComponent( typeof( UILabel ) ));
		
		_jibun_barS = ((BarMove)GameObject.Find("KurasuJibun/PreBar").GetComponent( typeof( BarMove ) ));
		_teki_barS = ((BarMove)GameObject.Find("KurasuTeki/PreBar").GetComponent( typeof( BarMove ) ));
		
		_kurasuJibun = GameObject.Find("KurasuJibun/Sprite");
		_kurasuTeki = GameObject.Find("KurasuTeki/Sprite");

		_targetJibun = _kurasuJibun.transform.localPosition;
		_targetTeki = _kurasuTeki.transform.localPosition;
		_targetJibunMove = new Vector3((_targetJibun.x - 80),_targetJibun.y,_targetJibun.z);
		_targetTekiMove = new Vector3((_targetTeki.x + 80),_targetTeki.y,_targetTeki.z);
		_targetTekiMoveOut = new Vector3(-340,_targetTeki.y,_targetTeki.z);
		
		_coinManagerEvent = ((CoinManagerEvent)gameObject.GetComponent( typeof( CoinManagerEvent ) ));

		_rankLabel = ((UILabel)GameObject.Find("Rank").GetComponent( typeof( UILabel ) ));
		
		_btnEnd = GameObject.Find("ButtonEnd");
		
		_kurasuTekiSprite = ((UISprite)GameObject.Find("KurasuTeki/Sprite").GetComponent( typeof( UISprite ) ));
		_kurasuJibunSprite = ((UISprite)GameObject.Find("KurasuJibun/Sprite").GetComponent( typeof( UISprite ) ));

		_gamenHaikei = ((SpriteRenderer)GameObject.Find("GamenHaikei").GetComponent( typeof( SpriteRenderer ) ));
		
		_preStar = (GameObject)Resources.Load("Prefab/Game/ParticleStar");
	}
	
	/// <summary>
	/// syoki must set _syoubuSukiru before seitoSukiru and tekiSyoki read it; seitoSukiru leaves
	/// _move at 1, so bar filling begins on the first Update.
	/// </summary>
	public virtual void Start()
	{
		mokuhyouPut();
		
		syoki();
		saifuSyoki();
		haiSet();
	}
	
	/// <summary>
	/// Any event number other than 1 or 2 keeps the current background and the 300–350 default
	/// damage range.
	/// </summary>
	void haiSet()
	{
		int eventNo = DateManger.JyugyouNow[5];
		 
		if(eventNo == 1){
			_gamenHaikei.sprite = Hai2;
			_kurasuJibunSprite.spriteName = "IventoTaiku0004";
			SingletonMonoBehaviour<AudioManager>.Instance.PlayBGM("bgm4");
			_kougekiMin = 300;
			_kougekiMax = 350;
		}
		else if(eventNo == 2){
			_gamenHaikei.sprite = Hai1;
			_kurasuJibunSprite.spriteName = "IventKimatu0004";
			SingletonMonoBehaviour<AudioManager>.Instance.PlayBGM("bgm5");
			_kougekiMin = 600;
			_kougekiMax = 700;
		}
	}
	
	public virtual void Update()
	{
		int move = this._move;
		
		switch (move) 
		{
			case 1:
				barSyoki();
				break;
			case 2:
				break;
			case 3:
			case 4:
				target_move(_kurasuJibun);
				break;
			case 5:
				jibunModori();
				break;
			case 6:
			case 7:
			case 9:
			case 10:
				target_move(_kurasuTeki);
				break;
			case 8:
				tekiModori();
				break;
		}
	}
	
	private void saifuSyoki()
	{
		MoneyManager moneyManager = ((MoneyManager)GameObject.Find("MoneyManager").GetComponent( typeof( MoneyManager ) ));
		moneyManager.Syoki();
	}
	
	/// <summary>
	/// Polled in state 1 until the own bar reports done, then enables the button.
	/// </summary>
	private void barSyoki()
	{
		if(_jibun_barS.BarMoveChk()){
			_move = 2;
			_btnOsuObj.SetActive(true);
		}
	}
	
	private void syoki()
	{
		_syoubuSukiru = SUKIRU[DateManger.JyugyouNow[5]];
		_btnOsuLabel.text = Language.Gengo(86);
		_btnOsuObj.SetActive(false);
		
		_btnEnd.SetActive(false);
		
		seitoSukiru();
		tekiSyoki();
		
		rankSet();
	}
	
	/// <summary>
	/// Text id is 27 plus the column, e.g. column 2 gives 29. The column is added over all SeitoMax
	/// students onto _sukiruMax, so a second call would add again; totals 40, 35 and 50 start the
	/// label at 125/125.
	/// </summary>
	private void seitoSukiru()
	{
		int gengoNo = (27 + _syoubuSukiru);
		
		_sukiruLabel.text = Language.Gengo(gengoNo);
		_sukiruTekiLabel.text = Language.Gengo(gengoNo);

		int size = DateManger.SeitoMax;
		for(int i = 0;i < size;i++){
			int sukiru = DateManger.SeitoSukiru[i,_syoubuSukiru];
			_sukiruMax = (_sukiruMax + sukiru);
		}
		_sukiruCnt = _sukiruMax;
		_jibun_barS.SetBar(_sukiruMax,_barSpeed,0);

		barText();
		
		_move = 1;
	}
	
	private void barText()
	{
		_pointLabel.text = (_sukiruCnt + "/" + _sukiruMax);
		_jibun_barS.SetCnt(_sukiruCnt);
	}
	
	/// <summary>
	/// On arriving within 0.01 of _target it advances _move and sets the next target; damage, sound
	/// and star happen at the forward point before the return trip begins.
	/// </summary>
	private void target_move(GameObject obj)
	{
		obj.transform.localPosition = Vector3.MoveTowards(obj.transform.localPosition,_target,(_speed * Time.deltaTime));
		
		var distance = Vector3.Distance(obj.transform.localPosition,_target);
		if(distance < 0.01f){
			int move = _move;
			if(move ==3)
			{
				_move = 4;
				_target = _targetJibun;
				jibunKougeki();
				SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("se6");
				starPut();
			}
			else if(move == 4){
				_move = 5;
			}else if(move == 6){
				_move = 7;
				_target = _targetTeki;
				tekiKoubeki();
				SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("se7");
				starPut();
			}
			else if(move == 7){
				_move = 8;
			}else if(move == 9){
				// The next opponent is loaded at the exit point, then state 10 brings it home and
				// re-enables the button.
				_target = _targetTeki;
				tekiSyoki();
				_move = 10;
			}else if(move == 10){
				_move = 2;
				_btnOsuObj.SetActive(true);
			}
		}
		
	}
	
	private void starPut()
	{
		GameObject star = (GameObject)GameObject.Instantiate(this._preStar);
		star.transform.parent = gameObject.transform;
	}
	
	private void jibunKougeki()
	{
		// The float result is truncated, so 300–350 yields whole damage; against 750, a 320 hit
		// leaves 430. Clamping at 0 before coinPut lets a finishing hit be detected.
		int damage = (int)Random.Range(_kougekiMin,_kougekiMax);
		
		Debug.Log((damage + "自分の攻撃"));
		
		_sukiruCntTeki -= damage;
		
		if(_sukiruCntTeki < 0)
		{
			_sukiruCntTeki = 0;
		}
		
		_teki_barS.SetCnt(_sukiruCntTeki);
		
		coinPut();
	}
	
	/// <summary>
	/// The integer Random.Range excludes max: opponent 1 gives 2, opponent 2 gives 4, opponent 3
	/// gives 6 or 7; a finishing hit doubles it, e.g. 6 to 12. Any other _tekiCnt gives 0.
	/// </summary>
	private void coinPut()
	{
		int min = 0;
		int max = 0;
		
		switch(this._tekiCnt)
		{
			case 1:
			min = 2;
			max = 3;
			break;
			case 2:
			min = 4;
			max = 5;
			break;
			case 3:
			min = 6;
			max = 8;
			break;
		}
		
		int coin = Random.Range(min,max);
		
		if(_sukiruCntTeki == 0)
		{
			coin = (coin * 2);
		}
		
		
		_coinManagerEvent.CoinSet(coin,DateManger.CntMoney);
	}
	
	/// <summary>
	/// _move is set to 0 so this branch runs once while the Invoke is pending; zero clears the
	/// opponent after 2 s, otherwise its turn starts after 1 s.
	/// </summary>
	private void jibunModori()
	{
		if(_teki_barS.BarMoveChk())
		{
			if(_sukiruCntTeki == 0)
			{
				_move = 0;
				Invoke("clearEnd",2);
			}else{
				_move = 0;
				Invoke("myTugi",1);
			}
		}
	}
	
	private void myTugi()
	{
		_move = 6;
		_target = _targetTekiMove;
	}
	
	private void tekiKoubeki()
	{
		int damage = (int)Random.Range(_kougekiMin,_kougekiMax);
		
		_sukiruCnt -= damage;
		
		if(_sukiruCnt < 0)
		{
			_sukiruCnt = 0;
		}
		
		_jibun_barS.SetCnt(_sukiruCnt);
		barText();
	}
	
	private void tekiModori()
	{
		if(_jibun_barS.BarMoveChk())
		{
			if(_sukiruCnt > 0)
			{
				_move = 2;
				_btnOsuObj.SetActive(true);
			}else{
				_move =0;
				game_over();
			}
		}
	}
	
	private void endBtnPut()
	{
		SingletonMonoBehaviour<AudioManager>.Instance.StopBGM();
		SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("se11");
		_btnEnd.SetActive(true);
	}
	
	private void game_over()
	{
		SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("se9");
		Invoke("endBtnPut",2);
	}
	
	/// <summary>
	/// _move = 9 starts the exit slide, but for the last opponent it is overwritten to 0 in the
	/// same call, before any Update runs; _tekiCnt becomes 4, so rankSet shows 3 - 4 + 2 = 1.
	/// </summary>
	private void clearEnd()
	{
		_move =9;
		
		_target = _targetTekiMoveOut;

		SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("se8");
		
		if(_tekiCnt == _tekiMax)
		{
			_move = 0;
			_tekiCnt++;
			rankSet();
			Invoke("endBtnPut",2);
		}
	}
	
	/// <summary>
	/// _tekiCnt 1, 2 and 3 show 4, 3 and 2.
	/// </summary>
	private void rankSet()
	{
		int rank = (_tekiMax - _tekiCnt + 2);
		
		_rankLabel.text = ("現在の順位：" + rank + "位");
	}
	
	/// <summary>
	/// Event 1 gives 750, 1000, 1750; event 2 gives 1500, 2500, 4000; other events 6000, 7500,
	/// 12000. The random default covers _tekiCnt outside 1–3.
	/// </summary>
	private void tekiSyoki()
	{
		_tekiCnt ++;
		switch(_tekiCnt){
			case 1:
				int eventNo1 = DateManger.JyugyouNow[5];
				if(eventNo1 == 1){
					_sukiruCntTeki = 750;
				}else if(eventNo1 == 2){
					_sukiruCntTeki = 1500;
				}
				
				else{
					_sukiruCntTeki = 6000;
				}
				break;
			case 2:
				int eventNo2 = DateManger.JyugyouNow[5];
				if(eventNo2 == 1){
					_sukiruCntTeki = 1000;
				}else if(eventNo2 == 2){
					_sukiruCntTeki = 2500;
				}
				
				else{
					_sukiruCntTeki = 7500;
				}
				break;
			case 3:
				int eventNo3 = DateManger.JyugyouNow[5];
				if(eventNo3 == 1){
					_sukiruCntTeki = 1750;
				}else if(eventNo3 == 2){
					_sukiruCntTeki = 4000;
				}
				else{
					_sukiruCntTeki = 12000;
				}
				break;
			default:
				_sukiruCntTeki = Random.Range(100,150);
			break;
		}
		
		_teki_barS.SetBar(_sukiruCntTeki,_barSpeed,_sukiruCntTeki);
		_teki_barS.SetCnt(_sukiruCntTeki);
		
		
		// spriteNo counts 3, 2, 1 across opponents; column 2 (event 1) uses the IventoTaiku set
		// and column 1 (event 2) the IventKimatu set, matching haiSet.
		int spriteNo = (4 - this._tekiCnt);
		int sukiru = this._syoubuSukiru;
		if(sukiru == 2 || sukiru == 6){
			_kurasuTekiSprite.spriteName = ("IventoTaiku000" + spriteNo);
		}
		else if(sukiru == 1){
			_kurasuTekiSprite.spriteName = ("IventKimatu000" + spriteNo);
		}
		
		rankSet();
	}
	
	/// <summary>
	/// Text id is 82 plus the event number, e.g. 83 for event 1.
	/// </summary>
	private void mokuhyouPut()
	{
		UILabel label = ((UILabel)GameObject.Find("MokutekiLabel").GetComponent( typeof( UILabel ) ));
	
		int gengoNo = (82 + DateManger.JyugyouNow[5]);
		
		label.text = Language.Gengo(gengoNo);
	}
	
	/// <summary>
	/// The incremented event number is what haiSet, syoki and tekiSyoki read on the next visit.
	/// </summary>
	private void mySave()
	{
		DateManger.JyugyouNow[5] = DateManger.JyugyouNow[5] + 1;
		
		DateManger.JyugyouNowSave();
		DateManger.SenseiDateSave();
	}
	
	/// <summary>
	/// Hiding the button stops a second press mid-exchange.
	/// </summary>
	public virtual void Btn_Osu()
	{
		this._move = 3;
		this._target = _targetJibunMove;
		_btnOsuObj.SetActive(false);
	}
	
	public virtual void Btn_End()
	{
		_btnEnd.SetActive(false);
		_coinManagerEvent.CoinDestroy();
		Invoke("gamenEnd",0.5f);
	}
	
	private void gamenEnd()
	{
		mySave();
		DateManger dateManger = ((DateManger)GameObject.Find("RootManager").GetComponent( typeof( DateManger ) ));
		dateManger.ScreenCng(2);
		
	}
}
