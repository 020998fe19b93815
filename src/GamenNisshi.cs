/*
 * Menu panel, centred horizontally, with two sub-panels and several link buttons. Start writes the
 * year from SenseiDate[1] into NenText and hides the sub-panels. BtnOk closes the panel and frees
 * the BtnManager.BtnOnOff lock that BtnManager.BtnNisshi took to open it.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class GamenNisshi : MonoBehaviour
{
    private GameObject _credit;
    private GameObject _syougou;

    public void Awake()
    {
        Vector3 _pos = transform.localPosition;
        _pos.x = 0;
        transform.localPosition = _pos;

        _credit = transform.Find("Credit").gameObject;
        _syougou = transform.Find("Syougou").gameObject;
    }

    public void Start()
    {
        // GameObject.Find searches the whole scene, so NenText must be active when Start runs.
        UILabel _label = (UILabel)GameObject.Find("NenText").GetComponent(typeof(UILabel));
        _label.text = DateManger.SenseiDate[1]+"年目";
        _credit.SetActive(false);
        _syougou.SetActive(false);
    }

    public void Update()
    {
    }

    public void BtnOk()
    {
        // Without this, every BtnManager button stays locked after the panel closes.
        BtnManager.BtnOnOff = true;
        gameObject.SetActive(false);
		    AudioManager.Instance.PlaySE("se1");
    }

    public void BtnCredit()
    {
        _credit.SetActive(true);
		AudioManager.Instance.PlaySE("se1");
    }

    public void BtnGame()
    {
	    AudioManager.Instance.PlaySE("se1");
        Application.OpenURL("http://quatanix.net");
    }

    public void BtnHelp()
    {
	    AudioManager.Instance.PlaySE("se1");
        Application.OpenURL("http://release.quatanix.net/36/");
    }

    public void BtnReview()
    {
	    AudioManager.Instance.PlaySE("se1");
        Application.OpenURL(DateManger.ReviewAndroid);
    }

    public void BtnSyougou()
    {
        _syougou.SetActive(true);
		AudioManager.Instance.PlaySE("se1");
    }

    public void BtnApuGet()
    {
        BtnManager.BtnOnOff = true;
        Application.OpenURL("http://adnew.quatanix.net/36/new.html");
    }

}
