/*
 * Fills a two-line ad prompt whose first line depends on the mode passed in. Pressing it opens
 * DateManger.WallAndroid.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class Btn_Koukoku : MonoBehaviour
{
    private UILabel _text1;
    private UILabel _text2;

    public void Awake()
    {
        _text1 = (UILabel)transform.Find("Label1").GetComponent(typeof(UILabel));
        _text2 = (UILabel)transform.Find("Label2").GetComponent(typeof(UILabel));
    }

    public void KoukokuSet(int n)
    {

        string text1 = null;
        string text2 = null;

        // Only modes 1 and 2 are handled. Any other n assigns null to the first label.
        switch (n)
        {
            case 1:
                    text1 = "自習中はやることないな…";
                break;

            case 2:
                    text1 = "自動学習中は暇だな…";
                break;
        }
        // The second line is the same for every mode.
        text2 = "ちょっと息抜きしようかな？";

        _text1.text = text1;
        _text2.text = text2;
    }

    public void BtnKoukoku()
    {
        Application.OpenURL(DateManger.WallAndroid);
    }
}
