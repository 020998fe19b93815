using UnityEngine;

[System.Serializable]
public class TweetText : MonoBehaviour {

    public TweetText() {
    }
    
    private static string tweetTitle = "【卒業　～３年Ｄ組～】あああああああ";
    
    private static string tweetAndroid = "\n Android: https://play.google.com/store/apps/details?id=APP_PACKAGE_ID";
    
    private static string tweetiOS = "\n iPhone/iPad: https://itunes.apple.com/jp/app/idAPP_STORE_ID";
    
    /// <summary>
    /// Built once when the class loads from the static fields above, so field order matters.
    /// </summary>
    public static string Text = tweetTitle + tweetAndroid + tweetiOS;
    
    public virtual void test() {
        // The posted text comes from DateManger.TweetText, not Text; it is URL-escaped because it
        // contains newlines and non-ASCII text.
        Application.OpenURL("https://twitter.com/intent/tweet?text=" + WWW.EscapeURL(DateManger.TweetText));
    }
}
