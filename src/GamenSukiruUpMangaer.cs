/*
 * Drives a panel for raising seven numbered skill slots (1 to 7) through three paid levels. Awake
 * caches each slot's sprite and labels. SyokiSet resets the panel and shows each slot's price and
 * star level via btnNakaSet. The slot buttons call btnSet, which highlights the chosen slot, shows
 * its text and reveals the buy button only when SenseiDate[5] covers the price. BtnOk then raises
 * the level, charges the price through MoneyManager, saves, and refreshes that slot.
 */
using System;
using UnityEngine;

[Serializable]
public class GamenSukiruUpMangaer : MonoBehaviour
{
    /// <summary>
    /// Currently selected slot number; 0 means none is selected.
    /// </summary>
    private int _jyu;

    private UILabel _setumeiText;

    private UILabel[] _kakaku;

    private UILabel[] _lv;

    private UISprite[] _btnSprite;

    private MoneyManager _moneyManager;

    private GameObject _btnKounyu;

    /// <summary>
    /// Current price per slot, filled by btnNakaSet from the table for the slot's level. Index 0 is
    /// never set by the slot code.
    /// </summary>
    private int[] _nedan;

    /// <summary>
    /// Price tables for levels 0, 1 and 2, indexed by slot number; index 0 is unused.
    /// </summary>
    private int[] _nedan0;

    private int[] _nedan1;

    private int[] _nedan2;

    private int _roboNedan;

    public GamenSukiruUpMangaer()
    {
        // Arrays are sized 9 so slot numbers index them directly.
        _kakaku = new UILabel[9];
        _lv = new UILabel[9];
        _btnSprite = new UISprite[9];
        _nedan = new int[9];
        _nedan0 = new[] {0, 0, 0, 450, 460, 470, 480, 490, 500};
        _nedan1 = new[] {0, 900, 910, 920, 930, 940, 950, 960, 970};
        _nedan2 = new[] {0, 1500, 1550, 1600, 1650, 1700, 1750, 1800, 1850};
        _roboNedan = 1000;
    }

    public virtual void Awake()
    {
        int index = default;
        // Forces the panel to x = 0 while keeping its y and z.
        var position = transform.localPosition;
        position.x = 0;
        transform.localPosition = position;
        _setumeiText = (UILabel) transform.Find("LabelSetumei").GetComponent(typeof(UILabel));
        _moneyManager = (MoneyManager) GameObject.Find("MoneyManager").GetComponent(typeof(MoneyManager));
        _btnKounyu = transform.Find("BtnKounyu").gameObject;
        // Buy button starts hidden and is shown only by btnSet when the player can afford the
        // selected slot.
        _btnKounyu.SetActive(false);
        // Only child objects Sukiru1 to Sukiru7 are looked up.
        for (index = 1; index <= 7; index++)
        {
            _btnSprite[index] = (UISprite) transform
                .Find("Sukiru" + index + "/Background")
                .GetComponent(typeof(UISprite));
            _kakaku[index] = (UILabel) transform
                .Find("Sukiru" + index + "/LabelKakaku")
                .GetComponent(typeof(UILabel));
            _lv[index] = (UILabel) transform
                .Find("Sukiru" + index + "/LabelLV")
                .GetComponent(typeof(UILabel));
        }
    }

    public virtual void Start()
    {
    }

    public virtual void SyokiSet()
    {
        // Clears the selection so the next btnSet has no previous slot to un-highlight.
        _jyu = 0;
        _setumeiText.text = Language.Gengo(75);
        for (int i = 1; i <= 7; i++)
        {
            btnSpriteOff(i);
            btnNakaSet(i);
        }

        _btnKounyu.SetActive(false);
    }

    /// <summary>
    /// Maps the slot's level to a price and display. For example, slot 2 at level 1 gets _nedan1[2]
    /// = 910. At level 3 the price is 0 and the price label is emptied. A level above 3 leaves the
    /// slot's price and labels unchanged.
    /// </summary>
    private void btnNakaSet(int i)
    {
        string text = default;
        int num = DateManger.JyugyouLevel[i];
        if (num == 0)
        {
            _nedan[i] = _nedan0[i];
            text = MyFunction.Comma(_nedan0[i]);
            _kakaku[i].text = text + Language.Gengo(72);
            _lv[i].text = "LV:☆☆☆";
        }
        else if (num == 1)
        {
            _nedan[i] = _nedan1[i];
            text = MyFunction.Comma(_nedan1[i]);
            _kakaku[i].text = text + Language.Gengo(72);
            _lv[i].text = "LV:★☆☆";
        }
        else if (num == 2)
        {
            _nedan[i] = _nedan2[i];
            text = MyFunction.Comma(_nedan2[i]);
            _kakaku[i].text = text + Language.Gengo(72);
            _lv[i].text = "LV:★★☆";
        }
        else if (num == 3)
        {
            _kakaku[i].text = string.Empty;
            _lv[i].text = "LV:★★★";
            _nedan[i] = 0;
        }
    }

