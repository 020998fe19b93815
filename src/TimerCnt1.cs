/*
 * Counts a label down from 180 seconds as mm:ss and logs once on reaching zero; GameManager.Move
 * is read only in Start, so later changes to it neither start nor stop this timer.
 */
using UnityEngine;

[System.Serializable]
public class TimerCnt1 : MonoBehaviour {
    private bool _lootMove;
    private bool _timeMove;
    private UILabel _label;
    private float _startTime;
    private float _timer;
    
    public virtual void Start() {
        _startTime = 180f;
        _timeMove = true;
        _lootMove = GameManager.Move;
        _label = (UILabel)this.GetComponent("UILabel");
        _timer = _startTime;
        hyouji();
    }
    
    public virtual void Update() {
        if (_lootMove) {
            if (_timeMove) {
                timeCnt();
            }
        }
    }
    
    private void timeCnt() {
        _timer = _timer - Time.deltaTime;
        if (_timer > 0) {
        } else {
            // Clamping to 0 makes the last display 00:00, and clearing _timeMove stops further
            // calls so timeEnd runs once.
            _timer = 0;
            _timeMove = false;
            timeEnd();
        }
        hyouji();
    }
    
    private void hyouji() {
        // Both parts are floored: 125.7 s left shows 02:05.
        _label.text = string.Format("{0:00}:{1:00}", Mathf.Floor(_timer / 60), Mathf.Floor(_timer % 60));
    }
    
    private void timeEnd() {
        Debug.Log("経過終了");
    }
}
