/*
 * The main-menu controller, reached by other scripts through the static _instance that Awake sets.
 * Awake caches every menu panel by child path, plus the main camera's AudioSource and
 * BuyWithMoney. Start grants achievements from saved progress, then recomputes three red-dot flags
 * in UIValue. Most Show methods set NowUIType, activate a panel and play its NGUI tween. Hiding
 * plays the tween in reverse with a finish callback that deactivates the panel, so the panel
 * disappears only after it slides out. Update plays key-release sounds, starts background music
 * once, and runs a 3-second reward timer.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using System;

public partial class UIManager : MonoBehaviour {
    //  单例模式
    public static UIManager _instance;

    // 界面状态
    public UIType NowUIType;
    [HideInInspector]
    public UIType toHuoDeMenuType = UIType.Linshi;

    // 界面
    private GameObject selectObj;
    private UISelect select;
    private GameObject logoObj;
    private GameObject gongnengObj;//闯关模式界面
	private GameObject xuanguanGrid;//闯关模式Grid
    private GameObject startObj;//开始界面
    private GameObject libaoObj;//礼包界面
    private LiBaoItemUI libaoItem;
    private GameObject huodongObj;
    private GameObject qiandaoObj;
    private GameObject renwuObj;
    private Transform renwuGridTra;
    private GameObject chengjiuObj;
    private Transform chengjiuGridTra;
    private GameObject zhuanpanObj;
    private GameObject storeObj;
    private TweenPosition paihangbangObj;
    private UISprite paihangbangBg;
    private GameObject vipObj;
    private GameObject helpObj;
    private GameObject shengcunmoshiObj;
    private GameObject erciObj;
    private GameObject huodeObj;
    private HuoDeItemUI huodeItemUI;

    // 提示界面
    private TishiMenu tishiMenu;

    /// <summary>
    /// These jump targets are public so other scripts can pass a page or menu index between
    /// screens; HideInInspector only hides them from the Inspector.
    /// </summary>
    [HideInInspector]
    public int toStoreNum;//跳转商城界面页卡
    [HideInInspector]
    public int toErciNum;//跳转界面提示
    [HideInInspector]
    public int toVipNum;//跳转Vip页卡
    [HideInInspector]
    public int toqiandaoNum;//跳转签到卡牌
    [HideInInspector]
    public int toShengCunNum;//跳转生存模式卡牌
    [HideInInspector]
    public int toLiBaoNum;//跳转礼包卡牌
    [HideInInspector]
    public int toZhuanpanNum;//跳转转盘卡牌
    [HideInInspector]
    public int toHuoDongNum;//跳转活动页卡
    [HideInInspector]
    public int topaihangNum;//跳转排行榜界面
    [HideInInspector]
    public int toVipMenu;//跳转菜单
    [HideInInspector]
    public int toChengjiuMes;//跳转至成就履历信息
    [HideInInspector]
    public int toErciMenu;//跳转至成就履历信息
    [HideInInspector]
    public int toStoreMenu;//跳转菜单
    [HideInInspector]
    public int toLiBaoMenu;//跳转菜单
    [HideInInspector]
    public int toZhuanpanMenu;//跳转菜单
    [HideInInspector]
    public int toHuoDongMenu;//跳转菜单
    [HideInInspector]
    public int topaihangMenu;//跳转菜单

    // 用钱买
    [HideInInspector]
    public int buyWithMonenyID;
    /// <summary>
    /// Filled in Awake from the main camera, not from this object.
    /// </summary>
    [HideInInspector]
    public BuyWithMoney buyWithMoneny;

    // 音频
    private AudioSource bgAudio;
    /// <summary>
    /// The AudioSource on this object, used only for one-shot effects; bgAudio, the camera's
    /// source, carries the looping music.
    /// </summary>
    private AudioSource elseAudio;
    /// <summary>
    /// Gates the one-time music start in Update; it is set even when music is not started.
    /// </summary>
    private bool ishavePlay;//是否已经播放过声音

    // 奖励时间
    private bool isShowJiangli;
    /// <summary>
    /// Accumulates seconds only while isShowJiangli is true; reset to 0 when it reaches 3.
    /// </summary>
    private float jishitimeJiangli;

    // 提示
    private bool isShowTishi;
    /// <summary>
    /// True from ShowTishi until closeTishis runs after the tip closes.
    /// </summary>
    public bool IsShowTishi
    {
        get { return isShowTishi; }
        set { isShowTishi = value; }
    }

    // Awake
    void Awake()
    {
        // Assigned in Awake so that Start methods in other objects, such as Logo and StartAnim,
        // can already call through it; a later UIManager's Awake would overwrite it.
        _instance = this;

        // 找到付钱买物品脚本
        buyWithMoneny = Camera.main.GetComponent<BuyWithMoney>();

        // 找到界面
        selectObj = transform.Find("PanelSelect/select").gameObject;
        select = transform.Find("PanelSelect/select").GetComponent<UISelect>();
        logoObj = transform.Find("PanelLogo").gameObject;
        startObj = transform.Find("PanelStart").gameObject;
        gongnengObj = transform.Find("PanelGongNeng").gameObject;
        xuanguanGrid = transform.Find("PanelGongNeng/TextureBg/xunaguan").gameObject;
        libaoObj = transform.Find("PanelLibao").gameObject;
        libaoItem = transform.Find("PanelLibao").GetComponent<LiBaoItemUI>();
        huodongObj = transform.Find("PanelHuoDong").gameObject;
        qiandaoObj = transform.Find("PanelHuoDong/qiandao").gameObject;
        renwuObj = transform.Find("PanelHuoDong/renwu").gameObject;
        chengjiuObj = transform.Find("PanelHuoDong/chengjiu").gameObject;
        // Cached so ShowHuodong can put both scroll lists back to their starting offsets when the
        // panel hides.
        renwuGridTra = transform.Find("PanelHuoDong/renwu/Scroll View/Grid").transform;
        chengjiuGridTra = transform.Find("PanelHuoDong/chengjiu/Scroll View/Grid").transform;
        zhuanpanObj = transform.Find("PanelZhuanPan").gameObject;
        storeObj = transform.Find("PanelStore").gameObject;
        // A TweenPosition rather than a GameObject: the ranking panel stays active and only
        // slides.
        paihangbangObj = transform.Find("PanelGongNeng/TextureBg/paihangbang").GetComponent<TweenPosition>();
        paihangbangBg = transform.Find("PanelGongNeng/TextureBg/PiahangbangBg").GetComponent<UISprite>();
        vipObj = transform.Find("PanelGuiZu").gameObject;
        helpObj = transform.Find("PanelHelp").gameObject;
        shengcunmoshiObj = transform.Find("PanelMaoxian").gameObject;
        erciObj = transform.Find("PanelErci").gameObject;
        huodeObj = transform.Find("PanelHuode").gameObject;

        // 找到音效
        bgAudio = Camera.main.GetComponent<AudioSource>();
        // Uses GetComponent on this object, so the menu root must carry its own AudioSource.
        elseAudio = GetComponent<AudioSource>();

        // 获得脚本
        huodeItemUI = transform.Find("PanelHuode").GetComponent<HuoDeItemUI>();
    }

	// Use this for initialization
	void Start () {
        // Achievements unlocked here must be counted before the red-dot flags are set.
        PanDuanChengjiu();

        // Each call only recomputes one flag in UIValue from saved state.
        ShowQiandaoRed();
        ShowRenwuRed();
        ShowChengJiuRed();
	}
	
	// Update is called once per frame
	void Update () {
        // Sounds play on key release whatever the current UIType; PlayElseSound returns early when
        // UseSound is false.
        if (Input.GetKeyUp(KeyCode.UpArrow) || Input.GetKeyUp(KeyCode.DownArrow) || Input.GetKeyUp(KeyCode.LeftArrow) || Input.GetKeyUp(KeyCode.RightArrow))
        {
            PlayElseSound(1);
        }
        
        // Enter, joystick button 0 and the configured confirm key all give clip 2, the same as
        // Escape below.
        if (Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.JoystickButton0) || Input.GetKeyUp(UIValue.GetInstance().SureKey()))
        {
            PlayElseSound(2);
        }

        if (Input.GetKeyUp(KeyCode.Escape))
        {
            PlayElseSound(2);
        }

        // Runs once, on this component's first Update; if UseSound is still false then, music is
        // not retried here, and Logo starts it later.
        if (ishavePlay == false)
        {
            ishavePlay = true;

            if (UIValue.GetInstance().UseSound == true)
            {
                PlayBgSound();
            }
        }

        // At 60 frames per second the flag clears after about 180 frames, and the counter restarts
        // from 0 for the next reward.
        if (isShowJiangli == true)
        {
            jishitimeJiangli += Time.deltaTime;

            if (jishitimeJiangli >= 3)
            {
                jishitimeJiangli = 0;
                isShowJiangli = false;
            }
        }
	}

    // 选择标志
    public GameObject SelectObj
    {
        // These read-only accessors expose references fixed in Awake.
        get { return selectObj; }
    }

    // 选择
    public UISelect Select
    {
        get { return select; }
    }

    // 功能界面
    public GameObject GongnengObj
    {
        get { return gongnengObj; }
    }

    // 选关Grid
    public GameObject XuanguanGrid
    {
        get { return xuanguanGrid; }
    }

    // 礼包列表
    public LiBaoItemUI LibaoItem
    {
        get { return libaoItem; }
    }

    // 成就Grid
    public Transform ChengjiuGridTra
    {
        get { return chengjiuGridTra; }
    }

    // 任务Grid
    public Transform RenwuGridTra
    {
        get { return renwuGridTra; }
    }

    // 显示logo
    public void ShowLogo()
    {
        // Only activates the logo panel; NowUIType is left unchanged.
        logoObj.SetActive(true);
    }

    // 显示帮助界面
    public void ShowHelp(bool _isShow)
    {
        // Both tweens are rewound before playing, so each opening replays from its start. Hiding
        // deactivates at once, with no reverse tween, and leaves NowUIType as it was.
        if (_isShow == true)
        {
            NowUIType = UIType.Help;

            helpObj.SetActive(true);
            helpObj.GetComponent<TweenScale>().ResetToBeginning();
            helpObj.GetComponent<TweenPosition>().ResetToBeginning();
            helpObj.GetComponent<TweenScale>().PlayForward();
            helpObj.GetComponent<TweenPosition>().PlayForward();
        }
        else
        {
            helpObj.SetActive(false);
        }
    }

    private void openHelp()
    {
        helpObj.SetActive(true);
    }

    private void closeHelp()
    {
        helpObj.SetActive(false);
    }

    // 显示闯关模式界面
    public void ShowGongNeng(bool _isShow)
    {
        // Showing also moves the level grid to the page holding the furthest unlocked level.
        if (_isShow == true)
        {
            NowUIType = UIType.GongNeng;

            gongnengObj.SetActive(true);
            InitXuanGuanGrid();
        }
        else
        {
            gongnengObj.SetActive(false);
        }
    }

    // 改变选关页面
    public void ChangeXuanguan(float _from, float _to)
    {
        // Only x changes; y and z are forced to 0. For example, ChangeXuanguan(0, -1280) slides
        // from the first page to the second, and the rewind makes it replay even if it just ran.
        XuanguanGrid.GetComponent<TweenPosition>().from = new Vector3(_from, 0, 0);
        XuanguanGrid.GetComponent<TweenPosition>().to = new Vector3(_to, 0, 0);
        XuanguanGrid.GetComponent<TweenPosition>().ResetToBeginning();
        XuanguanGrid.GetComponent<TweenPosition>().PlayForward();
    }

    //初始化选关数组
    public void InitXuanGuanGrid()
    {
        // Pages are 1280 units apart with 10 levels each: a value up to 10 gives x 0, 11 to 20
        // gives -1280, and 21 to 30 gives -2560. For example, 15 lands on -1280. Above 30, no
        // branch runs and the grid keeps its current position.
        if (UIValue.GetInstance().GetJieSuoMax() <= 10)
        {
            XuanguanGrid.transform.localPosition = new Vector3(0, 0, 0);
        }
        else if (UIValue.GetInstance().GetJieSuoMax() <= 20)
        {
            XuanguanGrid.transform.localPosition = new Vector3(-1280, 0, 0);
        }
        else if (UIValue.GetInstance().GetJieSuoMax() <= 30)
        {
            XuanguanGrid.transform.localPosition = new Vector3(-2560, 0, 0);
        }
    }

    // 显示开始界面
    public void ShowStart(bool _isShow)
    {
        // Unlike the tweened panels, the start panel switches at once in both directions.
        if (_isShow == true)
        {
            NowUIType = UIType.Start;

            startObj.SetActive(true);
        }
        else
        {
            startObj.SetActive(false);
        }
    }

    private void openStart()
    {
        startObj.SetActive(true);
    }

    private void closeStart()
    {
        startObj.SetActive(false);
    }

    // 显示活动界面
    public void ShowHuodong(bool _isShow, int _id)
    {
        if (_isShow == true)
        {
            // Only the first call while the container is hidden slides it in; later calls with
            // another _id just switch tabs.
            if (huodongObj.activeSelf == false)
            {
                huodongObj.SetActive(true);
                huodongObj.GetComponent<TweenPosition>().SetOnFinished(openHuoDong);
                huodongObj.GetComponent<TweenPosition>().PlayForward();
            }
            
            // The chosen tab is activated and faded from 0 to 1. The other two are deactivated and
            // set to alpha 0, so each starts invisible when next chosen. An _id outside 1 to 3
            // changes neither the tabs nor NowUIType.
            switch (_id)
            {
                    // 签到
                case 1:
                    NowUIType = UIType.QianDao;

                    qiandaoObj.SetActive(true);
                    renwuObj.SetActive(false);
                    chengjiuObj.SetActive(false);

                    qiandaoObj.GetComponent<TweenAlpha>().from = 0;
                    qiandaoObj.GetComponent<TweenAlpha>().to = 1;
                    qiandaoObj.GetComponent<TweenAlpha>().ResetToBeginning();
                    qiandaoObj.GetComponent<TweenAlpha>().PlayForward();

                    renwuObj.GetComponent<UIWidget>().alpha = 0;
                    chengjiuObj.GetComponent<UIWidget>().alpha = 0;
                    break;

                    // 任务
                case 2:
                    NowUIType = UIType.RenWu;

                    qiandaoObj.SetActive(false);
                    renwuObj.SetActive(true);
                    chengjiuObj.SetActive(false);

                    renwuObj.GetComponent<TweenAlpha>().from = 0;
                    renwuObj.GetComponent<TweenAlpha>().to = 1;
                    renwuObj.GetComponent<TweenAlpha>().ResetToBeginning();
                    renwuObj.GetComponent<TweenAlpha>().PlayForward();

                    qiandaoObj.GetComponent<UIWidget>().alpha = 0;
                    chengjiuObj.GetComponent<UIWidget>().alpha = 0;
                    break;

                    // 成就
                case 3:
                     NowUIType = UIType.ChengJiu;

                    qiandaoObj.SetActive(false);
                    renwuObj.SetActive(false);
                    chengjiuObj.SetActive(true);

                    chengjiuObj.GetComponent<TweenAlpha>().from = 0;
                    chengjiuObj.GetComponent<TweenAlpha>().to = 1;
                    chengjiuObj.GetComponent<TweenAlpha>().ResetToBeginning();
                    chengjiuObj.GetComponent<TweenAlpha>().PlayForward();

                    qiandaoObj.GetComponent<UIWidget>().alpha = 0;
                    renwuObj.GetComponent<UIWidget>().alpha = 0;
                    break;

                default:
                    break;
            }
        }
        else
        {
            // Resets both scroll grids so the next opening starts at the top of each list.
            // NowUIType is not changed when hiding.
            RenwuGridTra.localPosition = new Vector3(-300, 22, 0);
            ChengjiuGridTra.localPosition = new Vector3(-300, 130, 0);

            // SetOnFinished replaces the open callback, so the reverse tween ends in closeHuoDong.
            huodongObj.GetComponent<TweenPosition>().SetOnFinished(closeHuoDong);
            huodongObj.GetComponent<TweenPosition>().PlayReverse();
        }
    }

    /// <summary>
    /// Runs when the slide-in ends; the panel is already active, so this only repeats the
    /// activation.
    /// </summary>
    private void openHuoDong()
    {
        huodongObj.SetActive(true);
    }

    /// <summary>
    /// Zeroing all three tab alphas after the slide-out means no tab shows until ShowHuodong fades
    /// one in.
    /// </summary>
    private void closeHuoDong()
    {
        huodongObj.SetActive(false);
        qiandaoObj.GetComponent<UIWidget>().alpha = 0;
        renwuObj.GetComponent<UIWidget>().alpha = 0;
        chengjiuObj.GetComponent<UIWidget>().alpha = 0;
    }

    // 显示排行榜界面
    public void ShowPaiHang(bool _isShow)
    {
        // The background sprite toggles at once, while the panel moves with its tween; no
        // SetActive or callback is involved.
        if (_isShow == true)
        {
            NowUIType = UIType.PaiHangBang;
            paihangbangBg.enabled = true;
            paihangbangObj.PlayForward();
        }
        else
        {
            paihangbangBg.enabled = false;
            paihangbangObj.PlayReverse();
        }
    }

    // 显示商店界面
    public void ShowStore(bool _isShow)
    {
        if (_isShow == true)
        {
            NowUIType = UIType.Store;

            storeObj.SetActive(true);
            storeObj.GetComponent<TweenPosition>().SetOnFinished(openStore);
            storeObj.GetComponent<TweenPosition>().PlayForward();
        }
        else
        {
            // The reverse tween ends in closeStore, which deactivates the panel only after the
            // slide-out.
            storeObj.GetComponent<TweenPosition>().SetOnFinished(closeStore);
            storeObj.GetComponent<TweenPosition>().PlayReverse();
        }
    }

    private void openStore()
    {
        storeObj.SetActive(true);
    }

    /// <summary>
    /// Recomputes the task red-dot flag each time the store finishes closing, before the panel goes
    /// inactive.
    /// </summary>
    private void closeStore()
    {
        ShowRenwuRed();
        storeObj.SetActive(false);
    }

    // 显示转盘界面
    public void ShowZhuanPan(bool _isShow)
    {
        if (_isShow == true)
        {
            NowUIType = UIType.ZhuanPan;
            zhuanpanObj.SetActive(true);

            // The callbacks for this panel are openMoBaiHe and closeMoBaiHe.
            zhuanpanObj.GetComponent<TweenPosition>().SetOnFinished(openMoBaiHe);
            zhuanpanObj.GetComponent<TweenPosition>().PlayForward();
        }
        else
        {
            zhuanpanObj.GetComponent<TweenPosition>().SetOnFinished(closeMoBaiHe);
            zhuanpanObj.GetComponent<TweenPosition>().PlayReverse();
        }
    }

    private void openMoBaiHe()
    {
        zhuanpanObj.SetActive(true);
    }

    /// <summary>
    /// Like closeStore, this refreshes the task red-dot flag on every close.
    /// </summary>
    private void closeMoBaiHe()
    {
        ShowRenwuRed();
        zhuanpanObj.SetActive(false);
    }

    // 显示礼包界面
    public void ShowLiBao(bool _isShow)
    {
        if (_isShow == true)
        {
            NowUIType = UIType.LiBao;

            libaoObj.SetActive(true);
            libaoObj.GetComponent<TweenPosition>().SetOnFinished(openLiBao);
            libaoObj.GetComponent<TweenPosition>().PlayForward();
        }
        else
        {
            // The finish callback is swapped before the reverse tween starts, so closeLiBao
            // deactivates the panel at the end.
            libaoObj.GetComponent<TweenPosition>().SetOnFinished(closeLiBao);
            libaoObj.GetComponent<TweenPosition>().PlayReverse();
        }
    }

    private void openLiBao()
    {
        libaoObj.SetActive(true);
    }

    private void closeLiBao()
    {
        libaoObj.SetActive(false);
    }

    // 显示VIP界面
    public void ShowVip(bool _isShow)
    {
        if (_isShow == true)
        {
            NowUIType = UIType.Vip;

            vipObj.SetActive(true);
            vipObj.GetComponent<TweenPosition>().SetOnFinished(openVip);
            vipObj.GetComponent<TweenPosition>().PlayForward();
        }
        else
        {
            // Same pattern as the other panels: deactivation waits for the reverse tween to
            // finish.
            vipObj.GetComponent<TweenPosition>().SetOnFinished(closeVip);
            vipObj.GetComponent<TweenPosition>().PlayReverse();
        }
    }

    private void openVip()
    {
        vipObj.SetActive(true);
    }

    private void closeVip()
    {
        vipObj.SetActive(false);
    }
	
    //显示生存模式界面
    public void ShowShengCun(bool _isShow)
    {
        if (_isShow == true)
        {
            NowUIType = UIType.ShengCunMoShi;
            shengcunmoshiObj.SetActive(true);
            shengcunmoshiObj.GetComponent<TweenPosition>().SetOnFinished(openShengCun);
            shengcunmoshiObj.GetComponent<TweenPosition>().PlayForward();
        }
        else
        {
            // Hiding leaves NowUIType as it was; only showing sets it.
            shengcunmoshiObj.GetComponent<TweenPosition>().SetOnFinished(closeShengCun);
            shengcunmoshiObj.GetComponent<TweenPosition>().PlayReverse();
        }
    }

    private void openShengCun()
    {
        shengcunmoshiObj.SetActive(true);
    }

    private void closeShengCun()
    {
        shengcunmoshiObj.SetActive(false);
    }

    //显示二次界面
    public void ShowErci(bool _isShow, string _neirong)
    {
        // A confirm dialog: clip 4 plays and the text goes into tishiLabel before the scale tween
        // grows the dialog.
        if (_isShow == true)
        {
            PlayElseSound(4);
            NowUIType = UIType.ErCi;
            erciObj.transform.Find("tishiLabel").GetComponent<UILabel>().text = _neirong;
            erciObj.SetActive(true);
            erciObj.GetComponent<TweenScale>().SetOnFinished(openErci);
            erciObj.GetComponent<TweenScale>().PlayForward();
        }
        else
        {
            // The text is cleared before the shrink tween starts, so the dialog closes empty.
            erciObj.transform.Find("tishiLabel").GetComponent<UILabel>().text = string.Empty;
            erciObj.GetComponent<TweenScale>().SetOnFinished(closeErci);
            erciObj.GetComponent<TweenScale>().PlayReverse();
        }
    }

    private void openErci()
    {
        erciObj.SetActive(true);
    }

    private void closeErci()
    {
        erciObj.SetActive(false);
    }

    // 显示奖励界面
    public void ShowHuoDe(string[] _sprite, string[] _label)
    {
        // Picks a layout from the number of sprites: counts 1 to 5 go to the matching method, and
        // any other count, such as 0 or 7, goes to ShowTen. _label is passed on without a length
        // check, and a null _sprite throws.
        NowUIType = UIType.HuoDe;
        PlayElseSound(3);
        huodeObj.SetActive(true);

        switch (_sprite.Length)
        {
            case 1:
                huodeItemUI.ShowOne(_sprite, _label);
                break;
            case 2:
                huodeItemUI.ShowTwo(_sprite, _label);
                break;
            case 3:
                huodeItemUI.ShowThree(_sprite, _label);
                break;
            case 4:
                huodeItemUI.ShowFour(_sprite, _label);
                break;
            case 5:
                huodeItemUI.ShowFive(_sprite, _label);
                break;
            default:
                huodeItemUI.ShowTen(_sprite, _label);
                break;
        }
    }

    // 显示提示
    public void ShowTishi(string _neirong)
    {
        // Reuses the confirm dialog as a tip that closes itself. It hides the selection sprite and
        // both buttons, then starts a 1.5-second close timer alongside the grow tween.
        IsShowTishi = true;
        PlayElseSound(4);

        SelectObj.GetComponent<UISprite>().enabled = false;

        erciObj.transform.Find("tishiLabel").GetComponent<UILabel>().text = _neirong;
        erciObj.SetActive(true);
        erciObj.transform.Find("btn_ok").gameObject.SetActive(false);
        erciObj.transform.Find("btn_no").gameObject.SetActive(false);

        erciObj.GetComponent<TweenScale>().SetOnFinished(openTishi);
        erciObj.GetComponent<TweenScale>().PlayForward();
        StartCoroutine(closeTishi());
    }

    /// <summary>
    /// After 1.5 seconds, this makes closeTishis the tween's finish callback and plays the tween
    /// forward; that callback does the real hide.
    /// </summary>
    private IEnumerator closeTishi()
    {
        yield return new WaitForSeconds(1.5f);
        erciObj.GetComponent<TweenScale>().SetOnFinished(closeTishis);
        erciObj.GetComponent<TweenScale>().PlayForward();
    }

    private void openTishi()
    {
        erciObj.SetActive(true);
    }

    /// <summary>
    /// Undoes every change ShowTishi made, so a later ShowErci shows a normal dialog with both
    /// buttons. The label text is left in place.
    /// </summary>
    private void closeTishis()
    {
        IsShowTishi = false;

        SelectObj.GetComponent<UISprite>().enabled = true;

        erciObj.transform.Find("btn_ok").gameObject.SetActive(true);
        erciObj.transform.Find("btn_no").gameObject.SetActive(true);
        erciObj.SetActive(false);
    }

    // 判断成就
    private void PanDuanChengjiu()
    {
        // 成就—解锁十个1-1
        if (UIValue.GetInstance().GetJieSuoMax() > 10 && UIValue.GetInstance().GetChengjiuState4() == 0)
        {
            // Each achievement is written only while its state is still 0, so states already at 1
            // or beyond are not reset. The unlock thresholds are above 10, above 20 and at least
            // 30; for example, a value of 25 sets states 4 and 5 but not 6.
            UIValue.GetInstance().WriteChengJiuState4(1);
        }

        // 成就—解锁二十个1-1
        if (UIValue.GetInstance().GetJieSuoMax() > 20 && UIValue.GetInstance().GetChengjiuState5() == 0)
        {
            UIValue.GetInstance().WriteChengJiuState5(1);
        }

        // 成就—解锁三十个1-1
        if (UIValue.GetInstance().GetJieSuoMax() >= 30 && UIValue.GetInstance().GetChengjiuState6() == 0)
        {
            UIValue.GetInstance().WriteChengJiuState6(1);
        }

        // 成就—进行一次生存模式
        if (UIValue.GetInstance().GetShengCunAllNum() >= 1 && UIValue.GetInstance().GetChengjiuState7() == 0)
        {
            // Survival runs work the same way: at least 1, 10 or 20 runs. For example, 12 runs set
            // states 7 and 8.
            UIValue.GetInstance().WriteChengJiuState7(1);
        }

        // 成就—进行十次生存模式
        if (UIValue.GetInstance().GetShengCunAllNum() >= 10 && UIValue.GetInstance().GetChengjiuState8() == 0)
        {
            UIValue.GetInstance().WriteChengJiuState8(1);
        }

        // 成就—进行二十次生存模式
        if (UIValue.GetInstance().GetShengCunAllNum() >= 20 && UIValue.GetInstance().GetChengjiuState9() == 0)
        {
            UIValue.GetInstance().WriteChengJiuState9(1);
        }
    }

    // 跳转场景
    public void SceneJumpToGame(int _gameMode)
    {
        // The mode is stored in GameManager before the scene change so the game scene can read it.
        GameManager.GetInstance().GameMode = _gameMode;

        SceneManager.LoadScene("Loading");
        // LoadScene takes effect on the next frame, so loadName set right after it is in place
        // before the Loading scene starts.
        LoadingBase.GetInstance().loadName = "Game";

        // Forces a collection and starts unloading unreferenced assets while leaving the menu.
        GC.Collect();
        Resources.UnloadUnusedAssets();
    }

    // 显示签到红点
    public void ShowQiandaoRed()
    {
        // The dot lights when the stored sign-in day-of-year differs from today's, or when
        // GetBuqianData returns 0. For example, stored 45 with today 46 lights it. The flag is
        // written only when its value changes.
        if (UIValue.GetInstance().GetQianDaoDate() != DateTime.Now.DayOfYear || UIValue.GetInstance().GetBuqianData() == 0)
        {
            if (UIValue.GetInstance().IsQianDaoRed == false)
            {
                UIValue.GetInstance().IsQianDaoRed = true;
            }
        }
        else
        {
            if (UIValue.GetInstance().IsQianDaoRed == true)
            {
                UIValue.GetInstance().IsQianDaoRed = false;
            }
        }
    }

    // 显示任务红点
    public void ShowRenwuRed()
    {
        // Any of the five tasks at state 1 lights the dot; otherwise the flag is cleared.
        if (UIValue.GetInstance().GetTask1() == 1
            || UIValue.GetInstance().GetTask2() == 1
            || UIValue.GetInstance().GetTask3() == 1
            || UIValue.GetInstance().GetTask4() == 1
            || UIValue.GetInstance().GetTask5() == 1)
        {
            if (UIValue.GetInstance().IsRenwuRed == false)
            {
                UIValue.GetInstance().IsRenwuRed = true;
            }
        }
        else
        {
            if (UIValue.GetInstance().IsRenwuRed == true)
            {
                UIValue.GetInstance().IsRenwuRed = false;
            }
        }
    }

    // 显示成就红点
    public void ShowChengJiuRed()
    {
        // Any of the fifteen achievement states at 1 lights the dot; the states that
        // PanDuanChengjiu writes are included.
        if (UIValue.GetInstance().GetChengjiuState1() == 1
            || UIValue.GetInstance().GetChengjiuState2() == 1
            || UIValue.GetInstance().GetChengjiuState3() == 1
            || UIValue.GetInstance().GetChengjiuState4() == 1
            || UIValue.GetInstance().GetChengjiuState5() == 1
            || UIValue.GetInstance().GetChengjiuState6() == 1
            || UIValue.GetInstance().GetChengjiuState7() == 1
            || UIValue.GetInstance().GetChengjiuState8() == 1
            || UIValue.GetInstance().GetChengjiuState9() == 1
            || UIValue.GetInstance().GetChengjiuState10() == 1
            || UIValue.GetInstance().GetChengjiuState11() == 1
            || UIValue.GetInstance().GetChengjiuState12() == 1
            || UIValue.GetInstance().GetChengjiuState13() == 1
            || UIValue.GetInstance().GetChengjiuState14() == 1
            || UIValue.GetInstance().GetChengjiuState15() == 1)
        {
            if (UIValue.GetInstance().IsChengjiuRed == false)
            {
                UIValue.GetInstance().IsChengjiuRed = true;
            }
        }
        else
        {
            if (UIValue.GetInstance().IsChengjiuRed == true)
            {
                UIValue.GetInstance().IsChengjiuRed = false;
            }
        }
    }

    // 设置声音挖开启
    public void SetSound(bool _isOpen)
    {
        // Enables or disables both AudioSources; UIValue.UseSound, which PlayElseSound checks, is
        // not changed here.
        if (_isOpen == true)
        {
            bgAudio.enabled = true;
            elseAudio.enabled = true;
        }
        else
        {
            bgAudio.enabled = false;
            elseAudio.enabled = false;
        }
    }

    // 播放背景音乐
    public void PlayBgSound()
    {
        // Ignores UseSound and always enables the source; calling it again restarts UIClip[0] from
        // the beginning.
        bgAudio.enabled = true;
        bgAudio.playOnAwake = true;
        bgAudio.loop = true;
        bgAudio.clip = SoundManager.GetInstance().UIClip[0];
        bgAudio.Play();
    }

    // 播放其他音乐
    public void PlayElseSound(int _id)
    {
        // Ids used in this class: 1 for arrows, 2 for confirm and Escape, 3 for rewards, 4 for
        // dialogs and tips; 0 is the music. An id outside UIClip throws.
        if (UIValue.GetInstance().UseSound == false)
        {
            return;
        }
        
        // PlayOneShot layers the effect without interrupting one already playing on elseAudio.
        elseAudio.PlayOneShot(SoundManager.GetInstance().UIClip[_id]);
    }
}
