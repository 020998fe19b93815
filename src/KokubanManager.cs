/*
 * Shows on the blackboard label the current term and the days left in it, taken from
 * DateManger.JyugyouNow and GakkiDay; for example, a 30-day term on day 12 shows 18.
 */
using System;

[Serializable]
public class KokubanManager : UnityEngine.MonoBehaviour
{
    private UILabel _label1;

    public virtual void Awake() { _label1 = (UILabel)transform.Find("Label1").GetComponent(typeof(UILabel)); }

    public virtual void Start() { }

    public virtual void Syoki()
    {
        int nissu = DateManger.JyugyouNow[4];
        int gakki = DateManger.JyugyouNow[5];
        int nokori = DateManger.GakkiDay[gakki] - nissu;
        _label1.text = gakki + Language.Gengo(46) + "　　" + Language.Gengo(47) + nokori + Language.Gengo(48);
    }

    private string rakugaki() { return null; }
}
