/*
 * Drives one seated figure. SeitoSet reads the figure's number from the object name, then spawns a
 * model prefab chosen by column 0 of that SeitoKihon row and by DateManger.JyugyouNow[1].
 * SeitoUgoki passes motion codes to the model's Animator and keeps multiples of ten in _ugoki, so
 * ApplyDamage can answer them with the next code up and report to JyugyouManager. SeitoHenka
 * starts a blink that speeds up each round and ends by rebuilding the model. SeitoSet must run
 * first, because it creates the model and Animator the others use.
 */
using UnityEngine;
using System;

[Serializable]
public class SeitoManager : MonoBehaviour
{
    private int _ugoki;
    private int _objNam;
    private Animator _ani;
    private JyugyouManager _jyugyouManager;
    private GameObject _seitoObjPre;
    private GameObject _tukue;

    private bool _tenmetuMove;
    private float _tenmetuCnt;
    private float _tenmetuMax;
    private int _tenmetuKaiCnt;
    private int _tenmetuKaiMax;
    private bool _tenmetuChk;

    public SeitoManager()
    {
        _tenmetuMax = 0.5f;
        _tenmetuKaiMax = 1;
    }

    public void Awake()
    {
        _jyugyouManager = (JyugyouManager)GameObject.Find("JyugyouManager").GetComponent(typeof(JyugyouManager));
        _tukue = transform.Find("Tukue").gameObject;
    }

    public void Update()
    {
        tenmetu();
    }

    public void SeitoSet()
    {
        //オブジェクト名から番号を受け取る
        string name = transform.name;
        // Takes the part after the first underscore, so an object named Seito_12 gets number 12. A
        // name with no underscore throws before anything is set.
        string[] split = name.Split('_');
        string name_ = split[1];

        _objNam = int.Parse(name_);
        
        _ugoki = 0;

        seitoAnimeSet();
    }

    private void seitoAnimeSet()
    {
        
        // Destroying the old model first keeps a single model under this object when the method
        // runs again after a blink.
        if(_seitoObjPre != null) Destroy(_seitoObjPre);
        
        int kaisou = DateManger.SeitoKihon[_objNam, 0];
        GameObject prefab = prefabPut(kaisou);
        GameObject seito = (GameObject)Instantiate(prefab);
            
        seito.transform.parent = this.gameObject.transform;
        seito.transform.localPosition = new Vector3(0, -0.7f, 0);
        _seitoObjPre = seito;
        _ani = (Animator)seito.GetComponent(typeof(Animator));
        
    }

    public void SeitoHenka()
    {
        _tenmetuMove = true;
        _tenmetuCnt = 0;
        _tenmetuMax = 0.5f;
        _tenmetuKaiCnt = 0;
        _tenmetuKaiMax = 1;
        _tenmetuChk = false;
    }

    private void tenmetu()
    {
        if (_tenmetuMove)
        {
            // Each round toggles visibility once per interval and ends after _tenmetuKaiMax + 1
            // toggles; the next round shortens the interval by 0.1 and adds one toggle. Starting
            // from SeitoHenka, that is 2 toggles at 0.5 s, then 3 at 0.4 s, 4 at 0.3 s and 5 at
            // 0.2 s, until a round ends with the interval at about 0.1 s.
            _tenmetuCnt += Time.deltaTime;
            if (_tenmetuCnt > _tenmetuMax)
            {
                _tenmetuCnt = 0;
                _tenmetuKaiCnt++;
                // The first toggle hides the model, because _tenmetuChk starts false.
                _seitoObjPre.renderer.enabled = _tenmetuChk;
                _tenmetuChk = !_tenmetuChk;
                if (_tenmetuKaiCnt > _tenmetuKaiMax)
                    if (_tenmetuMax <= 0.1f)
                    {
                        _tenmetuMove = false;
                        _seitoObjPre.renderer.enabled = true;
                        // Rebuilding reads SeitoKihon again, so a changed kind shows its new
                        // prefab, which is then given motion code 40.
                        seitoAnimeSet();
                        _ani.SetInteger("Ugoki", 40);
                    }
                    else
                    {
                        _tenmetuKaiCnt = 0;
                        _tenmetuCnt = 0;
                        _tenmetuMax -= 0.1f;
                        _tenmetuKaiMax++;
                    }
            }
        }
    }

