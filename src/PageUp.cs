/*
 * Fills a details page for one row of DateManger.SeitoKihon. PutNakami sets the row index, pagePut
 * draws the portrait, number, name, state text and one bar per SeitoSukiru column, and btnRL_OnOff
 * hides whichever arrow would step past the first or last row. Awake must run first, since it
 * caches the bars, labels and arrows that pagePut writes to. BtnR and BtnL shift the index by one
 * and redraw the same way, and BtnOk hides the page.
 */
using UnityEngine;
using System;

[Serializable]
public class PageUp : MonoBehaviour
{
    //内部
    private int _sukiruMax = DateManger.SeitoSukiruMax;
    /// <summary>
    /// Both limits are copied from DateManger when the component is created, so later changes to
    /// those statics don't reach this page.
    /// </summary>
    private int _seitoMax = DateManger.SeitoMax;
    private Bar[] _barS = new Bar[8];
    private GameObject[] _barObj = new GameObject[8];
    private GameObject _LeftObj;
    private GameObject _RightObj;
    private UILabel _textPage;
    
    //内部
    private int _itemBan;
    private UISprite _itemSprite;
    private UILabel[] _text = new UILabel[5];
    private UILabel[] _textLv = new UILabel[8];
    private UILabel[] _textUpDown = new UILabel[8];
    private UISprite _seitoIra;
    
    public void Awake()
    {
        this.barSet();
        this.skriputSet();
        
        _LeftObj = transform.Find("BtnLeft").gameObject;
        _RightObj = transform.Find("BtnRight").gameObject;
        _seitoIra = (UISprite)transform.Find("SeitoIra").GetComponent(typeof(UISprite));
    }

    public void Start()
    {
        
    }

    public void Update()
    {
        
    }

    private void barSet()
    {
        // Looks up children Bar0, Bar1 and so on, each with BarTextLv and BarTextUpDown labels
        // beneath it; the arrays have room for eight.
        for (int i = 0; i < _sukiruMax; i++)
        {
            _barS[i] = (Bar)transform.Find("Bar" + i).GetComponent(typeof(Bar));
            _barObj[i] = transform.Find("Bar" + i).gameObject;
            _textLv[i] = (UILabel)transform.Find("Bar" + i+"/BarTextLv").GetComponent(typeof(UILabel));
            _textUpDown[i] = (UILabel)transform.Find("Bar" + i+"/BarTextUpDown").GetComponent(typeof(UILabel));
        }
        
    }
    
    private void skriputSet()
    {         
        // Only slots 1, 2 and 4 are filled, and they are the only ones pagePut writes to.
        _text[1] = (UILabel)transform.Find("Text1").GetComponent(typeof(UILabel));
        _text[2] = (UILabel)transform.Find("Text2").GetComponent(typeof(UILabel));
        _text[4] = (UILabel)transform.Find("Text4").GetComponent(typeof(UILabel));
    
    }

    public void PutNakami(int ban)
    {
        
        _itemBan = ban;
        pagePut();

        btnRL_OnOff();
        
        
    }

    private void pagePut()
    {
        
        // Column 0 drives both the portrait sprite and the state text below; columns 1 and 2 index
        // SeitoLoadDate.Sei and Mei.
        int kaisou = DateManger.SeitoKihon[_itemBan,0];          
        _seitoIra.spriteName = MyFunction.SuujiZero("zukan", 4, kaisou);          
       
        
        _text[1].text = "出席番号：" + (_itemBan + 1);

        _text[2].text = "名前：" + SeitoLoadDate.Sei[DateManger.SeitoKihon[_itemBan, 1]] +" "+ SeitoLoadDate.Mei[DateManger.SeitoKihon[_itemBan, 2]];

        _text[4].text = "状態：";
        
        // Values 1 to 8 append Gengo(50 + value), so 3 gives Gengo(53); 20 and 21 give Gengo(59)
        // and Gengo(60). Any other value leaves only the prefix.
        switch (DateManger.SeitoKihon[_itemBan, 0])
        {
            case 1:
                _text[4].text += Language.Gengo(51);
                break;
            case 2:
                _text[4].text += Language.Gengo(52);
                break;
            case 3:
                _text[4].text += Language.Gengo(53);
                break;
            case 4:
                _text[4].text += Language.Gengo(54);
                break;
            case 5:
                _text[4].text += Language.Gengo(55);
                break;
            case 6:
                _text[4].text += Language.Gengo(56);
                break;
            case 7:
                _text[4].text += Language.Gengo(57);
                break;
            case 8:
                _text[4].text += Language.Gengo(58);
                break;
            case 20:
                _text[4].text += Language.Gengo(59);
                break;
            case 21:
                _text[4].text += Language.Gengo(60);
                break;
            default:
                break;
        }

        
        for (int i = 0; i < _sukiruMax; i++)
        {
            
            //生徒の今の最大値
            int seitomax = DateManger.SkiruMax[DateManger.JyugyouLevel[i]];
            // The bar's length comes from SkiruMax at the JyugyouLevel of column i, its fill from
            // SeitoSukiru, and the change text from JyugyouSukiru.
            int seitoNow = DateManger.SeitoSukiru[_itemBan, i];
            int up = DateManger.JyugyouSukiru[_itemBan, i];
            
            
            _barS[i].SetBar(seitomax);
            _barS[i].SetCnt(seitoNow);
            // A negative change keeps its own minus sign, so -3 shows as ↓-3, while 5 shows as ↑5
            // and zero as 0.
            if (up > 0) _textUpDown[i].text = "↑"+up;
                else
                {
                    if (up == 0)_textUpDown[i].text = ""+up;
                    else _textUpDown[i].text = "↓"+up;
                }    
                
            _textLv[i].text = seitoNow +"/ "+ seitomax;
           
        }
        
    }

    public void BtnR()
    {
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("se1");
        
        // There is no bounds check here; btnRL_OnOff hides the arrow at each end, which keeps the
        // index from being stepped past it.
        _itemBan++;
        pagePut();

        btnRL_OnOff();

    }
    public void BtnL()
    {
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("se1");
        
        _itemBan--;
        pagePut();
        
        btnRL_OnOff();

    }

    private void btnRL_OnOff()
    {
        // Index 0 hides the left arrow, index _seitoMax - 1 hides the right one, and any other
        // index shows both.
        int nam = _itemBan;

        if (nam == 0)
        {
            _LeftObj.SetActive(false);
            _RightObj.SetActive(true);
        }
        else if (nam == _seitoMax - 1)
        {
            _LeftObj.SetActive(true);
            _RightObj.SetActive(false);
        }
        else
        {
            _LeftObj.SetActive(true);
            _RightObj.SetActive(true);
        }   
    }

    public void BtnOk()
    {
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("se1");
        
        gameObject.SetActive(false); 
    }
}
