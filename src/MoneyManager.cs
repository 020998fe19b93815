/*
 * Keeps the shown money apart from the stored amount in DateManger.SenseiDate[5]. CoinGet raises
 * only the stored amount. CoinEnd raises the shown amount and starts the Saifu effect. Syoki and
 * MoneySet bring the label back in line with the stored amount.
 */
using System;

[Serializable]
public class MoneyManager : UnityEngine.MonoBehaviour
{
    private int _moneyPut;

    private UILabel _moneyLabel;

    private Saifu _saifu;

    public virtual void Awake()
    {
        _moneyLabel = (UILabel)transform.Find("MoneyLabel").GetComponent(typeof(UILabel));
        _saifu = (Saifu)transform.Find("Saifu").GetComponent(typeof(Saifu));
    }

    public virtual void Update() { }

    public virtual void Syoki()
    {
        _moneyPut = DateManger.SenseiDate[5];
        _moneyLabel.text = MyFunction.Comma(_moneyPut);
    }

    public virtual void CoinGet(int money) { DateManger.SenseiDate[5] = DateManger.SenseiDate[5] + money; }

    public virtual void CoinEnd(int money)
    {
        _moneyPut += money;
        _moneyLabel.text = MyFunction.Comma(_moneyPut);
        _saifu.StartSet();
    }

    public virtual void MoneySet(int n)
    {
        DateManger.SenseiDate[5] = DateManger.SenseiDate[5] + n;
        _moneyPut = DateManger.SenseiDate[5];
        _moneyLabel.text = MyFunction.Comma(_moneyPut);
    }
}
