/*
 * Help overlay that centres itself horizontally on wake, shows the page chosen by HelpSet, and
 * hides on OK.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class HelpManager : MonoBehaviour
{
    private UISprite _sprite;
    public void Awake()
    {
        Vector3 _pos = transform.localPosition;
        _pos.x = 0;
        transform.localPosition = _pos;
 
        _sprite = (UISprite)transform.Find("Haikei").GetComponent("UISprite");
    }

    public void HelpSet(int n)
    {
        // A single-digit n maps to a four-digit name; for example, 3 gives "Help0003".
        _sprite.spriteName = "Help000"+n;
    }

    public void BtnOk()
    {
        gameObject.SetActive(false);
    }
}
