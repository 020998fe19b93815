/*
 * Lesson selection panel with eight lesson buttons, a robot toggle, OK and cancel. SyokiSet clears
 * the selection and robot choice. It enables the robot only when lessons 1–7 are all at level 3 or
 * higher. Btn1–Btn8 go through btnSet, which restores the previous button's sprite and highlights
 * the new one; setumeiText then shows the lesson's description. BtnOk charges the robot fee if the
 * robot was chosen and stores the lesson in DateManger.JyugyouNow[1]. It then saves, starts the
 * lesson through JyugyouManager and hides the panel. Lessons are numbered 1–8; _btnSprite indexes
 * run 0–7.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class GamenSelectManager : MonoBehaviour
{
    /// <summary>
    /// Selected lesson, 1–8, or 0 when none is chosen.
    /// </summary>
    private int _jyu;
    private UILabel _setumeiText;
    private UISprite[] _btnSprite = new UISprite[8];
    private UISprite _btnRobo;
    private UILabel _textEn;
    private UILabel _textSetumei;
    /// <summary>
    /// True when the robot option is available to toggle.
    /// </summary>
    private bool _roboChk =true;

    public void Awake()
    {
        _setumeiText = (UILabel)transform.Find("SetumeiText").GetComponent(typeof(UILabel));

        for (int i = 0; i < 8; i++)
        {
            int _num = i + 1;
            _btnSprite[i] = (UISprite)transform.Find("Btn_"+_num+ "/Background").GetComponent(typeof(UISprite));
        }

        _btnRobo = (UISprite)transform.Find("Btn_Robot/Background").GetComponent(typeof(UISprite));
        _textEn = (UILabel)transform.Find("Btn_Robot/TextEn").GetComponent(typeof(UILabel));
        _textSetumei = (UILabel)transform.Find("Btn_Robot/TextSetumei").GetComponent(typeof(UILabel));
    }

    public void Start()
    {
        SyokiSet();
    }

    public void Update()
    {
    }

    public void SyokiSet()
    {
        _jyu = 0;
        // Index 2 of JyugyouNow holds the robot choice: 1 for on, 0 for off.
        DateManger.JyugyouNow[2] = 0;
        _btnRobo.spriteName = "Btn_Jyugyou0024";

        for (int i = 1; i <= 8; i++) btnSpriteOff(i);

        _setumeiText.text = Language.Gengo(14);

        _roboChk = true;
        // Lesson 8 is not checked. Any one of lessons 1–7 below level 3 disables the robot.
        for (int i = 1; i <=7; i++)
        {
            if (DateManger.JyugyouLevel[i] <3) _roboChk= false;
        }

        if (_roboChk)
        {
            _btnRobo.spriteName = "Robo0001";
            _textSetumei.text = Language.Gengo(88);
            _textEn.text = "1回" + MyFunction.Comma(DateManger.RoboEn) + Language.Gengo(72);
        }
        else
        {
            _btnRobo.spriteName = "Robo0003";
            _textSetumei.text = Language.Gengo(89);
            _textEn.text = string.Empty;
        }
    }

    private void btnSpriteOn(int n)
    {
        string _str = MyFunction.SuujiZero(string.Empty,2,n);
        int _suu = n - 1;
        _btnSprite[_suu].spriteName = "Btn_Jyugyou00"+_str;
    }

    private void btnSpriteOff(int n)
    {
        int _suu = n - 1;

        if (DateManger.JyugyouLevel[n] >0)
        {
            // Unlocked buttons use off-sprites 13–20; for example, n=3 gives "Btn_Jyugyou0015".
            // Locked lessons share sprite 0022.
            int _num = 12 + n;
            _btnSprite[_suu].spriteName = "Btn_Jyugyou00" + _num;
        }
        else
        {
            _btnSprite[_suu].spriteName = "Btn_Jyugyou0022";
        }
    }

    private void setumeiText(int n)
    {
        if (DateManger.JyugyouLevel[n] > 0)
        {
            // Descriptions are text ids 35–42 for lessons 1–8; for example, lesson 2 shows
            // Gengo(36). Locked lessons show id 73.
            int _num = n+34;
            _setumeiText.text = Language.Gengo(_num);
        }
        else
        {
            _setumeiText.text = Language.Gengo(73);
        }
    }

    private void btnSet(int n)
    {
		AudioManager.Instance.PlaySE("se1");
        if (_jyu == 0)
        {
        }
        else
        {
            // Only unlocked buttons changed sprite when selected, so only those need restoring.
            if (DateManger.JyugyouLevel[_jyu] > 0) btnSpriteOff(_jyu);
        }

        // A locked lesson can still be selected. BtnOk checks its level again before starting it.
        _jyu = n;

        if (DateManger.JyugyouLevel[_jyu] > 0) btnSpriteOn(_jyu);
    }

    public void Btn1()
    {
        btnSet(1);
        setumeiText(1);
    }

    public void Btn2()
    {
        btnSet(2);
        setumeiText(2);
    }

    public void Btn3()
    {
        btnSet(3);
        setumeiText(3);
    }

    public void Btn4()
    {
        btnSet(4);
        setumeiText(4);
    }
    public void Btn5()
    {
        btnSet(5);
        setumeiText(5);
    }
    public void Btn6()
    {
        btnSet(6);
        setumeiText(6);
    }
    public void Btn7()
    {
        btnSet(7);
        setumeiText(7);
    }
    public void Btn8()
    {
        btnSet(8);
        setumeiText(8);
    }
    public void BtnSankan()
    {
		AudioManager.Instance.PlaySE("se1");
    }

    public void BtnRobo()
    {
        if (_roboChk)
        {
		    AudioManager.Instance.PlaySE("se1");
            // The balance only gates switching the toggle, in either direction. The fee itself is
            // deducted in BtnOk.
            if (DateManger.SenseiDate[5] >= DateManger.RoboEn)
            {
                if (DateManger.JyugyouNow[2] == 0)
                {
                    DateManger.JyugyouNow[2] = 1;
                    _btnRobo.spriteName = "Robo0002";
                }
                else
                {
                    DateManger.JyugyouNow[2] = 0;
                    _btnRobo.spriteName = "Robo0001";
                }
            }
            else
            {
                // Not enough money: the message is shown and the choice stays unchanged.
                _setumeiText.text = Language.Gengo(76);
            }
        }
    }

    public void BtnOk()
    {
        AudioManager.Instance.PlaySE("se1");
        if (_jyu == 0)
        {
            _setumeiText.text = Language.Gengo(26);
        }
        else if (DateManger.JyugyouLevel[_jyu] >0)
        {
            // Lesson 8 never charges the robot fee and always switches the robot off.
            if (_jyu != 8)
            {
                if (DateManger.JyugyouNow[2] ==1)
                {
                    // Deducts RoboEn from the same balance that BtnRobo checks, and saves at once.
                    DateManger.SenseiDate[5] = DateManger.SenseiDate[5] - DateManger.RoboEn;
                    DateManger.SenseiDateSave();
                }
            }
            else 
            {
                DateManger.JyugyouNow[2] = 0;
            }
            // DateTaido.TaidoSet reads this value to build the students' table for the lesson.
            DateManger.JyugyouNow[1] = _jyu;
            DateManger.JyugyouNowSave();

            JyugyouManager _jyugyouManager = (JyugyouManager)GameObject.Find("JyugyouManager").GetComponent(typeof(JyugyouManager));
            _jyugyouManager.JyugyouStart();
            gameObject.SetActive(false);
        }
        else
        {
            _setumeiText.text = Language.Gengo(73);
        }

    }

    public void BtnNo()
    {
        AudioManager.Instance.PlaySE("se1");
        // Cancel only hides the panel. The selection and robot choice stay until SyokiSet runs
        // again.
        gameObject.SetActive(false);
    }
}
