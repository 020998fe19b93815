/*
 * Spawns event coins as children of this object and keeps a list of the live ones. CoinSet
 * instantiates n copies of the prefab loaded in Awake, staggers them, and gives each one its money
 * value. CoinKieru plays a sound, drops one matching coin from the list and destroys it.
 * CoinDestroy calls ApplyDamage on each listed coin and removes it, so every coin starts its
 * collection flight. Awake must have run before CoinSet.
 */
using UnityEngine;

[System.Serializable]
public class CoinManagerEvent : MonoBehaviour {
	private GameObject _coinPre;
	private UnityScript.Lang.Array _coinPut;
	
	public CoinManagerEvent() {
		_coinPut = new UnityScript.Lang.Array();
	}

	public void  Awake (){
		_coinPre = (GameObject)Resources.Load("Prefab/Game/CoinEvent");
	}
	
	public void  CoinSet ( int n , int money  ){
		int i = 0;
		while (true) {
			if (i >= n) {
				break;
			}

			GameObject coin = (GameObject)(UnityEngine.Object.Instantiate(_coinPre));
			coin.transform.parent = gameObject.transform;
			// Each coin sits 0.1 further left and 0.15 higher than the previous one, so coin 2 is
			// at local (-0.2, 0.3, 1).
			coin.transform.localPosition = new Vector3(-1 * (i * 0.1f), 1.5f * (i * 0.1f), 1);
			CoinMoveEvent coinMoveEvent = (CoinMoveEvent)coin.GetComponent(typeof(CoinMoveEvent));
			coinMoveEvent.Syoki(money);
			_coinPut.push(coin);
			i++;
		}
	}
	
	public void  CoinKieru ( GameObject coin  ){
		int num = _coinPut.length;
		int i = 0;
		while (true) {
			if (i >= num) {
				break;
			}

			GameObject obj = (GameObject)_coinPut[i];
			if (obj == coin) {
				AudioManager.Instance.PlaySE("se3");
				// Only the first match is removed and destroyed; the break ends the search.
				_coinPut.splice(i, 1);
				Destroy(coin);
				break;
			}
			i++;
		}
	}

	public void  CoinDestroy (){
		while(true) {
			if (_coinPut.length == 0) {
				return;
			}

			GameObject obj = (GameObject)_coinPut[0];

			// A null entry stops the loop and leaves it and every later entry in the list.
			if (obj !=  null) {
				CoinMoveEvent coinMoveEvent = (CoinMoveEvent)obj.GetComponent(typeof(CoinMoveEvent));
				coinMoveEvent.ApplyDamage();
				_coinPut.splice(0, 1);
			} else {
				Debug.Log(obj + "nullだった");
				return;
			}
		}
	}
}
