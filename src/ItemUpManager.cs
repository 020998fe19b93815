/*
 * Shows one entry of a collection screen: its name, description, sprite, a NEW marker, a count of
 * students and a list of conditions built from SeitoLoadDate.Syoku. PutNakami opens the panel at
 * an index, and BtnR and BtnL step that index by one. Each of these three redraws the page with
 * pagePut and then sets the page label and arrows with btnRL_OnOff. The arrow buttons also pass
 * the index to ZukanManager.PageCntSet. BtnOk refreshes the manager's page, saves the NEW flags
 * and hides the panel. All methods rely on the references Awake finds and on the static DateManger
 * arrays indexed by _itemBan.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class ItemUpManager : MonoBehaviour {
    private UILabel _textName;
    private UILabel _textSetumei;
    private ZukanLanguage _zukanLanguage;
    private ZukanManager _zukanManager;
    private GameObject _LeftObj;
    private GameObject _RightObj;
    private UILabel _textPage;
    /// <summary>
    /// Index of the shown entry, used for DateManger.Zukan1Date, Zukan1New and the sprite name;
    /// only the hiding of the end arrows by btnRL_OnOff keeps it within 0..Zukan1itemCntMax-1.
    /// </summary>
    private int _itemBan;
    private UISprite _itemSprite;
    private UISprite _newSprite;
    private UILabel _textNin;
    private UILabel _textJyouken;

    public virtual void Awake() {
        // Lookups go by child name; ZukanLanguage is a sibling under the parent and ZukanManager
        // sits under the grandparent, so the panel must stay at that depth in the hierarchy.
        _textName = (UILabel)transform.Find("TextName").GetComponent(typeof(UILabel));
        _textSetumei = (UILabel)transform.Find("TextSetumei").GetComponent(typeof(UILabel));
        _zukanLanguage = (ZukanLanguage)transform.parent.Find("ZukanLanguage").GetComponent(typeof(ZukanLanguage));
        _zukanManager = (ZukanManager)transform.parent.parent.Find("ZukanManager").GetComponent(typeof(ZukanManager));
        _textPage = (UILabel)transform.Find("TextPage").GetComponent(typeof(UILabel));
        _LeftObj = transform.Find("BtnLeft").gameObject;
        _RightObj = transform.Find("BtnRight").gameObject;
        _itemSprite = (UISprite)transform.Find("ItemSprite").GetComponent(typeof(UISprite));
        _newSprite = (UISprite)transform.Find("New").GetComponent(typeof(UISprite));
        _textNin = (UILabel)transform.Find("TextNin").GetComponent(typeof(UILabel));
        _textJyouken = (UILabel)transform.Find("TextJyouken").GetComponent(typeof(UILabel));
    }
    
    public virtual void Start() {
    }
    
    public virtual void Update() {
    }
    
    public virtual void PutNakami(int ban) {
        _itemBan = ban;
        pagePut();
        btnRL_OnOff();
        // pagePut has already read the flag, so NEW still shows on this opening; clearing it here
        // also covers the -1 case, where pagePut leaves the flag alone.
        DateManger.Zukan1New[ban] = 0;
    }
    
    private void pagePut() {
        var nin = DateManger.Zukan1Date[_itemBan];
        // A count of -1 selects the placeholder page with entry -1's texts and the question
        // sprite; any other value is shown as the number of students.
        if (nin == -1) {
            _textName.text = ZukanLanguage.ItemName(-1);
            _textSetumei.text = _zukanLanguage.ItemSetumei(-1);
            _itemSprite.spriteName = "ItemQestion";
            _newSprite.spriteName = string.Empty;
            _textNin.text = "この職業に就いた生徒 0人";
        } else {
            _textName.text = ZukanLanguage.ItemName(_itemBan);
            _textSetumei.text = _zukanLanguage.ItemSetumei(_itemBan);
            _itemSprite.spriteName = "Item" + _itemBan;
            var newFlag = DateManger.Zukan1New[_itemBan];
            // The flag is reset as it is read, so NEW appears only on the first view after it was
            // set.
            if (newFlag == 1) {
                DateManger.Zukan1New[_itemBan] = 0;
                _newSprite.spriteName = "NEW";
            } else {
                _newSprite.spriteName = string.Empty;
            }
            _textNin.text = "この職業に就いた生徒 " + nin + "人";
        }
        // Entry 0 has fixed text; for others Syoku gives a flat list of triples (index into
        // SkiruMoji, value, direction), where direction 1 appends the 以上 suffix and any other
        // value appends the 以下 suffix.
        if (_itemBan == 0) {
            _textJyouken.text = "特になし";
        } else {
            bool done = false;
            _textJyouken.text = string.Empty;
            Array jyouken = SeitoLoadDate.Syoku(_itemBan);
            for (;;) {
                _textJyouken.text = _textJyouken.text + (DateManger.SkiruMoji[((int)jyouken[0])] + jyouken[1]);
                if (object.Equals(jyouken[2], 1)) {
                    _textJyouken.text = _textJyouken.text + ("以上　↑" + "\n");
                } else {
                    _textJyouken.text = _textJyouken.text + ("以下　↓" + "\n");
                }
                // Each pass removes the three consumed elements from the front and stops once none
                // remain, so the list must hold at least one whole triple.
                jyouken.splice(0, 3);
                if (jyouken.length == 0) {
                    done = true;
                }
                if (done) {
                    break;
                }
            }
        }
    }
    
    public virtual void BtnR() {
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("se1");
        // No bounds check here; the right arrow is hidden on the last page, which keeps the index
        // in range.
        _itemBan++;
        pagePut();
        btnRL_OnOff();
        _zukanManager.PageCntSet(_itemBan);
    }
    
    public virtual void BtnL() {
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("se1");
        _itemBan--;
        pagePut();
        btnRL_OnOff();
        _zukanManager.PageCntSet(_itemBan);
    }
    
    /// <summary>
    /// With Zukan1itemCntMax 5 and index 4 the label reads 5/5 and only the left arrow shows; a
    /// middle index shows both; a single entry blanks the label and hides both.
    /// </summary>
    private void btnRL_OnOff() {
        int i;
        if (DateManger.Zukan1itemCntMax != 1) {
            i = _itemBan + 1;
            _textPage.text = i + "/" + DateManger.Zukan1itemCntMax;
            int n = _itemBan;
            if (n == 0) {
                _LeftObj.SetActive(false);
                _RightObj.SetActive(true);
            } else if (n == DateManger.Zukan1itemCntMax - 1) {
                _LeftObj.SetActive(true);
                _RightObj.SetActive(false);
            } else {
                _LeftObj.SetActive(true);
                _RightObj.SetActive(true);
            }
        } else {
            _textPage.text = string.Empty;
            _LeftObj.SetActive(false);
            _RightObj.SetActive(false);
        }
    }
    
    public virtual void BtnOk() {
        _zukanManager.pagePut();
        // Persists the NEW flags cleared while browsing before the panel is hidden.
        DateManger.Zukan1NewSave();
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("se1");
        this.gameObject.SetActive(false);
    }
}
