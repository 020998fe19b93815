/*
 * Blinks the UISprite on this object by swapping its spriteName between a captured name and empty,
 * faster each round, until it ends blank. Syoki captures the name and starts; StopMove ends it at
 * once.
 */
using UnityEngine;

[System.Serializable]
public class TenmetuSeito : MonoBehaviour
{
	private UISprite _sprite;
	
	private string _spriteName;

	private bool _tenmetuMove;
	private float _tenmetuCnt;
	private float _tenmetuMax;
	private int _tenmetuKaiCnt;
	private int _tenmetuKaiMax;
	private bool _tenmetuChk;

	public virtual void Awake()
	{
		_sprite = ((UISprite)this.GetComponent( typeof( UISprite ) ));
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		tenmetu();
	}
	
	public virtual void Syoki()
	{
		_tenmetuMove = true;
		_spriteName = _sprite.spriteName;
		_tenmetuCnt = 0;
		_tenmetuMax = 0.5f;
		_tenmetuKaiCnt = 0;
		_tenmetuKaiMax = 1;
		_tenmetuChk = false;
	}
	
	public virtual void StopMove()
	{
		_tenmetuMove = false;
		_sprite.spriteName = string.Empty;
	}
	
	/// <summary>
	/// A round ends after _tenmetuKaiMax + 1 toggles, then the interval drops by 0.1 and the round
	/// grows by one: 2 toggles at 0.5 s, 3 at 0.4 s, 4 at 0.3 s, until a round ends with the
	/// interval at or below 0.1.
	/// </summary>
	private void tenmetu()
	{
		if(_tenmetuMove){
			this._tenmetuCnt += Time.deltaTime;
			if(_tenmetuCnt > _tenmetuMax){
				this._tenmetuCnt = 0;
				_tenmetuKaiCnt ++;
				
				if(_tenmetuChk){
					_sprite.spriteName = _spriteName;
				}else{
					_sprite.spriteName = string.Empty;
				}
				_tenmetuChk = !_tenmetuChk;
				
				if(_tenmetuKaiCnt > _tenmetuKaiMax){
					if(_tenmetuMax <= 0.1f){
						_tenmetuMove = false;
						_sprite.spriteName = string.Empty;
					}else{
						_tenmetuKaiCnt = 0;
						_tenmetuCnt = 0;
						_tenmetuMax -= 0.1f;
						_tenmetuKaiMax++;
					}
				}
			}
		}
	}
}