    private GameObject prefabPut(int n)
    {
        GameObject preObj = null;

        // A value of 1 or 4 to 8 picks the Kyousitu prefabs and shows the desk. A value of 2 or 3
        // picks the Soto prefabs and hides it. Any other value loads nothing and leaves the desk
        // as it is.
        switch (DateManger.JyugyouNow[1])
        {
            //表の教室
            case 1:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
            {
                // Kinds 1 to 7 each load one prefab; kind 8 and any other value return null.
                switch (n)
                {
                    case 1:
                        preObj = (GameObject)Resources.Load("Prefab/Game/Kyousitu/K1_Hutuu");
                        break; //通常
                    case 2:
                        preObj = (GameObject)Resources.Load("Prefab/Game/Kyousitu/K1_Huryou");
                        break; //不良
                    case 3:
                        preObj = (GameObject)Resources.Load("Prefab/Game/Kyousitu/K1_Gariben");
                        break; //ガリ勉
                    case 4:
                        preObj = (GameObject)Resources.Load("Prefab/Game/Kyousitu/K1_Tyuuni");
                        break; //中二
                    case 5:
                        preObj = (GameObject)Resources.Load("Prefab/Game/Kyousitu/K1_Mattyo");
                        break; //マッチョ
                    case 6:
                        preObj = (GameObject)Resources.Load("Prefab/Game/Kyousitu/K1_Narusisu");
                        break; //ナルシス
                    case 7:
                        preObj = (GameObject)Resources.Load("Prefab/Game/Kyousitu/K1_Saike");
                        break; //最下位
                    case 8:
                        break; 
                    default:
                        break;
                }

                _tukue.SetActive(true);
                break;
            }

            //裏の教室
            case 2:
            case 3:
            {
                switch (n)
                {
                    case 1:
                        preObj = (GameObject)Resources.Load("Prefab/Game/Soto/S1_Hutuu");
                        break; //通常
                    case 2:
                        preObj = (GameObject)Resources.Load("Prefab/Game/Soto/S1_Huryou");
                        break; //不良
                    case 3:
                        preObj = (GameObject)Resources.Load("Prefab/Game/Soto/S1_Gariben");
                        break; //ガリ勉
                    case 4:
                        preObj = (GameObject)Resources.Load("Prefab/Game/Soto/S1_Tyuuni");
                        break; //中二
                    case 5:
                        preObj = (GameObject)Resources.Load("Prefab/Game/Soto/S1_Mattyo");
                        break; //マッチョ
                    case 6:
                        preObj = (GameObject)Resources.Load("Prefab/Game/Soto/S1_Narusisu");
                        break; //ナルシス
                    case 7:
                        preObj = (GameObject)Resources.Load("Prefab/Game/Soto/S1_Saike");
                        break; //最下位
                    case 8:
                        break; 
                    default:
                        break;
                }

                _tukue.SetActive(false);
                break;
            }
        }
        
        return preObj;
    }

    public void SeitoUgoki(int n, bool move)
    {
        _ugoki = n;

        _ani.SetInteger("Ugoki", _ugoki);

        // Codes whose last digit isn't zero, such as 11, are one-shot: _ugoki drops back to 0, and
        // when move is true the Animator returns to 0 after 1.5 s. Codes such as 10 or 20 stay in
        // _ugoki until they are replaced.
        int a = n % 10;

        if (a != 0)
        {
            _ugoki = 0;

            if (move) Invoke("animeEnd", 1.5f);

        }
    }

    private void animeEnd()
    {
        _ani.SetInteger("Ugoki", 0);
    }

    public void ApplyDamage()
    {

        // Acts only while BtnOnOff is set and the figure holds code 10 or 20. The reply is that
        // code plus one, and both JyugyouManager calls receive this figure's number.
        if (BtnManager.BtnOnOff)
        {
            int a = _ugoki;

            switch (a)
            {
                case 10:
                    SeitoUgoki(11, true);
                    _jyugyouManager.ParameSet(_objNam, true, 11);
                    _jyugyouManager.SeitoTimeRiset(_objNam);
                    break; //押された
                case 20:
                    SeitoUgoki(21, true);
                    _jyugyouManager.ParameSet(_objNam, true, 21);
                    _jyugyouManager.SeitoTimeRiset(_objNam);
                    break; //盗まれた
            }
        }
    }

    public int UgokiGet() { return _ugoki; }
}
