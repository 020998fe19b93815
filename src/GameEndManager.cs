/*
 * Plays the closing sequence. Awake picks one outcome per student from SeitoSukiru, records it in
 * Zukan1Date and Zukan1New and saves both. Update scrolls one text object toward _target: Text1
 * first, then Text2 after every student has been shown through a chain of Invoke calls that fill
 * the panel and schedule the next student. Scroll speed and all delays scale by _s, which SpeedUp
 * switches between 1 and 10; the closing message depends on whether every Zukan1Date entry is
 * above 0, and BtnSkip resets SenseiDate[0] and changes to screen 1.
 */
using UnityEngine;

[System.Serializable]
public class GameEndManager : MonoBehaviour
{
	/// <summary>
	/// Delays are divided by _s when scheduled, so a toggle affects only later steps; at 10 a 2 s
	/// wait becomes 0.2 s.
	/// </summary>
	private float _s = 1;
	private int _move;
	/// <summary>
	/// Sized from SeitoMax when the component is created; filled by seitoSinroChk.
	/// </summary>
	private int[] _henka = new int[DateManger.SeitoMax];
	
	private Vector3 _target;
	private GameObject _targetObj;
	private int _speed;
	
	private GameObject _seitoObj;
	private UISprite _seitoSprite;
	private UILabel _labelName;
	private UILabel _labelNam;
	private UILabel _labelSinro;
	private TenmetuSeito _tenmetuSeito;
	private UISprite _sotugyouSprite;
	/// <summary>
	/// Index of the student currently on the panel.
	/// </summary>
	private int _hyoujiCnt;
	private UILabel _btnSpeedUP;
	private GameObject _endGood;
	private GameObject _endNext;
	private bool _btnChk;

	/// <summary>
	/// Outcomes are computed and saved before anything is shown.
	/// </summary>
	public virtual void Awake()
	{
		seitoSinroChk();
		DateManger.Zukan1DateSave();
		DateManger.Zukan1NewSave();

		_seitoObj = transform.Find("Seito").gameObject;
		_seitoSprite = ((UISprite)transform.Find("Seito/Seito").GetComponent( typeof( UISprite ) ));
		_labelName = ((UILabel)transform.Find("Seito/LabelName").GetComponent( typeof( UILabel ) ));
		_labelNam = ((UILabel)transform.Find("Seito/LabelNam").GetComponent( typeof( UILabel ) ));
		_labelSinro = ((UILabel)transform.Find("Seito/LabelSinro").GetComponent( typeof( UILabel ) ));
		_seitoObj.SetActive(false);
		_tenmetuSeito = ((TenmetuSeito)transform.Find("Seito/Seito").GetComponent( typeof( TenmetuSeito ) ));
		_sotugyouSprite = ((UISprite)transform.Find("Seito/Sotugyou").GetComponent( typeof( UISprite ) ));
		
		_btnSpeedUP = ((UILabel)transform.Find("BtnSpeedUP/Label").GetComponent( typeof( UILabel ) ));
		
		_endGood = transform.Find("EndGood").gameObject;
		_endNext = transform.Find("EndNext").gameObject;
		_endGood.SetActive(false);
		_endNext.SetActive(false);
	}
	
	public virtual void Start()
	{
		SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("se5");
		_target = new Vector3 (0,38,0);
		_targetObj = transform.Find("Text1").gameObject;
		_move = 1;
		_speed = 400;
	}
	
	public virtual void Update()
	{
		int move = _move;
		switch (move) 
		{
			case 1:
			case 3:
				target_move();
				break;
			case 2:
				break;
		}
	}
	
	/// <summary>
	/// Vector3.zero means no active target, so after arrival no transition repeats and targets must
	/// not be the origin. Text1 arriving waits 2/_s s before the panel; Text2 arriving hides
	/// BtnSkip and shows the closing message.
	/// </summary>
	private void target_move()
	{
		if(_target != Vector3.zero){
			_targetObj.transform.localPosition = Vector3.MoveTowards(_targetObj.transform.localPosition,_target,(_speed * Time.deltaTime * _s));
			
			var distance = Vector3.Distance(_targetObj.transform.localPosition,_target);
			if(distance < 0.01f)
			{
				_target = Vector3.zero;
				int move = _move;
				if(move == 1)
				{
					_move = 0;
					Invoke("dest_text1",(2  / _s ));
				}
				else if(move == 3)
				{
					_move =0;
					GameObject btnSkip = transform.Find("BtnSkip").gameObject;
					btnSkip.SetActive(false);
					
					comentPut();
				}
			}
		}
	}
	
