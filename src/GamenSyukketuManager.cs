/*
 * Builds a class roster panel from stored student data. The constructor copies the student count
 * once. Awake centers the panel and hides the PageUp child. Start labels each roster entry with a
 * 1-based number and a name. Each BtnN call shows PageUp and passes index N to its PutNakami.
 */
using System;
using UnityEngine;

[Serializable]
public class GamenSyukketuManager : MonoBehaviour
{
    /// <summary>
    /// Copied at construction, so later changes to DateManger.SeitoMax do not reach this panel.
    /// </summary>
    private int _seitoMax;

    private GameObject _pageUp;

    private PageUp _pageUpS;

    public GamenSyukketuManager()
    {
        _seitoMax = DateManger.SeitoMax;
    }

    public virtual void Awake()
    {
        var position = transform.localPosition;
        position.x = 0;
        transform.localPosition = position;
        _pageUp = transform.Find("PageUp").gameObject;
        _pageUpS = (PageUp) transform.Find("PageUp").GetComponent(typeof(PageUp));
        // Detail page stays hidden until a roster button is pressed.
        _pageUp.SetActive(false);
    }

    public virtual void Start()
    {
        meiboSet();
    }

    public virtual void Update()
    {
    }

    private void meiboSet()
    {
        // Entry i reads child "Ichiran/Meibo{i}/Name". SeitoKihon[i, 1] and [i, 2] index the
        // family-name and given-name tables.
        for (int i = 0; i < _seitoMax; i++)
        {
            UILabel label = (UILabel) transform
                .Find("Ichiran/Meibo" + i + "/Name")
                .GetComponent(typeof(UILabel));
            // Shown numbers are 1-based. For example, entry 0 displays 1.
            int num = i + 1;
            UnityEngine.Debug.Log(SeitoLoadDate.Sei[DateManger.SeitoKihon[i, 1]] + "///" + i + "番号");
            string sei = SeitoLoadDate.Sei[DateManger.SeitoKihon[i, 1]];
            string mei = SeitoLoadDate.Mei[DateManger.SeitoKihon[i, 2]];
            label.text = "出席番号" + num + "\n\n" + sei + " " + mei;
        }
    }

    /// <summary>
    /// Activates the page before filling it, using the same 0-based index as the roster.
    /// </summary>
    private void btn_put(int n)
    {
        _pageUp.SetActive(true);
        _pageUpS.PutNakami(n);
    }

    public virtual void Btn0()
    {
        btn_put(0);
    }

    public virtual void Btn1()
    {
        btn_put(1);
    }

    public virtual void Btn2()
    {
        btn_put(2);
    }

    public virtual void Btn3()
    {
        btn_put(3);
    }

    public virtual void Btn4()
    {
        btn_put(4);
    }

    public virtual void Btn5()
    {
        btn_put(5);
    }

    public virtual void Btn6()
    {
        btn_put(6);
    }

    public virtual void Btn7()
    {
        btn_put(7);
    }

    public virtual void Btn8()
    {
        btn_put(8);
    }

    public virtual void Btn9()
    {
        btn_put(9);
    }

    public virtual void Btn10()
    {
        btn_put(10);
    }

    public virtual void Btn11()
    {
        btn_put(11);
    }

    public virtual void Btn12()
    {
        btn_put(12);
    }

    public virtual void Btn13()
    {
        btn_put(13);
    }

    public virtual void Btn14()
    {
        btn_put(14);
    }
}
