/*
 * Drives the single lesson button. JyugyouBtnSet shows the current lesson's sprite and disables
 * advancing. JyugyouEnd enables the button again and picks a sprite by whether the term has days
 * left. Each press collects coins and counts toward an interstitial ad. If the button is enabled,
 * the press then either changes screens through DateManger at term end or asks JyugyouManager to
 * show the lesson screen.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class Btn_Jyugyou : MonoBehaviour
{
    private UISprite _btn_BG;

    private bool _btnOnOff;
    private JyugyouManager _jyugyouManager;
    private bool _gakkiEnd;
    /// <summary>
    /// Because _cnt starts at 3, the first ad appears on the second press.
    /// </summary>
    private int _cnt =3;  private int _cntChk = 5;

    public void Awake()
    {
        _btn_BG = (UISprite)transform.Find("Btn_Jyugyou/Background").GetComponent(typeof(UISprite));
        _jyugyouManager = (JyugyouManager)GameObject.Find("JyugyouManager").GetComponent(typeof(JyugyouManager));
    }

    public void Start()
    {
    }

    public void Update()
    {
    }

    public void JyugyouBtnSet()
    {
        btn_BG(DateManger.JyugyouNow[1]);
        _btnOnOff = false;
    }

    public void JyugyouEnd()
    {
        _btnOnOff = true;
        int _jNum = DateManger.JyugyouNow[4];
        int _gakki = DateManger.JyugyouNow[5];
        // Days left in the current term. Zero marks the term's last lesson.
        int _nokori = DateManger.GakkiDay[_gakki] - _jNum;

        if (_nokori == 0)
        {
            _gakkiEnd = true;
            btn_BG(9);
        }
        else
        {
            btn_BG(12);
        }
    }

    private void btn_BG(int n)
    {
        string temp = "Btn_Jyugyou";

        // Pads the number to four digits. For example, 9 gives "Btn_Jyugyou0009" and 12 gives
        // "Btn_Jyugyou0012".
        if (n < 10) temp += "000" + n;
        else temp += "00" + n;
        _btn_BG.spriteName = temp;
    }

    public void BtnJyugyou()
    {
        koukokuSet();

        // Coin collection and the sound happen on every press, even while the button is disabled.
        _jyugyouManager.CoinGet();
		AudioManager.Instance.PlaySE("se1");
        if (_btnOnOff)
        {
            if (_gakkiEnd)
            {
                DateManger _dateManger = (DateManger)GameObject.Find("RootManager").GetComponent(typeof(DateManger));

                // Term 3 leads to screen 6; any other term leads to screen 5.
                if (DateManger.JyugyouNow[5]==3) _dateManger.ScreenCng(6);
                else _dateManger.ScreenCng(5);
            }
            else
            {
                _jyugyouManager.JyugyouGamenPut();
            }
        }
    }

    private void koukokuSet()
    {
        _cnt++;
        // Presses take _cnt to 4, 5, 6 and so on. The ad shows at 5, 10, 15: the second press,
        // then every fifth press after it.
        int amari = _cnt % _cntChk;

        if (amari == 0) NendAdInterstitial.Instance.Show();
    }

}