	/// <summary>
	/// Any entry at 0 or below selects EndNext; BtnSkip then runs on its own after 15/_s s.
	/// </summary>
	private void comentPut()
	{
		int length = DateManger.Zukan1Date.Length;
		
		bool complete = true;
		
		for(int n = 0;n < length;n++){
			if(DateManger.Zukan1Date[n] <= 0){
				complete = false;
				break;
			}
		}
		
		if(complete){
			_endGood.SetActive(true);
		}else{
			_endNext.SetActive(true);
		}

		Invoke("BtnSkip",(15 / _s));
	}
	
	private void dest_text1()
	{
		Destroy(_targetObj);
		
		_move = 2;
		_seitoObj.SetActive(true);
		hyoujiSyoki();
	}
	
	/// <summary>
	/// Blanks the panel, then schedules the four reveal steps at 0.5, 1, 2 and 6 seconds, each
	/// divided by _s.
	/// </summary>
	void hyoujiSyoki()
	{
		_seitoSprite.spriteName = string.Empty;
		_labelNam.text = string.Empty;
		_labelName.text	= string.Empty;
		_labelSinro.text = string.Empty;
		_sotugyouSprite.spriteName = string.Empty;
		
		
		Invoke("seito_next1",(0.5f / _s));
		Invoke("seito_next2",(1 / _s));
		Invoke("seito_next3",(2 / _s));
		Invoke("seito_next4",(6 / _s));
	}
	
	void seito_next1()
	{
		int seitoNo = DateManger.SeitoKihon[_hyoujiCnt,0];
		
		_seitoSprite.spriteName = MyFunction.SuujiZero("zukan",4,seitoNo);
	}
	
	void seito_next2()
	{
		int bangou = (_hyoujiCnt + 1);
		_labelNam.text = "出席番号：" + bangou;
	}
	
	/// <summary>
	/// TenmetuSeito.Syoki captures the sprite name current now, so this must follow seito_next1.
	/// </summary>
	void seito_next3()
	{
		_labelName.text = SeitoLoadDate.Sei[DateManger.SeitoKihon[_hyoujiCnt,1]] + " " + SeitoLoadDate.Mei[DateManger.SeitoKihon[_hyoujiCnt,2]];
		_tenmetuSeito.Syoki();
	}
	
	/// <summary>
	/// Stopping the blink blanks the student sprite while the outcome appears; the next student
	/// follows after 4/_s s, or credits after 5/_s s once index SeitoMax - 1 is shown.
	/// </summary>
	void seito_next4()
	{
		int henka = _henka[_hyoujiCnt];
		
		_sotugyouSprite.spriteName = ("Item" + henka);
		_tenmetuSeito.StopMove();
		_labelSinro.text = "その後 " + "[F67070]" + ZukanLanguage.ItemName(henka) + "[-]" + " となった";
		
		if(_hyoujiCnt < DateManger.SeitoMax - 1){
			_hyoujiCnt ++;
			Invoke("hyoujiSyoki",(4  / _s));
		}else{
			Invoke("myCredit",(5 / _s));
		}
	}
	/// <summary>
	/// Reuses state 3 with Text2 and a target at y = 10822, moving 400 units per second times _s.
	/// </summary>
	private void myCredit(){
		_seitoObj.SetActive(false);
		_target = new Vector3 (0,10822,0);
		_targetObj = transform.Find("Text2").gameObject;
		_move = 3;
		_speed = 400;
	}
	
