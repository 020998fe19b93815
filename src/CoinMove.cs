/*
 * Holds one coin's value and flies the coin to a fixed point once it is collected. ApplyDamage,
 * called directly or through Kaisyu, credits the value to DateManger.SenseiDate[5] and sets
 * _target. Update then moves the coin each frame. On arrival it reports to MoneyManager and has
 * CoinManager destroy it.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class CoinMove : MonoBehaviour
{
    private int _money;
    private int _ugoki;
    private Animator _ani;
    /// <summary>
    /// Vector3.zero means the coin has not been collected yet. Any other value is the flight
    /// destination.
    /// </summary>
    private Vector3 _target = Vector3.zero;
    /// <summary>
    /// Speed in local units per second.
    /// </summary>
    private float _speed  =5;
    
    public void Awake()
    {
        _ani = (Animator)GetComponent(typeof(Animator));
	}

    public void Update()
    {
        coinMove();
    }

    public void Syoki(int money)
    {
        _money = money;
    }


    public void Kaisyu()
    {
        // Coins already in flight are left alone.
        if (_target == Vector3.zero)
        {
            ApplyDamage();
        }
    }


    public void ApplyDamage()
    {
        // A coin already flying was paid when its flight started, so a second tap pays it no more.
        if (_target != Vector3.zero) return;

        DateManger.SenseiDate[5] = DateManger.SenseiDate[5] + _money;

        // Keeps the coin's current z, so the flight moves only in x and y.
        _target = new Vector3(-2.9f, 4.5f, transform.localPosition.z);
		_ani.SetInteger("Ugoki", 1);
    }


    public void coinMove()
    {
        if(_target != Vector3.zero)
        {
            // MoveTowards never overshoots, so the coin lands exactly on the target and the
            // distance check below then passes.
            transform.localPosition = Vector3.MoveTowards(transform.localPosition, _target, _speed * Time.deltaTime);
            
            float distance = Vector3.Distance(transform.localPosition, _target);

            if (distance <0.01f)
            {
                MoneyManager _moneyManager = (MoneyManager)GameObject.Find("MoneyManager").GetComponent(typeof(MoneyManager));
                _moneyManager.CoinEnd(_money);

                CoinManager _coinManager = (CoinManager)GameObject.Find("CoinManager").GetComponent(typeof(CoinManager));

                _coinManager.CoinKieru(this.gameObject);
            }
        }
    }
}
