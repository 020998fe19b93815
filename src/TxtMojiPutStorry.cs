/*
 * Typewriter text display. MojiSet stores the string and a per-character delay in milliseconds.
 * Update reveals one more character each time the delay passes, then shows YajiOBJ. Tapping this
 * object's collider while text is still typing drops the delay to zero; tapping after typing ends
 * calls mojiEnd.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class TxtMojiPutStorry : MonoBehaviour
{
	public GameObject LabelOBJ;
	public GameObject YajiOBJ;

	private string _m_textStr;
	private int _m_textPos;
	/// <summary>
	/// Time of the last reveal, in milliseconds since startup. Resetting it to 0 makes the first
	/// reveal fire on the next frame.
	/// </summary>
	private int _m_curTim;

	private UILabel _label;

	private int _byo;

	private bool _textStart;

	public void Awake()
	{
	   _label = LabelOBJ.GetComponent("UILabel")as UILabel;
		
	    YajiOBJ.SetActive(false);
	}

	public void Update()
	{
	    mojiPut();
	    mojiTap();
	}

	public void MojiSet(string moji,int byo)
	{
		_m_textStr = moji;
		_byo = byo;
		_label.text= string.Empty;
		_m_textPos = 0;
		_m_curTim = 0;
	   _textStart = true;
	    YajiOBJ.SetActive(false);
	}

	private void mojiPut()
	{
	    if (_textStart)
	    {
	        // Uses real time, so the reveal speed ignores Time.timeScale.
	        int _nowTim = ((int)(Time.realtimeSinceStartup*1000));
	        if ((_nowTim - _m_curTim) >= _byo)
	        {
	            _m_curTim = _nowTim;

	            // Position runs from 0 to Length inclusive. For "abc", ticks show "", "a", "ab"
	            // and "abc"; only the tick after that shows the arrow.
	            if (_m_textPos <= _m_textStr.Length)
	            {
	                string text1 = _m_textStr.Substring(0, _m_textPos);
	                if (_label!= null) _label.text = text1;

	                _m_textPos++;
	            }
	            else
	            {
                    _textStart = false;
	                    YajiOBJ.SetActive(true);
	            }
	        }
	    }
	}

	private void mojiTap()
	{
	    if (Input.GetMouseButtonDown(0))
	    {
	        Vector2 v2 = (Vector2)Camera.main.ScreenToWorldPoint(Input.mousePosition);
	        Collider2D touch = Physics2D.OverlapPoint(v2);

	        if (touch)
	        {
	            // A downward raycast from the tap point returns the first collider at that point.
	            RaycastHit2D hit = Physics2D.Raycast(v2, -Vector2.up);

	            if (hit)
	            {
	                // Matches by name, so another object with the same name also counts.
	                if (hit.collider.gameObject.name == gameObject.name)
	                {
	                    // With _byo at 0 the time check always passes, so the remaining text
	                    // appears one character per frame.
	                    if (_textStart) _byo = 0;
	                    else mojiEnd();
	                }
	            }
	        }

	    }
	}

	private void mojiEnd(){}
}