	/// <summary>
	/// Rule tables are tested in this fixed order and the first match wins; no match gives 0. A
	/// negative Zukan1Date entry becomes 1 and is flagged in Zukan1New, any other is incremented:
	/// -1 becomes 1 with the flag, 2 becomes 3.
	/// </summary>
	private void seitoSinroChk()
	{
		for(int seitoban = 0; seitoban < DateManger.SeitoMax;seitoban++){
			int henka = 0;
			
			bool chk = false;
			
			if(!chk){
				bool result = jyoutaiChk(SeitoLoadDate.Seito107, seitoban);
				if(result){
					henka = 7;
					chk = true;
				}
			}
			if(!chk){
				bool result = jyoutaiChk(SeitoLoadDate.Seito110, seitoban);
				if(result){
					henka = 10;
					chk = true;
				}
			}
			if(!chk){
				bool result = jyoutaiChk(SeitoLoadDate.Seito117, seitoban);
				if(result){
					henka = 17;
					chk = true;
				}
			}
			if(!chk){
				bool result = jyoutaiChk(SeitoLoadDate.Seito109, seitoban);
				if(result){
					henka = 9;
					chk = true;
				}
			}
			if(!chk){
				bool result = jyoutaiChk(SeitoLoadDate.Seito112, seitoban);
				if(result){
					henka = 12;
					chk = true;
				}
			}
			if(!chk){
				bool result = jyoutaiChk(SeitoLoadDate.Seito111, seitoban);
				if(result){
					henka = 11;
					chk = true;
				}
			}
			if(!chk){
				bool result = jyoutaiChk(SeitoLoadDate.Seito114, seitoban);
				if(result){
					henka = 14;
					chk = true;
				}
			}
			if(!chk){
				bool result = jyoutaiChk(SeitoLoadDate.Seito116, seitoban);
				if(result){
					henka = 16;
					chk = true;
				}
			}
			if(!chk){
				bool result = jyoutaiChk(SeitoLoadDate.Seito108, seitoban);
				if(result){
					henka = 8;
					chk = true;
				}
			}
			if(!chk){
				bool result = jyoutaiChk(SeitoLoadDate.Seito103, seitoban);
				if(result){
					henka = 3;
					chk = true;
				}
			}
			if(!chk){
				bool result = jyoutaiChk(SeitoLoadDate.Seito115, seitoban);
				if(result){
					henka = 15;
					chk = true;
				}
			}
			if(!chk){
				bool result = jyoutaiChk(SeitoLoadDate.Seito113, seitoban);
				if(result){
					henka = 13;
					chk = true;
				}
			}
			if(!chk){
				bool result = jyoutaiChk(SeitoLoadDate.Seito105, seitoban);
				if(result){
					henka = 5;
					chk = true;
				}
			}
			if(!chk){
				bool result = jyoutaiChk(SeitoLoadDate.Seito104, seitoban);
				if(result){
					henka = 4;
					chk = true;
				}
			}
			if(!chk){
				bool result = jyoutaiChk(SeitoLoadDate.Seito106, seitoban);
				if(result){
					henka = 6;
					chk = true;
				}
			}
			if(!chk){
				bool result = jyoutaiChk(SeitoLoadDate.Seito102, seitoban);
				if(result){
					henka = 2;
					chk = true;
				}
			}
			if(!chk){
				bool result = jyoutaiChk(SeitoLoadDate.Seito101, seitoban);
				if(result){
					henka = 1;
					chk = true;
				}
			}
			if(!chk){
				henka = 0;
			}
			
			_henka[seitoban] = henka;
			
			if(DateManger.Zukan1Date[henka] < 0){
				DateManger.Zukan1Date[henka] = 1;
				DateManger.Zukan1New[henka] = 1;
			}else{
				DateManger.Zukan1Date[henka] = DateManger.Zukan1Date[henka] + 1;
			}
		}
	}
	
	/// <summary>
	/// Reads chkSukiru as triples of column, border and mode: mode 1 needs the value at least the
	/// border, other modes at most the border. The first failing triple gives false, so the length
	/// must be a non-zero multiple of 3; {2,40,1} passes only when column 2 is 40 or more.
	/// </summary>
	private bool jyoutaiChk(int[] chkSukiru, int ban)
	{
		bool ok = true;
		
		bool bCheck = false;
		int cnt = 0;
		do{
			var border = chkSukiru[(cnt + 1)];
			var sukiru = DateManger.SeitoSukiru[ban,chkSukiru[cnt]];
			
			if(chkSukiru[(cnt + 2)] == 1){
				if(border > sukiru){
					bCheck = true;
					ok = false;
				}
			}else{
				if(border < sukiru){
					bCheck = true;
					ok = false;
				}
			}
			cnt = (cnt + 3);
			if(cnt ==  chkSukiru.Length)
			{
				bCheck = true;
			}
		}while( bCheck == false );
		
		return ok;
	}
	
	/// <summary>
	/// Also reached by the Invoke in comentPut; TaitolManager.BtnStart sets SenseiDate[0] back to
	/// 1.
	/// </summary>
	public virtual void BtnSkip()
	{
		DateManger.SenseiDate[0] = 0;
		DateManger.SenseiDateSave();

		DateManger dateManger = ((DateManger)GameObject.Find("RootManager").GetComponent( typeof( DateManger ) ));
		dateManger.ScreenCng(1);
	}
	
	/// <summary>
	/// _btnChk tracks fast mode; the label shows one or two arrows to match.
	/// </summary>
	public virtual void SpeedUp()
	{
		if(_btnChk){
			_btnChk = false;
			_s = 1;
			_btnSpeedUP.text = "▼\n ";
		}else{
			_btnChk = true;
			_s = 10;
			_btnSpeedUP.text = "▼\n▼";
		}
	}
}