    /// <summary>
    /// Hides the buy button, restores the previous slot's sprite and highlights slot n.
    /// </summary>
    private void btnSet(int n)
    {
        _btnKounyu.SetActive(false);
        // A _jyu of 0 means nothing was selected before, so there is no sprite to restore.
        if (_jyu == 0)
        {
        }
        else
            btnSpriteOff(_jyu);

        _jyu = n;
        btnSpriteOn(_jyu);
        if (DateManger.JyugyouLevel[_jyu] < 3)
        {
            setumeiText(_jyu);
            // Equal funds are enough, because the check is >=.
            if (DateManger.SenseiDate[5] >= _nedan[_jyu])
            {
                _setumeiText.text += "\n" + Language.Gengo(78);
                _btnKounyu.SetActive(true);
            }
            else
                _setumeiText.text += "\n" + Language.Gengo(76);
        }
        else
            _setumeiText.text = Language.Gengo(80);
    }

    private void btnSpriteOn(int n)
    {
        // Highlighted sprite name is "Btn_Jyugyou00" plus whatever MyFunction.SuujiZero returns
        // for n.
        var text = MyFunction.SuujiZero(string.Empty, 2, n);
        _btnSprite[n].spriteName = "Btn_Jyugyou00" + text;
    }

    private void btnSpriteOff(int n)
    {
        // Normal sprite name uses 12 + n. For example, slot 3 becomes "Btn_Jyugyou0015".
        int num = 12 + n;
        _btnSprite[n].spriteName = "Btn_Jyugyou00" + num;
    }

    private void setumeiText(int n)
    {
        // Slot text entries start at Gengo index 35. For example, slot 2 reads entry 36.
        int num = n + 34;
        _setumeiText.text = Language.Gengo(num);
    }

    public virtual void BtnExit()
    {
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("se1");
        BtnManager.BtnOnOff = true;
        // Sets BtnManager.BtnOnOff to true before hiding this panel.
        gameObject.SetActive(false);
    }

    public virtual void BtnOk()
    {
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("se1");
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("se4");
        // The level is raised before btnNakaSet runs, so the refresh shows the new stars and the
        // next price.
        DateManger.JyugyouLevel[_jyu] = DateManger.JyugyouLevel[_jyu] + 1;
        // The cost must be read before btnNakaSet overwrites _nedan. It charges the price of the
        // level just bought, and MoneySet receives it negated.
        int cost = _nedan[_jyu] * -1;
        _moneyManager.MoneySet(cost);
        // Teacher data is saved before levels.
        DateManger.SenseiDateSave();
        DateManger.JyugyouLevelSave();
        btnNakaSet(_jyu);
        btnSpriteOff(_jyu);
        _setumeiText.text = Language.Gengo(79);
        _btnKounyu.SetActive(false);
    }

    public virtual void BtnNo()
    {
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("se1");
        // Restores the selected slot's normal sprite but leaves _jyu set, so the next btnSet
        // un-highlights it again.
        btnSpriteOff(_jyu);
        _setumeiText.text = Language.Gengo(81);
        _btnKounyu.SetActive(false);
    }

    public virtual void Btn1()
    {
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("se1");
        btnSet(1);
    }

    public virtual void Btn2()
    {
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("se1");
        btnSet(2);
    }

    public virtual void Btn3()
    {
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("se1");
        btnSet(3);
    }

    public virtual void Btn4()
    {
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("se1");
        btnSet(4);
    }

    public virtual void Btn5()
    {
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("se1");
        btnSet(5);
    }

    public virtual void Btn6()
    {
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("se1");
        btnSet(6);
    }

    public virtual void Btn7()
    {
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("se1");
        btnSet(7);
    }

    public virtual void Btn8()
    {
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("se1");
        btnSet(8);
    }
}
