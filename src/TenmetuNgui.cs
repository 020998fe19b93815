/*
 * Blinks an NGUI sprite on the same shrinking-interval schedule as Tenmetu. It hides the sprite by
 * blanking spriteName and shows it by restoring the name captured in Awake. When the schedule ends
 * or StopMove is called, the sprite is left blank.
 */
using UnityEngine;

[System.Serializable]
public class TenmetuNgui : MonoBehaviour {
    private UISprite _sprite;
    private string _spriteName;
    private bool _tenmetuMove;
    private float _tenmetuCnt;
    private float _tenmetuMax;
    private int _tenmetuKaiCnt;
    private int _tenmetuKaiMax;
    private bool _tenmetuChk;
    
    public virtual void Awake() {
        _sprite = (UISprite)this.GetComponent(typeof(UISprite));
        // Captured in Awake, before Start runs Syoki, so this is the sprite the object loads with
        // and the one each visible toggle restores.
        _spriteName = _sprite.spriteName;
    }
    
    public virtual void Start() {
        Syoki();
    }
    
    public virtual void Update() {
        tenmetu();
    }
    
    public virtual void Syoki() {
        _tenmetuMove = true;
        _tenmetuCnt = 0;
        _tenmetuMax = 0.5f;
        _tenmetuKaiCnt = 0;
        _tenmetuKaiMax = 1;
        _tenmetuChk = false;
    }
    
    /// <summary>
    /// Stops the blink at once and leaves the sprite blank; calling Syoki afterwards restarts it,
    /// and the sprite comes back on the second toggle.
    /// </summary>
    public virtual void StopMove() {
        _tenmetuMove = false;
        _sprite.spriteName = string.Empty;
    }
    
    private void tenmetu() {
        if (_tenmetuMove) {
            _tenmetuCnt = _tenmetuCnt + Time.deltaTime;
            if (_tenmetuMax >= _tenmetuCnt) {
            } else {
                _tenmetuCnt = 0;
                _tenmetuKaiCnt++;
                // _tenmetuChk starts false, so the first toggle blanks the sprite and the second
                // restores it.
                if (_tenmetuChk) {
                    _sprite.spriteName = _spriteName;
                } else {
                    _sprite.spriteName = string.Empty;
                }
                _tenmetuChk = !_tenmetuChk;
                if (_tenmetuKaiCnt > _tenmetuKaiMax) {
                    if (_tenmetuMax > 0.1f) {
                        _tenmetuKaiCnt = 0;
                        _tenmetuCnt = 0;
                        _tenmetuMax -= 0.1f;
                        _tenmetuKaiMax++;
                    } else {
                        _tenmetuMove = false;
                        _sprite.spriteName = string.Empty;
                    }
                }
            }
        }
    }
}
