/*
 * Shows a paged grid of entry slots using counts and per-entry values read from DateManger. Awake
 * finds the child objects, hides the detail panel and zeroes local x positions. Start then
 * computes the page count, caches the slots and shows page 1. pagePut fills each slot for the
 * current 1-based _pageCnt. The arrow buttons and PageCntSet change the page and refresh the
 * arrows and label. Btn0 to Btn8 convert a slot to an entry index and pass it to ItemUpManager.
 */
using UnityEngine;

[System.Serializable]
public class ZukanManager : MonoBehaviour {

	/// <summary>
	/// Current page, starting at 1; every index formula below subtracts 1 from it.
	/// </summary>
	private int _pageCnt;
	private int _pageMax;

	private UILabel _textPage;

	private int _itemCntMax;
	/// <summary>
	/// Slots per page. It is also the length of _itemObj and the page size used in every offset.
	/// </summary>
	private int _itemPageMax;
	
	private GameObject[] _itemObj;

	private GameObject _itemUpManagerObj;
	private ItemUpManager _itemUpManager;

	private GameObject _LeftObj;
	private GameObject _RightObj;

	public virtual void Awake(){
		_textPage = (UILabel)transform.Find("TextPage").GetComponent(typeof(UILabel));
		
		_LeftObj = transform.Find("BtnLeft").gameObject;
		_RightObj = transform.Find("BtnRight").gameObject;
		
		transform.localPosition = new Vector3(0, transform.localPosition.y, transform.localPosition.z);
		
		_itemUpManagerObj = transform.Find("ItemUpManager").gameObject;
		_itemUpManagerObj.transform.localPosition = new Vector3(0, _itemUpManagerObj.transform.localPosition.y, _itemUpManagerObj.transform.localPosition.z);
		// The detail panel stays hidden until btnSet activates it.
		_itemUpManagerObj.SetActive(false);
		_itemUpManager = (ItemUpManager)_itemUpManagerObj.GetComponent(typeof(ItemUpManager));
	}

	public virtual void Start(){
		_itemPageMax = DateManger.Zukan1PageMax;
		_itemCntMax = DateManger.Zukan1itemCntMax;
		
		// Integer division rounded up, so a last part-filled page counts. For example, 27 entries
		// at 9 per page give 3 pages and 28 give 4.
		_pageMax = (int)Mathf.Floor((_itemCntMax + _itemPageMax - 1)/_itemPageMax);
		
		// itemObjChk must run before syokiSet, because pagePut indexes _itemObj. The children must
		// be named ItemGloop/Item0 up to Item(_itemPageMax-1).
		_itemObj = new GameObject[_itemPageMax];
		itemObjChk();

		syokiSet();

	}

	private void itemObjChk(){
		for(int i=0; i<_itemPageMax;i++){
			_itemObj[i] = transform.Find("ItemGloop/Item"+i).gameObject;			
		}		
	}

	private void syokiSet(){
		_pageCnt = 1;
				
		btnRL_OnOff();
		pagePut();
	}
	
	public virtual void pagePut(){
		int nakami_cnt = _itemPageMax * (_pageCnt - 1);//こなすと何ページ分か出力

		for(int i=0; i<_itemPageMax;i++){//ページの項目
			int nakami_cnt_id = nakami_cnt + i;//トータルでの数を出す
			// On the last page, slots past the final entry are hidden. For example, with 28
			// entries at 9 per page, page 4 shows slot 0 (entry 27) and hides slots 1 to 8.
			if(nakami_cnt_id < _itemCntMax){
				int temp =  DateManger.Zukan1Date[nakami_cnt_id];
				_itemObj[i].SetActive(true);

				UISprite spr = (UISprite)_itemObj[i].transform.Find("ItemSprite").GetComponent("UISprite");
				UISprite sprNew = (UISprite)_itemObj[i].transform.Find("New").GetComponent("UISprite");

				// A non-negative value shows sprite "Item" plus the entry index. A negative value
				// shows "ItemQestion" and always clears the NEW badge.
				if(temp >= 0){
					spr.spriteName = "Item"+nakami_cnt_id;

					int New = DateManger.Zukan1New[nakami_cnt_id];

					if(New == 1)sprNew.spriteName = "NEW";
					else sprNew.spriteName = string.Empty;

				}else{
					spr.spriteName = "ItemQestion";
					sprNew.spriteName = string.Empty;
				}

			}else{
				_itemObj[i].SetActive(false);
			}
		}
		
	}

	public virtual void PageCntSet(int n){
		// n is an entry index; integer division gives the zero-based page, and adding 1 makes it
		// 1-based. For example, n=10 at 9 per page gives page 2.
		_pageCnt =(int)Mathf.Floor(n / DateManger.Zukan1PageMax) + 1; 
		
		btnRL_OnOff();
		pagePut();
	}
	
	public virtual void BtnR(){
		SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("se1");
		// The increment is not clamped. Keeping _pageCnt within 1.._pageMax relies on btnRL_OnOff
		// hiding BtnRight on the last page (and BtnLeft on the first).
		_pageCnt ++;
		pagePut();
		btnRL_OnOff();
	}
	
	public virtual void BtnL(){
		SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("se1");
		_pageCnt--;
		pagePut();
		btnRL_OnOff();	
	}
	
	private void btnRL_OnOff(){
		// With one page, the label is cleared and both arrows are hidden. Otherwise the label
		// reads, for example, "2/4".
		if(_pageMax != 1){
			
			_textPage.text = _pageCnt + "/" + _pageMax;
			
			int n = _pageCnt;
			if(n == 1){
				_LeftObj.SetActive(false);_RightObj.SetActive(true);
			}else if(n == _pageMax){
				_LeftObj.SetActive(true);_RightObj.SetActive(false);
			}else{
				_LeftObj.SetActive(true);_RightObj.SetActive(true);
			}
			
		}else{
			_textPage.text = string.Empty;
			
			_LeftObj.SetActive(false);_RightObj.SetActive(false);
		}	
	}
	
	public virtual void BtnOk(){
		// BtnManager.BtnOnOff is set before this object deactivates itself.
		BtnManager.BtnOnOff = true;
		SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("se1");
		gameObject.SetActive(false);
	}

	private void  btnSet(int n){

		SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("se1");

		_itemUpManagerObj.SetActive(true);

		// Converts the slot to an entry index. For example, page 2, slot 3, at 9 per page gives
		// 9*1+3 = 12.
		int nakami_cnt = _itemPageMax * (_pageCnt - 1) + n ;
		
		_itemUpManager.PutNakami(nakami_cnt);
	}

	/// <summary>
	/// Fixed slot numbers 0 to 8, with no check against _itemPageMax or the entry count.
	/// </summary>
	public virtual void Btn0(){btnSet(0);}
	public virtual void Btn1(){btnSet(1);}
	public virtual void Btn2(){btnSet(2);}
	public virtual void Btn3(){btnSet(3);}
	public virtual void Btn4(){btnSet(4);}
	public virtual void Btn5(){btnSet(5);}
	public virtual void Btn6(){btnSet(6);}
	public virtual void Btn7(){btnSet(7);}
	public virtual void Btn8(){btnSet(8);}

	
}
