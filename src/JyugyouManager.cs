/*
 * Runs one timed class session: the session lasts _jyugyouEndTime seconds of wall-clock time, and
 * every _akiTime seconds each student takes an action that changes their skill values in
 * DateManger. Awake caches scene objects. Start either resumes a session flagged in
 * DateManger.JyugyouNow[0], replaying the elapsed time without animation, or shows the idle state.
 * JyugyouStart begins a new session. Update advances the per-student timers until jyugyouTime
 * clamps to the end, and then jyugyouEnd reassigns student types, pays coins and saves. The start
 * time, student timers and attitude values persist through PlayerPrefs, so a session survives a
 * restart.
 */
using System;

[Serializable]
public class JyugyouManager : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// True while a session is running and Update should advance it; jyugyouEnd clears it so the
    /// end sequence runs once.
    /// </summary>
    private bool _move;

    /// <summary>
    /// For each student, the tick up to which actions have been counted; an action fires each time
    /// at least _akiTime seconds have passed since it.
    /// </summary>
    private long[] _chkNowTime;

    /// <summary>
    /// Seconds between two actions of the same student.
    /// </summary>
    private int _akiTime;

    private int _seitoMax;

    private SukiruPut _sukiruPut;

    private SeitoManager[] _seitoManager;

    /// <summary>
    /// Three ints per student: [0] is an action counter, and [1] and [2] are divisors that seitoPut
    /// tests the counter against.
    /// </summary>
    private int[,] _seitoTaido;

    private Bar _timeBar;

    private long _jyugyouStartTime;

    /// <summary>
    /// Session length in seconds, counted from the _jyugyouStartTime ticks; it is also the time bar
    /// maximum.
    /// </summary>
    private long _jyugyouEndTime;

    /// <summary>
    /// Static, so every instance shares it; jyugyouTime clears it when time runs out, and Update
    /// then calls jyugyouEnd.
    /// </summary>
    [NonSerialized]
    private static bool JyugyouMove;

    private UnityEngine.GameObject _gamenSelectManagerObj;

    private GamenSelectManager _gamenSelectManager;

    private Btn_Jyugyou _btn_Jyugyou;

    private CoinManager _coinManager;

    private MoneyManager _moneyManager;

    private KyoshituHaikei _kyoshituHaikei;

    private KokubanManager _kokubanManager;

    /// <summary>
    /// Auto mode, taken from JyugyouNow[2] == 1; it resolves pending motions 10 and 20 to 11 and 21
    /// instead of 12 and 22.
    /// </summary>
    private bool _robo;

    private UILabel _labelAuto;

    private UnityEngine.GameObject _helpObj;

    private HelpManager _helpManager;

    private UnityEngine.GameObject _btn_Koukoku;

    private Btn_Koukoku _btn_KoukokuS;

    private UnityEngine.GameObject _sensei;

    /// <summary>
    /// Flat pairs of (student index, new type), filled by seitoSukiruChk and emptied by seitoHenak.
    /// </summary>
    private UnityScript.Lang.Array _henka;

    public JyugyouManager()
    {
        _akiTime = 10;
        _jyugyouEndTime = 90L;
        _henka = new UnityScript.Lang.Array();
    }

    public virtual void Awake()
    {
        _seitoMax = DateManger.SeitoMax;
        _seitoManager = new SeitoManager[_seitoMax];
        int ban = default(int);
        // Students must be children named SeitoGloop/Seito_0 up to SeitoMax - 1.
        for (ban = 0; ban < _seitoMax; ban++) _seitoManager[ban] = (SeitoManager)transform.Find("SeitoGloop/Seito_" + ban).GetComponent(typeof(SeitoManager));
        _sukiruPut = (SukiruPut)GetComponent(typeof(SukiruPut));
        _chkNowTime = new long[_seitoMax];
        _timeBar = (Bar)UnityEngine.GameObject.Find("TimeBar").GetComponent(typeof(Bar));
        _gamenSelectManagerObj = UnityEngine.GameObject.Find("GamenSelectManager");
        // Each object is fetched before it is deactivated, because GameObject.Find only returns
        // active objects. The panel is moved to x = 0 so it shows in place when JyugyouGamenPut
        // activates it.
        UnityEngine.Vector3 pos = _gamenSelectManagerObj.transform.localPosition;
        pos.x = 0;
        _gamenSelectManagerObj.transform.localPosition = pos;
        _gamenSelectManager = (GamenSelectManager)_gamenSelectManagerObj.GetComponent(typeof(GamenSelectManager));
        _gamenSelectManagerObj.SetActive(false);
        _btn_Jyugyou = (Btn_Jyugyou)UnityEngine.GameObject.Find("BtnJyugyou").GetComponent(typeof(Btn_Jyugyou));
        _kyoshituHaikei = (KyoshituHaikei)UnityEngine.GameObject.Find("KyoshituHaikei").GetComponent(typeof(KyoshituHaikei));
        _coinManager = (CoinManager)transform.Find("CoinManager").GetComponent(typeof(CoinManager));
        _moneyManager = (MoneyManager)UnityEngine.GameObject.Find("MoneyManager").GetComponent(typeof(MoneyManager));
        _kokubanManager = (KokubanManager)UnityEngine.GameObject.Find("KokubanManager").GetComponent(typeof(KokubanManager));
        _helpObj = UnityEngine.GameObject.Find("HelpManager");
        _helpManager = (HelpManager)_helpObj.GetComponent(typeof(HelpManager));
        _helpObj.SetActive(false);
        _btn_Koukoku = UnityEngine.GameObject.Find("Btn_Koukoku");
        _btn_KoukokuS = (Btn_Koukoku)_btn_Koukoku.GetComponent(typeof(Btn_Koukoku));
        _btn_Koukoku.SetActive(false);
        _labelAuto = (UILabel)UnityEngine.GameObject.Find("LabelAuto").GetComponent(typeof(UILabel));
        _labelAuto.text = string.Empty;
    }

    public virtual void Start()
    {
        _move = false;
        JyugyouMove = true;
        _kokubanManager.Syoki();
        _seitoTaido = new int[_seitoMax, 3];
        // JyugyouNow[0] == 1 means a session was running when the game closed. roboSet runs before
        // the catch-up so that replayed actions use the saved auto mode, and dateTimeLoad must
        // come before itemLoadKeikaSet, which needs the restored timers.
        if (DateManger.JyugyouNow[0] == 1)
        {
            roboSet();
            seitoSet();
            dateTimeLoad();
            itemLoadKeikaSet();
            _move = true;
            BtnManager.BtnOnOff = true;
            _kyoshituHaikei.Syoki();
            senseiPut();
            _btn_Jyugyou.JyugyouBtnSet();
        }
        else
        {
            // No session is running. Help pages 1 and 5 are shown once each, page 5 only when
            // JyugyouNow[5] is 2, and the saved HelpDate flag keeps them from appearing again.
            _btn_Jyugyou.JyugyouEnd();
            if (DateManger.HelpDate[1] == 0)
            {
                _helpObj.SetActive(true);
                _helpManager.HelpSet(1);
                DateManger.HelpDate[1] = 1;
                DateManger.HelpDateSave();
            }
            if (DateManger.HelpDate[5] == 0 && DateManger.JyugyouNow[5] == 2)
            {
                _helpObj.SetActive(true);
                _helpManager.HelpSet(5);
                DateManger.HelpDate[5] = 1;
                DateManger.HelpDateSave();
            }
        }
        _moneyManager.Syoki();
        // Sets the bar maximum to the session length; jyugyouTime then fills the bar with the
        // elapsed seconds.
        _timeBar.SetBar((float)_jyugyouEndTime);
    }

    public virtual void Update()
    {
        // The else belongs to the inner if: when _move is still true but jyugyouTime has cleared
        // JyugyouMove, jyugyouEnd runs, and it clears _move so it runs only once.
        if (_move) if (JyugyouMove)
            {
                long nowTicks = jyugyouTime();
                seitoTime(nowTicks, true);
            }
            else jyugyouEnd();
    }

    /// <summary>
    /// Replaces the teacher with the prefab for subject JyugyouNow[1]. A subject outside 1 to 8
    /// leaves no teacher, because the old one is destroyed first. The advertisement button is
    /// hidden, then shown with mode 1 for subject 8 or mode 2 in auto mode; when both apply, mode 2
    /// is set last.
    /// </summary>
    private void senseiPut()
    {
        SingletonMonoBehaviour<AudioManager>.Instance.PlayBGM("bgm1");
        _btn_Koukoku.SetActive(false);
        if (_sensei != null) UnityEngine.Object.Destroy(_sensei);
        UnityEngine.GameObject prefab = null;
        int kamoku = DateManger.JyugyouNow[1];
        if (kamoku == 1) prefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("Prefab/Game/Sensei/N2_Sensei");
        else if (kamoku == 2) prefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("Prefab/Game/Sensei/N5_Sensei");
        else if (kamoku == 3) prefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("Prefab/Game/Sensei/N4_Sensei");
        else if (kamoku == 4) prefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("Prefab/Game/Sensei/N1_Sensei");
        else if (kamoku == 5) prefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("Prefab/Game/Sensei/N3_Sensei");
        else if (kamoku == 6) prefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("Prefab/Game/Sensei/N6_Sensei");
        else if (kamoku == 7) prefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("Prefab/Game/Sensei/N7_Sensei");
        else if (kamoku == 8)
        {
            prefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("Prefab/Game/Sensei/N2_Sensei");
            jyugyoKoukoku(1);
        }
        if (prefab != null)
        {
            UnityEngine.GameObject obj = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(prefab, new UnityEngine.Vector3(0, -2.46f, -4), UnityEngine.Quaternion.identity);
            obj.transform.localScale = new UnityEngine.Vector3(1.1f, 1.1f, 1f);
            obj.transform.parent = gameObject.transform;
            _sensei = obj;
        }
        if (DateManger.JyugyouNow[2] == 1) jyugyoKoukoku(2);
    }

    private void jyugyoKoukoku(int n)
    {
        _btn_Koukoku.SetActive(true);
        _btn_KoukokuS.KoukokuSet(n);
    }

    /// <summary>
    /// Begins a new session. syokiSet runs first so the start time and the in-progress flag exist.
    /// The day counter JyugyouNow[4] is raised and saved before _kokubanManager.Syoki, which shows
    /// the days left based on it. Session gains are zeroed, while the lasting SeitoSukiru values
    /// carry over.
    /// </summary>
    public virtual void JyugyouStart()
    {
        _moneyManager.Syoki();
        syokiSet();
        seitoSet();
        seitoDateSyoki();
        _move = true;
        JyugyouMove = true;
        BtnManager.BtnOnOff = true;
        SingletonMonoBehaviour<AudioManager>.Instance.StopSE();
        DateManger.JyugyouNow[4] = DateManger.JyugyouNow[4] + 1;
        DateManger.JyugyouNowSave();
        _kokubanManager.Syoki();
        _kyoshituHaikei.Syoki();
        _btn_Jyugyou.JyugyouBtnSet();
        senseiPut();
        roboSet();
        // Help page 2 appears only at the first session start.
        if (DateManger.HelpDate[2] == 0)
        {
            _helpObj.SetActive(true);
            _helpManager.HelpSet(2);
            DateManger.HelpDate[2] = 1;
            DateManger.HelpDateSave();
        }
    }

    private void roboSet()
    {
        if (DateManger.JyugyouNow[2] == 1)
        {
            _robo = true;
            _labelAuto.text = Language.Gengo(90);
        }
        else
        {
            _robo = false;
            _labelAuto.text = string.Empty;
        }
    }

    private void seitoSet()
    {
        for (int ban = 0; ban < _seitoMax; ban++) _seitoManager[ban].SeitoSet();
    }

    /// <summary>
    /// Zeroes the session gains of every student and skill, then saves them.
    /// </summary>
    private void seitoDateSyoki()
    {
        for (int ban = 0; ban < _seitoMax; ban++)
        {
            for (int sukiru = 0; sukiru < DateManger.SeitoSukiruMax; sukiru++) DateManger.JyugyouSukiru[ban, sukiru] = 0;
        }
        DateManger.JyugyouSukiruSave();
    }

    /// <summary>
    /// Each student's timer is set 0 to 7 whole seconds in the past (Random.Range with int bounds
    /// excludes 8), which staggers the first actions. For example, an offset of 3 fires the first
    /// action 7 seconds after the start.
    /// </summary>
    private void syokiSet()
    {
        long nowTicks = System.DateTime.Now.Ticks;
        _jyugyouStartTime = nowTicks;
        DateManger.JyugyouNow[0] = 1;
        DateManger.JyugyouNowSave();
        int ban = default(int);
        long randSec = default(long);
        long offset = default(long);
        for (ban = 0; ban < _seitoMax; ban++)
        {
            randSec = UnityEngine.Random.Range(0, 8);
            offset = randSec * TimeSpan.TicksPerSecond;
            _chkNowTime[ban] = nowTicks - offset;
        }
        _seitoTaido = DateTaido.TaidoSet();
        dateSave();
    }

    /// <summary>
    /// Restores what dateSave wrote; the ticks are stored as strings and parsed back with
    /// Convert.ToInt64.
    /// </summary>
    private void dateTimeLoad()
    {
        string startTime = UnityEngine.PlayerPrefs.GetString("jyugyouStartTime");
        _jyugyouStartTime = System.Convert.ToInt64(startTime);
        string[] chkTimes = DateSaveLoad.Load_String("chkNowTime", _seitoMax);
        for (int ban = 0; ban < _seitoMax; ban++) _chkNowTime[ban] = System.Convert.ToInt64(chkTimes[ban]);
        _seitoTaido = DateSaveLoad.Load_Int_2jigen("seitoTaido", _seitoMax, 3);
    }

    private void dateSave()
    {
        UnityEngine.PlayerPrefs.SetString("jyugyouStartTime", _jyugyouStartTime.ToString());
        for (int ban = 0; ban < _seitoMax; ban++)
        {
            long ticks = _chkNowTime[ban];
            UnityEngine.PlayerPrefs.SetString("chkNowTime" + ban, ticks.ToString());
        }
        DateSaveLoad.Save_Int_2jigen("seitoTaido", _seitoTaido, _seitoMax, 3);
    }

    /// <summary>
    /// Replays the time that passed while the game was closed, without animation and capped at the
    /// session end by jyugyouTime, then saves the advanced timers and skills.
    /// </summary>
    private void itemLoadKeikaSet()
    {
        long nowTicks = jyugyouTime();
        seitoTime(nowTicks, false);
        dateSave();
        DateManger.JyugyouSukiruSave();
        DateManger.SeitoSukiruSave();
    }

    /// <summary>
    /// For each student, fires one action per full _akiTime interval and moves the timer forward by
    /// exactly that interval, so the remainder carries over. For example, with _akiTime 10 a timer
    /// 25 seconds behind gives two seitoPut calls and ends 5 seconds behind. genzai is passed on as
    /// the animate flag.
    /// </summary>
    private void seitoTime(long newTicks, bool genzai)
    {
        for (int ban = 0; ban < _seitoMax; ban++)
        {
            bool done = false;
            while (true)
            {
                long chkTime = _chkNowTime[ban];
                if (chkTime < newTicks)
                {
                    // The int cast drops partial seconds.
                    int keika = (int)((newTicks - chkTime) / TimeSpan.TicksPerSecond);
                    if (keika >= _akiTime)
                    {
                        seitoPut(ban, genzai);
                        _chkNowTime[ban] = chkTime + _akiTime * TimeSpan.TicksPerSecond;
                    }
                    else done = true;
                }
                else done = true;
                if (done)
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Restarts this student's interval from now, so their next action comes a full _akiTime later.
    /// </summary>
    public virtual void SeitoTimeRiset(int ban)
    {
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("se10");
        _chkNowTime[ban] = System.DateTime.Now.Ticks;
    }

    /// <summary>
    /// Picks the next motion from the current one. From 0, the counter rises: a multiple of divisor
    /// [1] gives 10, otherwise a multiple of [2] gives 20, otherwise ParameSet applies a normal
    /// gain with motion 0. The [1] test wins when both divide. For example, with divisors 4 and 6,
    /// counts 4 and 8 give 10, 6 gives 20 and 12 gives 10. From 10 or 20, _robo chooses 11/12 or
    /// 21/22, and that motion's gains are applied. Any other motion is sent back unchanged, with no
    /// gains.
    /// </summary>
    private void seitoPut(int n, bool ani)
    {
        int ugoki = _seitoManager[n].UgokiGet();
        int nowUgoki = ugoki;
        if (nowUgoki == 0)
        {
            _seitoTaido[n, 0] = _seitoTaido[n, 0] + 1;
            int amari = _seitoTaido[n, 0] % _seitoTaido[n, 1];
            if (amari == 0) ugoki = 10;
            else
            {
                amari = _seitoTaido[n, 0] % _seitoTaido[n, 2];
                if (amari == 0) ugoki = 20;
                else ParameSet(n, ani, ugoki);
            }
        }
        else if (nowUgoki == 10)
        {
            if (_robo) ugoki = 11;
            else ugoki = 12;
            ParameSet(n, ani, ugoki);
        }
        else if (nowUgoki == 20)
        {
            if (_robo) ugoki = 21;
            else ugoki = 22;
            ParameSet(n, ani, ugoki);
        }
        _seitoManager[n].SeitoUgoki(ugoki, ani);
    }

    /// <summary>
    /// Saves timers and skills so Start can resume an unfinished session; coins still on screen are
    /// removed first.
    /// </summary>
    private void OnApplicationQuit()
    {
        _coinManager.CoinDestroy();
        DateManger.JyugyouSukiruSave();
        DateManger.SeitoSukiruSave();
        DateManger.SenseiDateSave();
        dateSave();
    }

    /// <summary>
    /// Builds a flat list of (skill index, amount) pairs, then applies them in order. Skill 0
    /// follows the motion: +4 in subject 8, +3 for 11, +8 for 21, -3 for 22, and -5 or -7 for 12.
    /// Subject gains start from lvValue, the table value for the subject's level. bairitsu doubles
    /// it when SeitoKihon[n, 6] equals the current subject, and a student type matched to the
    /// subject multiplies it again.
    /// </summary>
    public virtual void ParameSet(int n, bool ani, int ugoki)
    {
        int kamoku = DateManger.JyugyouNow[1];
        UnityScript.Lang.Array list = new UnityScript.Lang.Array();
        int seitoType = default(int), level = default(int), lvValue = default(int);
        float bairitsu = default(float);
        int value = default(int), kind = default(int);
        if (kamoku == 8) list.push(0, 4);
        else
        {
            seitoType = DateManger.SeitoKihon[n, 0];
            level = DateManger.JyugyouLevel[kamoku];
            lvValue = DateManger.SkiruJyugyoLv[level];
            bairitsu = 1f;
            if (DateManger.SeitoKihon[n, 6] == kamoku) bairitsu = 2f;
            if (ugoki == 22) list.push(0, -3);
            else if (ugoki == 21)
            {
                list.push(0, 8);
                // float results are boxed as float and later read by Convert.ToInt32, which converts
                // them to int; for example level value 5 times 3 times 2 gives 30.
                if (seitoType == 1) list.push(kamoku, lvValue * 2 * bairitsu);
                else if (seitoType == 3 && kamoku == 1) list.push(kamoku, lvValue * 3 * bairitsu);
                else if (seitoType == 5 && kamoku == 2) list.push(kamoku, lvValue * 3 * bairitsu);
                else if (seitoType == 6 && kamoku == 4) list.push(kamoku, lvValue * 3 * bairitsu);
                else if (seitoType == 7 && kamoku == 6) list.push(kamoku, lvValue * 3 * bairitsu);
                else if (seitoType == 4 && kamoku == 5) list.push(kamoku, lvValue * 3 * bairitsu);
                else if (seitoType == 2 && kamoku == 7) list.push(kamoku, lvValue * 3 * bairitsu);
                else list.push(kamoku, lvValue * bairitsu);
            }
            else if (ugoki == 11) list.push(0, 3);
            else if (ugoki == 12)
            {
                // Motion 12: type 1 only loses 5. Types 2 to 7 lose 7 but gain in one subject
                // fixed by type, multiplied by 2 * bairitsu only when that subject is the current
                // one. For example, type 3 in subject 1 with table value 5 and bairitsu 2 gains 20
                // in skill 1. Other types get nothing.
                value = default(int);
                kind = seitoType;
                if (kind == 1) list.push(0, -5);
                else if (kind == 2)
                {
                    list.push(0, -7);
                    value = DateManger.SkiruJyugyoLv[DateManger.JyugyouLevel[7]];
                    if (kamoku == 7) value = (int)(value * (2 * bairitsu));
                    list.push(7, value);
                }
                else if (kind == 3)
                {
                    list.push(0, -7);
                    value = DateManger.SkiruJyugyoLv[DateManger.JyugyouLevel[1]];
                    if (kamoku == 1) value = (int)(value * (2 * bairitsu));
                    list.push(1, value);
                }
                else if (kind == 4)
                {
                    list.push(0, -7);
                    value = DateManger.SkiruJyugyoLv[DateManger.JyugyouLevel[5]];
                    if (kamoku == 5) value = (int)(value * (2 * bairitsu));
                    list.push(5, value);
                }
                else if (kind == 5)
                {
                    list.push(0, -7);
                    value = DateManger.SkiruJyugyoLv[DateManger.JyugyouLevel[2]];
                    if (kamoku == 2) value = (int)(value * (2 * bairitsu));
                    list.push(2, value);
                }
                else if (kind == 6)
                {
                    list.push(0, -7);
                    value = DateManger.SkiruJyugyoLv[DateManger.JyugyouLevel[4]];
                    if (kamoku == 4) value = (int)(value * (2 * bairitsu));
                    list.push(4, value);
                }
                else if (kind == 7)
                {
                    list.push(0, -7);
                    value = DateManger.SkiruJyugyoLv[DateManger.JyugyouLevel[6]];
                    if (kamoku == 6) value = (int)(value * (2 * bairitsu));
                    list.push(6, value);
                }
            }
            else if (seitoType == 1) list.push(kamoku, lvValue * bairitsu);
            else if (seitoType == 3 && kamoku == 1) list.push(kamoku, lvValue * 2 * bairitsu);
            else if (seitoType == 5 && kamoku == 2) list.push(kamoku, lvValue * 2 * bairitsu);
            else if (seitoType == 6 && kamoku == 4) list.push(kamoku, lvValue * 2 * bairitsu);
            else if (seitoType == 7 && kamoku == 6) list.push(kamoku, lvValue * 2 * bairitsu);
            else if (seitoType == 4 && kamoku == 5) list.push(kamoku, lvValue * 2 * bairitsu);
            else if (seitoType == 2 && kamoku == 7) list.push(kamoku, lvValue * 2 * bairitsu);
            else
            {
                // Remaining motion-0 case: types without a matched subject get the base gain,
                // except type 2, which gains nothing outside subject 7.
                if (seitoType != 2) list.push(kamoku, lvValue * bairitsu);
            }
        }
        int putCnt = 0;
        while (true)
        {
            if (list.length == 0)
            {
                break;
            }
            int sukiru = System.Convert.ToInt32(list[0]);
            int amount = System.Convert.ToInt32(list[1]);
            int sukiruLevel = DateManger.JyugyouLevel[sukiru];
            // SeitoSukiru is the lasting value and is clamped to between 0 and SkiruMax for that
            // skill's level. JyugyouSukiru sums the session's changes and is not clamped. For
            // example, 95 + 8 with a maximum of 100 stores 100, while JyugyouSukiru still gains 8.
            DateManger.SeitoSukiru[n, sukiru] = DateManger.SeitoSukiru[n, sukiru] + amount;
            DateManger.JyugyouSukiru[n, sukiru] = DateManger.JyugyouSukiru[n, sukiru] + amount;
            int maxValue = DateManger.SkiruMax[sukiruLevel];
            if (DateManger.SeitoSukiru[n, sukiru] > maxValue) DateManger.SeitoSukiru[n, sukiru] = maxValue;
            else if (DateManger.SeitoSukiru[n, sukiru] < 0) DateManger.SeitoSukiru[n, sukiru] = 0;
            if (ani)
            {
                string moji = DateManger.SkiruMoji[sukiru];
                // putCnt counts the numbers already shown for this action and is passed so each
                // one gets its own index.
                if (amount > 0) _sukiruPut.Put_suujiUp(n, moji, amount, putCnt);
                else _sukiruPut.Put_suujiDown(n, moji, amount, putCnt);
                putCnt++;
            }
            // Drops the pair just applied; the loop ends when the list is empty.
            list.splice(0, 2, new object[0]);
        }
    }

    /// <summary>
    /// Returns the tick up to which students advance, and updates the time bar. Once more than
    /// _jyugyouEndTime seconds have passed, it returns the exact end tick instead of now, so no
    /// action is counted after the end; it also clears JyugyouMove. For example, 95 seconds after
    /// the start it returns the start plus 90 seconds. A negative elapsed time, from a clock set
    /// back, restarts the session from now.
    /// </summary>
    private long jyugyouTime()
    {
        long nowTicks = System.DateTime.Now.Ticks;
        int keika = (int)((nowTicks - _jyugyouStartTime) / TimeSpan.TicksPerSecond);
        if (keika > _jyugyouEndTime)
        {
            nowTicks = _jyugyouStartTime + _jyugyouEndTime * TimeSpan.TicksPerSecond;
            JyugyouMove = false;
            // Clearing and saving the flag here means a restart after time ran out no longer
            // resumes this session.
            DateManger.JyugyouNow[0] = 0;
            DateManger.JyugyouNowSave();
            _timeBar.SetCnt((float)_jyugyouEndTime);
        }
        else
        {
            if (keika < 0)
            {
                _jyugyouStartTime = nowTicks;
                _timeBar.SetCnt((float)_jyugyouEndTime);
                keika = 0;
            }
            _timeBar.SetCnt((float)keika);
        }
        return nowTicks;
    }

    /// <summary>
    /// Ends the session. Every student switches to motion 40, seitoSukiruChk updates types at once,
    /// seitoHenak plays the changes 3 seconds later, moneySet pays coins, and all session data is
    /// saved. Help page 4 is shown once, on the day JyugyouNow[4] reaches GakkiDay[1].
    /// </summary>
    private void jyugyouEnd()
    {
        _move = false;
        SingletonMonoBehaviour<AudioManager>.Instance.StopBGM();
        SingletonMonoBehaviour<AudioManager>.Instance.PlaySE("se2");
        if (_sensei != null) ((UnityEngine.Animator)_sensei.GetComponent(typeof(UnityEngine.Animator))).SetBool("Ugoki", true);
        for (int ban = 0; ban < _seitoMax; ban++) _seitoManager[ban].SeitoUgoki(40, true);
        seitoSukiruChk();
        Invoke("seitoHenak", 3f);
        DateManger.JyugyouNow[0] = 0;
        moneySet();
        DateManger.JyugyouSukiruSave();
        DateManger.SeitoSukiruSave();
        DateManger.JyugyouNowSave();
        DateManger.SeitoKihonSave();
        DateManger.SenseiDateSave();
        if (DateManger.HelpDate[4] == 0 && DateManger.JyugyouNow[4] == DateManger.GakkiDay[1])
        {
            _helpObj.SetActive(true);
            _helpManager.HelpSet(4);
            DateManger.HelpDate[4] = 1;
            DateManger.HelpDateSave();
        }
    }

    /// <summary>
    /// Plays each queued type change, then returns the button to idle 5 seconds later, or at once
    /// if nothing changed. Only the student index of each pair is read here; the new type is
    /// already stored in SeitoKihon.
    /// </summary>
    private void seitoHenak()
    {
        if (_henka.length == 0) jyugyouNext();
        else
        {
            bool done = false;
            while (true)
            {
                int ban = System.Convert.ToInt32(_henka[0]);
                _seitoManager[ban].SeitoHenka();
                _henka.splice(0, 2, new object[0]);
                if (_henka.length == 0) done = true;
                if (done)
                {
                    break;
                }
            }
            Invoke("jyugyouNext", 5f);
        }
    }

    /// <summary>
    /// The coin value is the level's payment divided by DateManger.CntMoney; int division drops the
    /// remainder before Mathf.Floor. For example, 1000 with CntMoney 10 gives 100. Coins go to each
    /// student with SeitoKihon[ban, 5] == 1, or to every student in subject 9.
    /// </summary>
    private void moneySet()
    {
        int kamoku = DateManger.JyugyouNow[1];
        int level = DateManger.JyugyouLevel[kamoku];
        int money = DateManger.JyugyouMoney[level];
        int coinMoney = (int)UnityEngine.Mathf.Floor((float)(money / DateManger.CntMoney));
        for (int ban = 0; ban < _seitoMax; ban++) if (DateManger.SeitoKihon[ban, 5] == 1 || DateManger.JyugyouNow[1] == 9) _coinManager.CoinSet(coinMoney, DateManger.CntMoney, ban);
    }

    private void jyugyouNext() { _btn_Jyugyou.JyugyouEnd(); }

    public virtual void JyugyouGamenPut()
    {
        _gamenSelectManagerObj.SetActive(true);
        _gamenSelectManager.SyokiSet();
    }

    /// <summary>
    /// Removes the coins, saves the teacher data and writes PlayerPrefs to disk.
    /// </summary>
    public virtual void CoinGet()
    {
        _coinManager.CoinDestroy();
        DateManger.SenseiDateSave();
        UnityEngine.PlayerPrefs.Save();
    }

    /// <summary>
    /// For each student with SeitoKihon[ban, 5] == 1 and a type below 20, takes the first rule that
    /// holds. The SeitoLoadDate.Seito2 thresholds give type 2. Skills 1, 2, 5, 4 and 6, each
    /// compared with the average of the other six, give types 3, 5, 4, 6 and 7 when the lead
    /// exceeds Seito_sa. Otherwise the type is 1. A type is written and queued only when it
    /// changes.
    /// </summary>
    private void seitoSukiruChk()
    {
        _henka = new UnityScript.Lang.Array();
        for (int ban = 0; ban < _seitoMax; ban++)
        {
            int zaiseki = DateManger.SeitoKihon[ban, 5];
            if (zaiseki == 1)
            {
                int seitoType = DateManger.SeitoKihon[ban, 0];
                bool kettei = false;
                if (seitoType < 20)
                {
                    if (!kettei)
                    {
                        kettei = jyoutaiChk(SeitoLoadDate.Seito2, ban);
                        if (kettei && seitoType != 2)
                        {
                            // The help page is scheduled only when a student newly becomes type 2.
                            furyouHelp();
                            _henka.push(ban);
                            _henka.push(2);
                            DateManger.SeitoKihon[ban, 0] = 2;
                        }
                    }
                    if (!kettei)
                    {
                        // Division binds before subtraction, so this is skill 1 minus the integer
                        // average of skills 2 to 7. For example, 100 against six 40s gives 60,
                        // which sets type 3 when Seito_sa is below 60.
                        int diff1 = DateManger.SeitoSukiru[ban, 1] - (DateManger.SeitoSukiru[ban, 2] + DateManger.SeitoSukiru[ban, 3] + DateManger.SeitoSukiru[ban, 4] + DateManger.SeitoSukiru[ban, 5] + DateManger.SeitoSukiru[ban, 6] + DateManger.SeitoSukiru[ban, 7]) / 6;
                        if (diff1 > SeitoLoadDate.Seito_sa)
                        {
                            kettei = true;
                            if (seitoType != 3)
                            {
                                _henka.push(ban);
                                _henka.push(3);
                                DateManger.SeitoKihon[ban, 0] = 3;
                            }
                        }
                    }
                    if (!kettei)
                    {
                        int diff2 = DateManger.SeitoSukiru[ban, 2] - (DateManger.SeitoSukiru[ban, 1] + DateManger.SeitoSukiru[ban, 3] + DateManger.SeitoSukiru[ban, 4] + DateManger.SeitoSukiru[ban, 5] + DateManger.SeitoSukiru[ban, 6] + DateManger.SeitoSukiru[ban, 7]) / 6;
                        if (diff2 > SeitoLoadDate.Seito_sa)
                        {
                            kettei = true;
                            if (seitoType != 5)
                            {
                                _henka.push(ban);
                                _henka.push(5);
                                DateManger.SeitoKihon[ban, 0] = 5;
                            }
                        }
                    }
                    if (!kettei)
                    {
                        int diff5 = DateManger.SeitoSukiru[ban, 5] - (DateManger.SeitoSukiru[ban, 1] + DateManger.SeitoSukiru[ban, 3] + DateManger.SeitoSukiru[ban, 4] + DateManger.SeitoSukiru[ban, 2] + DateManger.SeitoSukiru[ban, 6] + DateManger.SeitoSukiru[ban, 7]) / 6;
                        if (diff5 > SeitoLoadDate.Seito_sa)
                        {
                            kettei = true;
                            if (seitoType != 4)
                            {
                                _henka.push(ban);
                                _henka.push(4);
                                DateManger.SeitoKihon[ban, 0] = 4;
                            }
                        }
                    }
                    if (!kettei)
                    {
                        int diff4 = DateManger.SeitoSukiru[ban, 4] - (DateManger.SeitoSukiru[ban, 1] + DateManger.SeitoSukiru[ban, 3] + DateManger.SeitoSukiru[ban, 5] + DateManger.SeitoSukiru[ban, 2] + DateManger.SeitoSukiru[ban, 6] + DateManger.SeitoSukiru[ban, 7]) / 6;
                        if (diff4 > SeitoLoadDate.Seito_sa)
                        {
                            kettei = true;
                            if (seitoType != 6)
                            {
                                _henka.push(ban);
                                _henka.push(6);
                                DateManger.SeitoKihon[ban, 0] = 6;
                            }
                        }
                    }
                    if (!kettei)
                    {
                        int diff6 = DateManger.SeitoSukiru[ban, 6] - (DateManger.SeitoSukiru[ban, 1] + DateManger.SeitoSukiru[ban, 3] + DateManger.SeitoSukiru[ban, 4] + DateManger.SeitoSukiru[ban, 2] + DateManger.SeitoSukiru[ban, 5] + DateManger.SeitoSukiru[ban, 7]) / 6;
                        if (diff6 > SeitoLoadDate.Seito_sa)
                        {
                            kettei = true;
                            if (seitoType != 7)
                            {
                                _henka.push(ban);
                                _henka.push(7);
                                DateManger.SeitoKihon[ban, 0] = 7;
                            }
                        }
                    }
                    if (!kettei && seitoType != 1)
                    {
                        kettei = true;
                        _henka.push(ban);
                        _henka.push(1);
                        DateManger.SeitoKihon[ban, 0] = 1;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Shows help page 3 after 5 seconds, only while it has not been shown yet.
    /// </summary>
    private void furyouHelp()
    {
        if (DateManger.HelpDate[3] == 0) Invoke("furyouHelpPut", 5f);
    }

    private void furyouHelpPut()
    {
        _helpObj.SetActive(true);
        _helpManager.HelpSet(3);
        DateManger.HelpDate[3] = 1;
        DateManger.HelpDateSave();
    }

    /// <summary>
    /// Returns true as soon as any student has type 21.
    /// </summary>
    private bool mikanChk()
    {
        bool found = false;
        for (int ban = 0; ban < _seitoMax; ban++)
        {
            int seitoType = DateManger.SeitoKihon[ban, 0];
            if (seitoType == 21)
            {
                found = true;
                break;
            }
        }
        return found;
    }

    /// <summary>
    /// Reads chkSukiru as triples of (skill index, border, mode). Mode 1 needs the skill to be at
    /// least the border; any other mode needs it to be at most the border. Returns true only if
    /// every triple passes, and stops at the first failure. The array must be non-empty, with a
    /// length that is a multiple of three. For example, {3, 50, 1} holds when skill 3 is 50 or
    /// more.
    /// </summary>
    private bool jyoutaiChk(int[] chkSukiru, int ban)
    {
        bool result = true;
        bool done = default(bool);
        int idx = 0;
        while (true)
        {
            int border = chkSukiru[idx + 1];
            int value = DateManger.SeitoSukiru[ban, chkSukiru[idx]];
            if (chkSukiru[idx + 2] == 1)
            {
                if (border > value)
                {
                    done = true;
                    result = false;
                }
            }
            else if (border < value)
            {
                done = true;
                result = false;
            }
            idx += 3;
            if (idx == chkSukiru.Length) done = true;
            if (done)
            {
                break;
            }
        }
        return result;
    }
}
