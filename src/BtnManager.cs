/*
 * Opens the game's menu panels from button presses. The static BtnOnOff flag works as a shared
 * lock, so only one panel is open at a time. Awake looks up each panel and the skill-up component,
 * then hides the panels. Each open method takes the lock, shows its panel and plays a sound. Other
 * panels free the lock when they close, as GamenNisshi.BtnOk does. The BtnSyukketu panel is the
 * exception: this class closes it and frees the lock itself.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class BtnManager : MonoBehaviour
{
    /// <summary>
    /// Static, so every script that reads or frees it shares one value. It also outlives a scene
    /// until Start sets it again.
    /// </summary>
    public static bool BtnOnOff;
    private GameObject _syukketuObj;
    private bool _btnSyukketu;

    private GameObject _nisshiObj;
    private GameObject _zukanManager;
    private GameObject _gamenSukiruUpMangaer;
    private GamenSukiruUpMangaer _gamenSukiruUpMangaerS;

    public void Awake()
    {
        _syukketuObj = GameObject.Find("GamenSyukketuManager");
        _nisshiObj = GameObject.Find("GamenNisshi");
        _zukanManager = GameObject.Find("ZukanManager");
        _gamenSukiruUpMangaer = GameObject.Find("GamenSukiruUpMangaer");
        _gamenSukiruUpMangaerS = (GamenSukiruUpMangaer)_gamenSukiruUpMangaer.GetComponent(typeof(GamenSukiruUpMangaer));
        // Must come after the lookups. GameObject.Find only returns active objects, so hiding the
        // panels first would leave these fields null.
        hyoujiOff();
    }

    public void Start()
    {
        // Set here rather than in an initializer so that each scene load starts unlocked, even
        // though the static value persists.
        BtnOnOff = true;
    }

    public void Update()
    {
    }

    private void hyoujiOff()
    {
        _syukketuObj.SetActive(false);
        _nisshiObj.SetActive(false);
        _zukanManager.SetActive(false);
        _gamenSukiruUpMangaer.SetActive(false);
    }

    public void BtnNisshi()
    {
        if (BtnOnOff)
        {
            BtnOnOff = false;
            _nisshiObj.SetActive(true);
		    AudioManager.Instance.PlaySE("se1");
        }
    }

    public void BtnSotuaru()
    {
        if (BtnOnOff)
        {
            BtnOnOff = false;
            _zukanManager.SetActive(true);
		    AudioManager.Instance.PlaySE("se1");
        }
    }

    public void BtnSukiru()
    {
        if (BtnOnOff)
        {
            BtnOnOff = false;
            _gamenSukiruUpMangaer.SetActive(true);
            // Called after SetActive(true), so the panel is active while it initializes.
            _gamenSukiruUpMangaerS.SyokiSet();
            AudioManager.Instance.PlaySE("se1");
        }
    }

    /// <summary>
    /// Toggles the attendance panel. Opening it needs the shared lock free and takes it, like the
    /// other menu buttons; closing it gives the lock back.
    /// </summary>
    public void BtnSyukketu()
    {
        if (_btnSyukketu)
        {
            _btnSyukketu = false;
            BtnOnOff = true;
        }
        else if (BtnOnOff)
        {
            _btnSyukketu = true;
            BtnOnOff = false;
        }
        // Runs on every press. A press while another panel holds the lock leaves _btnSyukketu
        // false, so the panel stays hidden, but the sound still plays.
        _syukketuObj.SetActive(_btnSyukketu);
	    AudioManager.Instance.PlaySE("se1");
    }
    public void BtnTw()
    {
	    AudioManager.Instance.PlaySE("se1");
        // The share text is URL-escaped so that spaces and non-ASCII characters survive in the
        // query string.
        Application.OpenURL("https://twitter.com/intent/tweet?text=" + WWW.EscapeURL(DateManger.TweetText));
    }

}
