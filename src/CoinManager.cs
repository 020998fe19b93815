/*
 * Spawns coins at a student's position, tracks them in _coinPut and removes them as they finish.
 * CoinSet creates the coins and gives each one its value. CoinMove calls CoinKieru back when a
 * coin's flight ends. CoinDestroy starts collection of every coin still tracked.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class CoinManager : MonoBehaviour
{
    private GameObject _coinPre;
    /// <summary>
    /// X offsets cycled by coin index, so several coins spread around the student instead of
    /// stacking.
    /// </summary>
    private float[] _zaX = new float[] { 0, 0.1f, -0.1f, 0.2f, -0.2f };
    private UnityScript.Lang.Array _coinPut = new UnityScript.Lang.Array();

    public void Awake()
    {
        _coinPre = (GameObject)Resources.Load("Prefab/Game/Coin");
    }

    public void CoinSet(int n,int money,int ban)
    {
        int bunshi = 0;
        int amari = 0;

        for (int i = 0; i < n;i++)
        {

            GameObject _coin = (GameObject)GameObject.Instantiate(_coinPre);
            
            _coin.transform.parent = gameObject.transform;

            // Looked up once per coin, so an active object named "Seito_"+ban must exist.
            Vector3 _pos = GameObject.Find("Seito_" + ban).transform.localPosition;

            // Coin 0 sits on the student. Coin i>0 shifts by _zaX[i%5]: i=3 moves +0.2, and i=5
            // wraps to 0, landing on coin 0.
            if (i!=0)
            {
                amari = i % 5;
                _pos.x += _zaX[amari];
            }

            // Z is fixed at -4, whatever the student's depth.
            _coin.transform.localPosition = new Vector3(_pos.x, _pos.y, -4);

            CoinMove _coinMove = (CoinMove)_coin.GetComponent(typeof(CoinMove));
            _coinMove.Syoki(money);
            _coinPut.push(_coin);
        }
    }

    public void CoinKieru(GameObject coin)
    {
        int _num = _coinPut.length;

        for (int i = 0; i < _num;i++)
        {
            GameObject _coin = (GameObject)_coinPut[i];

            if (_coin == coin)
            {
			    AudioManager.Instance.PlaySE("se3");
                // The break below matters: splice shifts later entries down, and the loop bound is
                // cached in _num.
                _coinPut.splice(i, 1);
                GameObject.Destroy(coin);
                break;
            }
        }
    }

    public void CoinDestroy()
    {
        for (int i = 0; i < _coinPut.length;i++)
        {
            GameObject _coin = (GameObject)_coinPut[i];
            // A destroyed Unity object compares equal to null, so such entries are logged and
            // skipped.
            if (_coin != null)
            {
                CoinMove _coinMove = (CoinMove)_coin.GetComponent(typeof(CoinMove));
                _coinMove.Kaisyu();
            }
            else
            {
                Debug.Log(_coin+"nullだった");
            }
        }
    }
}
