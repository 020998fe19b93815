/*
 * Blinks the renderer in rounds. Round one makes 2 toggles 0.5 s apart, and each later round adds
 * one toggle and is 0.1 s faster. Once the interval is no longer above 0.1 s, blinking stops and
 * the renderer stays off.
 */
using UnityEngine;

[System.Serializable]
public class Tenmetu : MonoBehaviour {
    private bool _tenmetuMove;
    private float _tenmetuCnt;
    private float _tenmetuMax;
    private int _tenmetuKaiCnt;
    private int _tenmetuKaiMax;
    private bool _tenmetuChk;
    
    public virtual void Start() {
        Syoki();
    }
    
    public virtual void Update() {
        tenmetu();
    }
    
    /// <summary>
    /// Public so the blink can be restarted; resets every counter to the first round.
    /// </summary>
    public virtual void Syoki() {
        _tenmetuMove = true;
        _tenmetuCnt = 0;
        _tenmetuMax = 0.5f;
        _tenmetuKaiCnt = 0;
        _tenmetuKaiMax = 1;
        _tenmetuChk = false;
    }
    
    private void tenmetu() {
        if (_tenmetuMove) {
            _tenmetuCnt = _tenmetuCnt + Time.deltaTime;
            if (_tenmetuMax >= _tenmetuCnt) {
            } else {
                _tenmetuCnt = 0;
                _tenmetuKaiCnt++;
                // Assigning before flipping means the first toggle hides the object and the second
                // shows it again.
                this.gameObject.renderer.enabled = _tenmetuChk;
                _tenmetuChk = !_tenmetuChk;
                if (_tenmetuKaiCnt > _tenmetuKaiMax) {
                    // The subtraction works in floats, so whether the last round runs at about 0.1
                    // s depends on rounding.
                    if (_tenmetuMax > 0.1f) {
                        _tenmetuKaiCnt = 0;
                        _tenmetuCnt = 0;
                        _tenmetuMax -= 0.1f;
                        _tenmetuKaiMax++;
                    } else {
                        _tenmetuMove = false;
                        this.gameObject.renderer.enabled = false;
                    }
                }
            }
        }
    }
}
