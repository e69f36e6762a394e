/*
 * Runs one scene's NGUI interface. Awake finds the child panels by fixed hierarchy paths and picks
 * up the two audio sources. Start begins the music, sets gameType to start, opens the start panel
 * and builds a 9×8 grid of positions from Pointpos. The public Show* methods turn panels on or
 * off, swap sprites and labels, and play effect clips through PlaySoundElse, which does nothing
 * when UIValue.UseSound is off. Update times the window in which GameManager's LianJiNum stays
 * nonzero. Several Show methods reset the static GameSelect.btnNum to 0 when they open a panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using System;

public class GameUIManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake without checking for an existing one, so the last GameUIManager to wake is the
    /// one callers reach. It is null until that Awake has run.
    /// </summary>
    public static GameUIManager _instance;

    /// <summary>
    /// 游戏状态
    /// </summary>
    public enum GameType
    {
        start,                    //游戏开始
        waitForGame,
        game,                     //游戏
        stop,                     //游戏暂停
        over,                     //游戏结束
        erCi,
        waitForOver
    }
    /// <summary>
    /// Only Start writes this in this class, setting it to start. No method here reads it.
    /// </summary>
    public GameType gameType;//游戏状态

    /// <summary>
    /// 是否首次进入游戏
    /// </summary>
    public bool isXinshouNum;
    /// <summary>
    /// 新手教程
    /// </summary>
    public int xinshouNum;
    /// <summary>
    /// 二次确认显示
    /// </summary>
    public int toerciNum;
    /// <summary>
    /// 二次确认哪个界面
    /// </summary>
    public int toerciMenu;

    /// <summary>
    /// 选择界面
    /// </summary>
    [HideInInspector]
    public GameSelect gameSelect;
    /// <summary>
    /// The same GameObject that gameSelect sits on. ShowTishi hides it and CloseTishi shows it
    /// again one second later.
    /// </summary>
    private GameObject selectObj;
    /// <summary>
    /// 进行界面
    /// </summary>
    [HideInInspector]
    public GameObject gameMenu;
    /// <summary>
    /// 开始界面
    /// </summary>
    private GameObject startObj;
    /// <summary>
    /// 暂停界面
    /// </summary>
    private GameObject stopObj;
    /// <summary>
    /// 结束界面
    /// </summary>
    private GameObject overObj;
    /// <summary>
    /// 二次确认界面
    /// </summary>
    private GameObject erciObj;
    /// <summary>
    /// 新手引导界面
    /// </summary>
    private GameObject xinshouObj;
    /// <summary>
    /// 连击
    /// </summary>
    private GameObject lianjiObj;
    /// <summary>
    /// 倒计时
    /// </summary>
    private GameObject daojishiObj;
    /// <summary>
    /// 提醒
    /// </summary>
    private GameObject tixingObj;
    /// <summary>
    /// 加步数，加时间
    /// </summary>
    private GameObject addTimeBushuObj;

    //新手引导指示位置
    private Transform pointMubiao;
    /// <summary>
    /// Together with pointMubiao, these are the world positions that tutorial steps 1 to 7 of
    /// ShowXinShouYindao copy onto gameSelect, in this order: Mubiao, jiashiqi, bianshenka,
    /// xiaojingdou, teshu1, teshu2, teshu3.
    /// </summary>
    private Transform pointjiashiqi;
    private Transform pointbianshenka;
    private Transform pointxiaojingdou;
    private Transform pointteshu1;
    private Transform pointteshu2;
    private Transform pointteshu3;

    //bgm
    AudioSource bgAudio;
    /// <summary>
    /// This object's own AudioSource, used only for one-shot effects. bgAudio is the main camera's
    /// source. PlayBgSound enables or disables both together.
    /// </summary>
    AudioSource elseAudio;

    /// <summary>
    /// 判断是否连击
    /// </summary>
    private float jishiTimeForLianji;
    /// <summary>
    /// A plain read/write wrapper with no checks. Update both reads and resets the field through
    /// it.
    /// </summary>
    public float JiShiTimeForLiangji
    {
        set { jishiTimeForLianji = value; }
        get { return jishiTimeForLianji; }
    }

    /// <summary>
    /// Read-only access to selectObj, which is filled in Awake. Reading it before Awake returns
    /// null.
    /// </summary>
    public GameObject GameSelectObj
    {
        get { return selectObj; }
    }

    /// <summary>
    /// Every lookup chains straight into .gameObject or GetComponent. If a child path is renamed or
    /// missing, Find returns null and Awake throws, so these path strings must match the scene
    /// hierarchy.
    /// </summary>
    void Awake()
    {
        _instance = this;

        // gameSelect and selectObj come from the same child, so they are the component and the
        // object of one node.
        gameSelect = transform.Find("PanelSelect/select").GetComponent<GameSelect>();
        selectObj = transform.Find("PanelSelect/select").gameObject;
        gameMenu = transform.Find("PanelGame").gameObject;

        startObj = transform.Find("PanelStart").gameObject;
        stopObj = transform.Find("PanelStop").gameObject;
        overObj = transform.Find("PanelOver").gameObject;
        erciObj = transform.Find("PanelTishi").gameObject;
        lianjiObj = transform.Find("lianji").gameObject;
        daojishiObj = transform.Find("daojishi").gameObject;
        tixingObj = transform.Find("tishi").gameObject;
        // Unlike the other panels, addTimeBushuObj lives under PanelGame, so it is only visible
        // while PanelGame is active.
        addTimeBushuObj = transform.Find("PanelGame/addShow").gameObject;

        // The tutorial bubble and its target points all sit under PanelGame/LevelBg.
        // GetComponent<Transform>() returns the transform Find already found.
        xinshouObj = transform.Find("PanelGame/LevelBg/xinshouTishi").gameObject;
        pointMubiao = transform.Find("PanelGame/LevelBg/pointmubiao").GetComponent<Transform>();
        pointjiashiqi = transform.Find("PanelGame/LevelBg/pointjiashiqi").GetComponent<Transform>();
        pointbianshenka = transform.Find("PanelGame/LevelBg/pointbianshenka").GetComponent<Transform>();
        pointxiaojingdou = transform.Find("PanelGame/LevelBg/pointxiaojingdou").GetComponent<Transform>();
        pointteshu1 = transform.Find("PanelGame/LevelBg/pointteshu1").GetComponent<Transform>();
        pointteshu2 = transform.Find("PanelGame/LevelBg/pointteshu2").GetComponent<Transform>();
        pointteshu3 = transform.Find("PanelGame/LevelBg/pointteshu3").GetComponent<Transform>();

        // Both fields are public, but they are overwritten here, so any value assigned in the
        // inspector is replaced at Awake.
        pointObj = transform.Find("PanelPoints").gameObject;
        creatPointObj = transform.Find("PanelPoints/zdPoint").gameObject;
       
        // Needs a camera tagged MainCamera. If Camera.main is null this line throws. If the camera
        // has no AudioSource, bgAudio stays null and PlayBgSound fails later.
        bgAudio = Camera.main.GetComponent<AudioSource>();
        elseAudio = GetComponent<AudioSource>();
    }
    void Start()
    {
        // Runs before ShowStart so that elseAudio is already enabled or disabled to match UseSound
        // when ShowStart plays clip 5.
        PlayBgSound();

        gameType = GameType.start;//开始游戏
        ShowStart(true);
        // Entry [r, c] is Pointpos[r + 9*c].localPosition for r 0–8 and c 0–7, so Pointpos is read
        // column by column and needs at least 72 entries or Start throws. For example, [2, 3] is
        // Pointpos[29]. Each Vector3 is narrowed to Vector2, dropping z. The grid is copied once,
        // so later moves of those transforms are not reflected.
        PointposArrays = new Vector2[,]{
            {Pointpos[0].localPosition,Pointpos[9].localPosition,Pointpos[18].localPosition,Pointpos[27].localPosition,Pointpos[36].localPosition,Pointpos[45].localPosition,Pointpos[54].localPosition,Pointpos[63].localPosition},
            {Pointpos[1].localPosition,Pointpos[10].localPosition,Pointpos[19].localPosition,Pointpos[28].localPosition,Pointpos[37].localPosition,Pointpos[46].localPosition,Pointpos[55].localPosition,Pointpos[64].localPosition},
            {Pointpos[2].localPosition,Pointpos[11].localPosition,Pointpos[20].localPosition,Pointpos[29].localPosition,Pointpos[38].localPosition,Pointpos[47].localPosition,Pointpos[56].localPosition,Pointpos[65].localPosition},
            {Pointpos[3].localPosition,Pointpos[12].localPosition,Pointpos[21].localPosition,Pointpos[30].localPosition,Pointpos[39].localPosition,Pointpos[48].localPosition,Pointpos[57].localPosition,Pointpos[66].localPosition},
            {Pointpos[4].localPosition,Pointpos[13].localPosition,Pointpos[22].localPosition,Pointpos[31].localPosition,Pointpos[40].localPosition,Pointpos[49].localPosition,Pointpos[58].localPosition,Pointpos[67].localPosition},
            {Pointpos[5].localPosition,Pointpos[14].localPosition,Pointpos[23].localPosition,Pointpos[32].localPosition,Pointpos[41].localPosition,Pointpos[50].localPosition,Pointpos[59].localPosition,Pointpos[68].localPosition},
            {Pointpos[6].localPosition,Pointpos[15].localPosition,Pointpos[24].localPosition,Pointpos[33].localPosition,Pointpos[42].localPosition,Pointpos[51].localPosition,Pointpos[60].localPosition,Pointpos[69].localPosition},
            {Pointpos[7].localPosition,Pointpos[16].localPosition,Pointpos[25].localPosition,Pointpos[34].localPosition,Pointpos[43].localPosition,Pointpos[52].localPosition,Pointpos[61].localPosition,Pointpos[70].localPosition},
            {Pointpos[8].localPosition,Pointpos[17].localPosition,Pointpos[26].localPosition,Pointpos[35].localPosition,Pointpos[44].localPosition,Pointpos[53].localPosition,Pointpos[62].localPosition,Pointpos[71].localPosition}
        };
    }
    void Update()
    {
        // The timer only runs while LianJiNum is nonzero. While it is zero, jishiTimeForLianji
        // keeps whatever value it last had.
        if (GameManager.GetInstance().LianJiNum != 0)
        {
            JiShiTimeForLiangji += Time.deltaTime;
            // The frame times add up until they reach lianjiJianGe. Then both the count and the
            // timer go back to zero. For example, with lianjiJianGe 2 and 0.5-second frames, the
            // fourth frame brings the sum to 2.0 and resets both.
            if (JiShiTimeForLiangji >= GameManager.GetInstance().lianjiJianGe)
            {
                GameManager.GetInstance().LianJiNum = 0;
                JiShiTimeForLiangji = 0;
            }
        }
        // Each press of A adds one to LianJiNum. If it was zero, this also starts the timer above
        // on the next frame.
        if (Input.GetKeyDown(KeyCode.A))
        {
            GameManager.GetInstance().LianJiNum += 1;
        }
    }
    ///<summary>
    ///开始界面
    ///<summary>
    public void ShowStart(bool _isShow)
    {
        // Opening plays clip 5 and resets GameSelect.btnNum. Closing only deactivates the panel
        // and does neither.
        if (_isShow)
        {
            PlaySoundElse(5);
            GameSelect.btnNum = 0;
            startObj.SetActive(true);
        }
        else
        {
            startObj.SetActive(false);
        }
    }

    ///<summary>
    ///暂停界面
    ///<summary>
    public void ShowStop(bool _isShow)
    {
        // Follows the same pattern as ShowStart, but for stopObj.
        if (_isShow)
        {
            PlaySoundElse(5);
            GameSelect.btnNum = 0;
            stopObj.SetActive(true);
        }
        else
        {
            stopObj.SetActive(false);
        }
    }

    ///<summary>
    ///结束界面
    ///<summary>
    public void ShowOver(bool _isWin, bool _isFinishTask)
    {
        // There is no hide branch. Each call plays clip 13, resets btnNum, activates the panel and
        // plays its TweenPosition forward.
        PlaySoundElse(13);
        GameSelect.btnNum = 0;
        overObj.SetActive(true);
        overObj.GetComponent<TweenPosition>().PlayForward();
        // GameMode 0 passes both flags to LevelOver. Every other mode calls MaoxianOver, which
        // receives neither flag.
        if (GameManager.GetInstance().GameMode == 0)
        {
            overObj.GetComponent<OverMenu>().LevelOver(_isWin, _isFinishTask);
        }
        else
        {
            overObj.GetComponent<OverMenu>().MaoxianOver();
        }
    }
    ///<summary>
    ///二次确认
    ///<summary>
    public void ShowErCi(bool _isShow, string _neirong)
    {
        // erciObj is shared with ShowTishi. Each of the two methods switches between the huodeBg
        // and erciBg children itself, so whichever runs last decides which one shows.
        if (_isShow)
        {
            PlaySoundElse(5);
            GameSelect.btnNum = 0;
            erciObj.transform.Find("bg/huodeBg").gameObject.SetActive(false);
            erciObj.transform.Find("bg/erciBg").gameObject.SetActive(true);
            // The caller's text goes into the erciBg label as is. Closing only deactivates erciObj
            // and leaves the text and the child states in place.
            erciObj.transform.Find("bg/erciBg/Label").GetComponent<UILabel>().text = _neirong;
            erciObj.SetActive(true);
        }
        else
        {
            erciObj.SetActive(false);
        }
    }

    ///<summary>
    ///加时、加步显示
    ///<summary>
    public void ShowTishi(string _name, string _num)
    {
        // Plays clip 4 and hides selectObj for the time the notice is shown. selectObj comes back
        // only when CloseTishi runs.
        PlaySoundElse(4);
        selectObj.SetActive(false);
        erciObj.transform.Find("bg/huodeBg").gameObject.SetActive(true);
        erciObj.transform.Find("bg/erciBg").gameObject.SetActive(false);
        // _name must be a sprite name in the UISprite's atlas. _num is shown as given in the child
        // label.
        erciObj.transform.Find("bg/huodeBg/Sprite").GetComponent<UISprite>().spriteName = _name;
        // MakePixelPerfect resizes the sprite to its atlas size, because different _name values
        // can have different dimensions.
        erciObj.transform.Find("bg/huodeBg/Sprite").GetComponent<UISprite>().MakePixelPerfect();
        erciObj.transform.Find("bg/huodeBg/Sprite/Label").GetComponent<UILabel>().text = _num;
        erciObj.SetActive(true);
        // Each call starts its own coroutine on this MonoBehaviour. Calling again within a second
        // leaves more than one pending, and each of them hides erciObj and shows selectObj when it
        // finishes.
        StartCoroutine(CloseTishi());
    }

    IEnumerator CloseTishi()
    {
        // WaitForSeconds uses scaled time, so if Time.timeScale is 0 the notice stays up until
        // time runs again.
        yield return new WaitForSeconds(1);
        selectObj.SetActive(true);
        erciObj.SetActive(false);
    }
    //加分
    public void ShowAddScore(float _addNum, bool _isBaoZha)
    {
        
        // Only a GetVip() value of exactly 1 gets the bonus. The product is truncated toward zero
        // by the int cast. For example, _addNum 15 gives 19.5 and adds 19 for VIP 1, or 15
        // otherwise. A non-VIP 10.9 adds 10.
        if (UIValue.GetInstance().GetVip() ==1)
        {
            GameManager.GetInstance().NowScore += (int)(_addNum * 1.3f);
        }
        else
        {
            GameManager.GetInstance().NowScore += (int)_addNum;
        }
    }
    /// <summary>
    /// 积分显示
    /// </summary>
    public void ShowAddScoreOne(Vector2 _pos, Color _setOut)
    {
        // NGUITools.AddChild instantiates the AddScoreObj prefab under this object. _pos is
        // therefore local to this manager, and its z becomes 0 when assigned.
        GameObject tempObj = NGUITools.AddChild(gameObject, GameManager.GetInstance().AddScoreObj);
        tempObj.transform.localPosition = _pos;
        tempObj.GetComponent<AddScore>().SetColoer(_setOut);
    }

    ///<summary>
    ///连击
    ///<summary>
    public void ShowLianji(int _num, bool _isAdd, float _addNum)
    {
        // The object is activated and InIt is called on every combo, before the mode check and the
        // sprite choice.
        lianjiObj.SetActive(true);
        lianjiObj.GetComponent<LianJi>().InIt();
        // Only in GameMode 1 are _isAdd and _addNum forwarded to LianJi.ShowAddTime. In other
        // modes they are ignored.
        if (GameManager.GetInstance().GameMode == 1)
        {
            lianjiObj.GetComponent<LianJi>().ShowAddTime(_isAdd, _addNum);
        }
        // Values 1, 2 and 3 each pick a sprite and clips 10, 11 and 12. Any other _num keeps the
        // previous sprite and plays no sound.
        switch (_num)
        {
            case 1:
                PlaySoundElse(10);
                lianjiObj.GetComponent<UISprite>().spriteName = "Nice";
                lianjiObj.GetComponent<UISprite>().MakePixelPerfect();
                break;
            case 2:
                PlaySoundElse(11);
                lianjiObj.GetComponent<UISprite>().spriteName = "Great";
                lianjiObj.GetComponent<UISprite>().MakePixelPerfect();
                break;
            case 3:
                PlaySoundElse(12);
                lianjiObj.GetComponent<UISprite>().spriteName = "Perfect";
                lianjiObj.GetComponent<UISprite>().MakePixelPerfect();
                break;
        }
    }

    ///<summary>
    ///倒计时
    ///<summary>
    public void ShowDaojishi()
    {
        // Plays clip 6 and activates the object. No method in this class deactivates daojishiObj.
        PlaySoundElse(6);
        daojishiObj.SetActive(true);
    }

    ///<summary>
    ///提醒
    ///<summary>
    public void ShowTixing(int _id)
    {
        // Ids 0 and 1 each set a sprite name that must exist in the atlas. Any other id keeps the
        // sprite from the last call but still shows and auto-hides.
        if (_id == 0)
        {
            tixingObj.transform.Find("Sprite").GetComponent<UISprite>().spriteName = "下一阶段";
            tixingObj.transform.Find("Sprite").GetComponent<UISprite>().MakePixelPerfect();
        }
        else if (_id == 1)
        {
            tixingObj.transform.Find("Sprite").GetComponent<UISprite>().spriteName = "最后冲刺";
            tixingObj.transform.Find("Sprite").GetComponent<UISprite>().MakePixelPerfect();
        }

        tixingObj.SetActive(true);
        // Every call starts its own one-second close, so overlapping calls cut each other short.
        // Calls at t=0 and t=0.6 both end at t=1.0, only 0.4 seconds after the second one.
        StartCoroutine(CloseTixing());
    }

    ///<summary>
    ///关闭提醒
    ///<summary>
    IEnumerator CloseTixing()
    {
        yield return new WaitForSeconds(1);
        tixingObj.SetActive(false);
    }

    ///<summary>
    ///加时、加步
    ///<summary>
    public void ShowAddTime(bool _istime)
    {
        // Activated on every call. _istime picks between the two sprites. This class never
        // deactivates the object.
        addTimeBushuObj.SetActive(true);
        if (_istime)
        {
            addTimeBushuObj.GetComponent<UISprite>().spriteName = "加10秒";
            addTimeBushuObj.GetComponent<UISprite>().MakePixelPerfect();
        }
        else
        {
            addTimeBushuObj.GetComponent<UISprite>().spriteName = "+3步";
            addTimeBushuObj.GetComponent<UISprite>().MakePixelPerfect();
        }
    }

    ///<summary>
    ///首次进入显示新手引导
    ///<summary>
    public void ShowXinShouYindao(bool _isShow)
    {
        if (_isShow)
        {
            // xinshouNum picks the step. Each handled case moves the bubble to fixed local
            // coordinates and leaves exactly one of its labels active.
            switch (xinshouNum)
            {
                #region xiaoshi
                // Step 0 only places the bubble and leaves gameSelect where it is.
                case 0:
                    xinshouObj.transform.localPosition = new Vector3(580, 0, 0);
                    xinshouObj.transform.Find("Label01").gameObject.SetActive(true);
                    xinshouObj.transform.Find("Label02").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label03").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label04").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label05").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label06").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label07").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label08").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label1").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label2").gameObject.SetActive(false);
                    break;
                case 1:
                    xinshouObj.transform.localPosition = new Vector3(350, 190, 0);
                    xinshouObj.transform.Find("Label01").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label02").gameObject.SetActive(true);
                    xinshouObj.transform.Find("Label03").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label04").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label05").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label06").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label07").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label08").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label1").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label2").gameObject.SetActive(false);
                    // Steps 1 to 7 copy a world position, not a local one, so gameSelect lands on
                    // the target point whatever parents the two transforms have.
                    gameSelect.transform.position = pointMubiao.position;
                    break;
                case 2:
                    xinshouObj.transform.localPosition = new Vector3(350, -170, 0);
                    xinshouObj.transform.Find("Label01").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label02").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label03").gameObject.SetActive(true);
                    xinshouObj.transform.Find("Label04").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label05").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label06").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label07").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label08").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label1").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label2").gameObject.SetActive(false);
                    gameSelect.transform.position = pointjiashiqi.position;
                    break;
                case 3:
                    xinshouObj.transform.localPosition = new Vector3(350, -170, 0);
                    xinshouObj.transform.Find("Label01").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label02").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label03").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label04").gameObject.SetActive(true);
                    xinshouObj.transform.Find("Label05").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label06").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label07").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label08").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label1").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label2").gameObject.SetActive(false);
                    gameSelect.transform.position = pointbianshenka.position;
                    break;
                case 4:
                    xinshouObj.transform.localPosition = new Vector3(730, 180, 0);
                    xinshouObj.transform.Find("Label01").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label02").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label03").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label04").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label05").gameObject.SetActive(true);
                    xinshouObj.transform.Find("Label06").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label07").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label08").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label1").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label2").gameObject.SetActive(false);
                    gameSelect.transform.position = pointxiaojingdou.position;
                    break;
                case 5:
                    xinshouObj.transform.localPosition = new Vector3(680, -180, 0);
                    xinshouObj.transform.Find("Label01").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label02").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label03").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label04").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label05").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label06").gameObject.SetActive(true);
                    xinshouObj.transform.Find("Label07").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label08").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label1").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label2").gameObject.SetActive(false);
                    gameSelect.transform.position = pointteshu1.position;
                    break;
                case 6:
                    xinshouObj.transform.localPosition = new Vector3(620, 70, 0);
                    xinshouObj.transform.Find("Label01").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label02").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label03").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label04").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label05").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label06").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label07").gameObject.SetActive(true);
                    xinshouObj.transform.Find("Label08").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label1").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label2").gameObject.SetActive(false);
                    gameSelect.transform.position = pointteshu2.position;
                    break;
                case 7:
                    xinshouObj.transform.localPosition = new Vector3(470, 120, 0);
                    xinshouObj.transform.Find("Label01").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label02").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label03").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label04").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label05").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label06").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label07").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label08").gameObject.SetActive(true);
                    xinshouObj.transform.Find("Label1").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label2").gameObject.SetActive(false);
                    gameSelect.transform.position = pointteshu3.position;
                    break;
                #endregion
                // Steps 8 and 9 also turn off Label00, which steps 0 to 7 do not touch.
                case 8:
                    xinshouObj.transform.localPosition = new Vector3(760, -150, 0);
                    xinshouObj.transform.Find("Label00").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label01").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label02").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label03").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label04").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label05").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label06").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label07").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label08").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label1").gameObject.SetActive(true);
                    xinshouObj.transform.Find("Label2").gameObject.SetActive(false);
                    // Uses localPosition, so (0, 500, 0) is relative to gameSelect's parent,
                    // unlike the world-space moves in steps 1 to 7.
                    gameSelect.transform.localPosition = new Vector3(0, 500, 0);
                    break;
                case 9:
                    xinshouObj.transform.localPosition = new Vector3(780, -220, 0);
                    xinshouObj.transform.Find("Label00").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label01").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label02").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label03").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label04").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label05").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label06").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label07").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label08").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label1").gameObject.SetActive(false);
                    xinshouObj.transform.Find("Label2").gameObject.SetActive(true);
                    gameSelect.transform.localPosition = new Vector3(0, 500, 0);
                    break;
            }
            // Runs whatever xinshouNum is, so a value outside 0 to 9 shows the bubble with the
            // labels and position left by the previous step.
            xinshouObj.SetActive(true);
        }
        else
        {
            // Hiding does not reset xinshouNum or move gameSelect back.
            xinshouObj.SetActive(false);
        }
    }
    ///<summary>
    ///加时器显示
    ///<summary>
    public void ShowJiashiqiUse(bool _isShow)
    {
        if (_isShow)
        {
            // Only the UILabel component is toggled. The jiashiqiUse GameObject and any other
            // components on it stay active.
            gameMenu.transform.Find("jiashiqiUse").GetComponent<UILabel>().enabled = true;
        }
        else
        {
            gameMenu.transform.Find("jiashiqiUse").GetComponent<UILabel>().enabled = false;
        }
    }
    public void ShowBianshenKaUse(bool _isShow)
    {
        if (_isShow)
        {
            // Same approach as ShowJiashiqiUse: only the UILabel on bianshenkaUse is enabled or
            // disabled, not its GameObject.
            gameMenu.transform.Find("bianshenkaUse").GetComponent<UILabel>().enabled = true;
        }
        else
        {
            gameMenu.transform.Find("bianshenkaUse").GetComponent<UILabel>().enabled = false;
        }
    }
    /// <summary>
    /// 场景跳转
    /// </summary>
    public void SceneJumpToUI()
    {
        // A non-additive LoadScene finishes at the start of the next frame. The lines after it
        // still run in the current scene during this frame.
        SceneManager.LoadScene("Loading");
        LoadingBase.GetInstance().loadName = "UI";
        // Collects memory and starts unloading unused assets. UnloadUnusedAssets runs
        // asynchronously and is not awaited here. SceneJumpToGame skips both steps.
        GC.Collect();//内存回收
        Resources.UnloadUnusedAssets();//资源回收
    }
    public void SceneJumpToGame()
    {
        SceneManager.LoadScene("Loading");
        LoadingBase.GetInstance().loadName = "Game";
    }
    /// <summary>
    /// 开启音乐
    /// </summary>
    void PlayBgSound()
    {
        if (UIValue.GetInstance().UseSound)
        {
            // Random.Range with int bounds excludes the maximum, so this is 0 or 1 and picks
            // GameClip[0] or GameClip[1].
            int thisSoundName = UnityEngine.Random.Range(0, 2);
            bgAudio.enabled = true;
            elseAudio.enabled = true;
            // playOnAwake makes no difference here, because Play is called explicitly below. loop
            // keeps the chosen track repeating.
            bgAudio.playOnAwake = true;
            bgAudio.loop = true;
            bgAudio.clip = SoundManager.GetInstance().GameClip[thisSoundName];
            bgAudio.Play();
        }
        else
        {
            // With sound off, both sources are disabled. PlaySoundElse also returns early, so no
            // effect clip is attempted.
            bgAudio.enabled = false;
            elseAudio.enabled = false;
        }
    }
    /// <summary>
    /// 音效播放
    /// </summary>
    public void PlaySoundElse(int _id)
    {
        // Checked on every call, so changing UseSound takes effect for the next effect.
        if(!UIValue.GetInstance().UseSound)
        {
            return;
        }
        // _id indexes the same GameClip array as the music. The ids used in this class are 4, 5,
        // 6, 10, 11, 12 and 13. PlayOneShot lets overlapping effects mix instead of cutting each
        // other off.
        elseAudio.PlayOneShot(SoundManager.GetInstance().GameClip[_id]);
    }

    #region point
    /// <summary>
    /// Public, but Awake assigns it from PanelPoints, as it does creatPointObj below.
    /// </summary>
    public GameObject pointObj;
    public GameObject creatPointObj;
    /// <summary>
    /// Filled in the inspector. Start reads entries 0 to 71 of it.
    /// </summary>
    public Transform[] Pointpos;
    /// <summary>
    /// Null until Start builds it, so GetPointPos returns null before then.
    /// </summary>
    private Vector2[,] PointposArrays;
    public Vector2[,] GetPointPos
    {
        // Returns the array itself, not a copy, so a caller that changes an entry changes the grid
        // for everyone.
        get { return PointposArrays; }
    }
    #endregion
}
