/*
 * Word(n) returns entry n from _japan while _gengo is 1 and from _english otherwise; nothing in
 * this class changes _gengo. Both arrays hold four entries, so an n outside 0 to 3 throws.
 */
using System;
using UnityEngine;

[Serializable]
public class TextManger : MonoBehaviour {

    //日本語か英語か
    [NonSerialized]
    private static int _gengo = 1;
    [NonSerialized]
    private static string[] _japan = new string[4] {"はい","いいえ","2度と表示しない","遊んで頂きありがとうございます。もしよろしければ、レビューを頂けたら嬉しいです。"};
    [NonSerialized]
    private static string[] _english = new string[4] { "OK", "NO", "2do","----"};



    public static string Word(int n)
    {
        string _text = null;
        switch (_gengo)
        {
            
            case 1:
            _text = _japan[n];
                
            break;
            
            default:
            _text = _english[n];
            break;
                
        }
        return _text;
    }
}
