/*
 * Moves a selection highlight between on-screen buttons in response to the arrow keys. Each frame,
 * Update asks UIManager which screen is current and calls that screen's handler. The handler turns
 * a released arrow key into a new value of the static index btn_num, then moves this object's
 * transform onto the button at that index in the screen's array. Some handlers also scroll or page
 * UIManager's grids, or call ShowHuodong, when the selection runs past an edge. The arrays come in
 * through the public properties, and btn_num is shared by all screens and instances, so its value
 * must be a valid index for whichever screen becomes current.
 */
using UnityEngine;

public class UISelect : MonoBehaviour
{
    /// <summary>
    /// Seconds counted up by AddTime and held at 1. Inside this class it only ever grows, so a
    /// reset to 0 has to come through the JiShiTime setter.
    /// </summary>
    private float jishiTime = 0;  //计时
	/// <summary>
	/// Reads or replaces the timer with no range check. A value above 1 is pulled back to 1 on the
	/// next AddTime call, and a negative value counts up from wherever it was set.
	/// </summary>
	public  float JiShiTime{
		set{
			jishiTime = value;		
		}
		get{
			return jishiTime;	
		}
	}
    /// <summary>
    /// Adds frame time until the timer reaches 1 second. The comparison comes before the addition,
    /// so the value can overshoot by one frame: at 0.99 with a 0.02 s frame it becomes 1.01, and
    /// only the following call clamps it to 1. Update calls this only for the screens listed in its
    /// switch, so the timer pauses on every other screen.
    /// </summary>
    void AddTime()
    {
        if (jishiTime >= 1)
        {
            jishiTime = 1;
        }
        else
        {
            jishiTime += Time.deltaTime;
        }
    }
	
    //功能
    public static int btn_num = 0;
    /// <summary>
    /// Cached transform of this object. Each Move method writes the highlight position through it,
    /// and Update parks it at (0, 500, 0) on the Zhujiemian screen.
    /// </summary>
    private Transform mTra;
    /// <summary>
    /// Sub-position from 0 to 2, used only by MoveForLiBao while btn_num is 0. Nothing here resets
    /// it, so coming back to that screen resumes from the last value.
    /// </summary>
    private int linshiNum;

    /// <summary>
    /// One button list per screen. A button's position in its array is the btn_num value the
    /// matching Move method uses for it, so reordering an array changes where each arrow key leads.
    /// </summary>
    private GameObject[] gongnengBtnArrays;
    private GameObject[] qiandaoBtnArrays;
    private GameObject[] startBtnArrays;
    private GameObject[] libaoBtnArrays;
    private GameObject[] renwuBtnArrays;
    private GameObject[] chengjiuBtnArrays;
    //转盘
    private GameObject[] mobaiheBtnArrays;
    private GameObject[] pifuStoreBtnArrays;
    private GameObject[] pifuMessageBtnArrays;
    private GameObject[] storeBtnArrays;
    /// <summary>
    /// Single-button targets such as this one, helpBtn and huodeBtn serve screens where the
    /// highlight sits on one button and the arrow keys change nothing.
    /// </summary>
    private GameObject paihangbangBtn;
    private GameObject[] jiesuanBtnArrays;
    private GameObject[] vipBtnArrays;
    private GameObject overBtn;
    private GameObject[] playerMessageBtn;
    private GameObject[] xuandiquBtn;
    private GameObject chengjiuMessageBtn;
    private GameObject helpBtn;
    private GameObject[] shengcunBtnArrays;
    private GameObject guizeBtn;
    private GameObject[] erciBtnArrays;
    private GameObject huodeBtn;

    /// <summary>
    /// Plain get/set pairs over the fields above. Nothing in this class assigns them, and each Move
    /// method returns before repositioning while its array is null, so the highlight stays put
    /// until outside code fills them in.
    /// </summary>
    public GameObject[] GongNengBtnArrays
    {
        get { return gongnengBtnArrays; }
        set { gongnengBtnArrays = value; }
    }
    public GameObject[] QianDaoBtnArrays
    {
        get { return qiandaoBtnArrays; }
        set { qiandaoBtnArrays = value; }
    }
    public GameObject[] StartBtnArrays
    {
        get { return startBtnArrays; }
        set { startBtnArrays = value; }
    }
    public GameObject[] LibaoBtnArrays
    {
        get { return libaoBtnArrays; }
        set { libaoBtnArrays = value; }
    }
    public GameObject[] RenwuBtnArrays
    {
        get { return renwuBtnArrays; }
        set { renwuBtnArrays = value; }
    }
    public GameObject[] ChengjiuBtnArrays
    {
        get { return chengjiuBtnArrays; }
        set { chengjiuBtnArrays = value; }
    }
    public GameObject[] MobaiheBtnArrays
    {
        get { return mobaiheBtnArrays; }
        set { mobaiheBtnArrays = value; }
    }
    public GameObject[] PifuStoreBtnArrays
    {
        get { return pifuStoreBtnArrays; }
        set { pifuStoreBtnArrays = value; }
    }
    public GameObject[] PifuMessageBtnArrays
    {
        get { return pifuMessageBtnArrays; }
        set { pifuMessageBtnArrays = value; }
    }
    public GameObject[] StoreBtnArrays
    {
        get { return storeBtnArrays; }
        set { storeBtnArrays = value; }
    }
	public GameObject PaihangbangBtn
    {
        get { return paihangbangBtn; }
        set { paihangbangBtn = value; }
    }
	public GameObject[] JiesuanBtnArrays
    {
        get { return jiesuanBtnArrays; }
        set { jiesuanBtnArrays = value; }
    }
	public GameObject[] VipBtnArrays
    {
        get { return vipBtnArrays; }
        set { vipBtnArrays = value; }
    }
    public GameObject OverBtn
    {
        get { return overBtn; }
        set { overBtn = value; }
    }
    public GameObject[] PlayerMessageBtn
    {
        get { return playerMessageBtn; }
        set { playerMessageBtn = value; }
    }
    public GameObject[] XuandiquBtn
    {
        get { return xuandiquBtn; }
        set { xuandiquBtn = value; }
    }
    public GameObject ChengjiuMessageBtn
    {
        get { return chengjiuMessageBtn; }
        set { chengjiuMessageBtn = value; }
    }
    public GameObject HelpBtn
    {
        get { return helpBtn; }
        set { helpBtn = value; }
    }
    public GameObject[] ShengcunBtnArrays
    {
        get { return shengcunBtnArrays; }
        set { shengcunBtnArrays = value; }
    }
	public GameObject GuizeBtn
    {
        get { return guizeBtn; }
        set { guizeBtn = value; }
    }
	public GameObject[] ErciBtnArrays
    {
        get { return erciBtnArrays; }
        set { erciBtnArrays = value; }
    }
    public GameObject HuodeBtn
    {
        get { return huodeBtn; }
        set { huodeBtn = value; }
    }


    /// <summary>
    /// Caches the transform and the UISprite for later use; Start reads the sprite, which relies on
    /// Awake having run first. The UISprite is expected on this same object.
    /// </summary>
    void Awake()
    {
        mTra = transform;
        select = GetComponent<UISprite>();
    }
	private UISprite select;
	/// <summary>
	/// On phones the highlight sprite is switched off, but Update keeps moving the transform, so
	/// the selection is still tracked while the sprite is hidden.
	/// </summary>
	void Start(){
		if(UIValue.GetInstance().IsPhone)
			
			select.enabled = false;
		else
			
			select.enabled = true;
	}
    // Update is called once per frame
    void Update()
    {
        // While UIManager reports IsShowTishi, the whole frame is skipped: no navigation, no
        // Delete key check and no repositioning for Zhujiemian.
        if (UIManager._instance.IsShowTishi)
            return;
        // Each listed screen advances the timer and then runs its own key map. Screens not listed,
        // such as Zhujiemian, leave btn_num untouched here.
        switch (UIManager._instance.NowUIType)
        {
            case UIManager.UIType.GongNeng: AddTime(); MoveForGongNeng(); break;
            case UIManager.UIType.QianDao: AddTime(); MoveForQianDao(); break;
            case UIManager.UIType.Start: AddTime();MoveForStart(); break;
            case UIManager.UIType.LiBao: AddTime();MoveForLiBao(); break;
            case UIManager.UIType.RenWu: AddTime();MoveForTask(); break;
            case UIManager.UIType.ChengJiu: AddTime(); MoveForChengJiu(); break;
            case UIManager.UIType.ZhuanPan: AddTime();  MoveForZhuanPan(); break;
            case UIManager.UIType.Store: AddTime();  MoveForStore(); break;
            case UIManager.UIType.PaiHangBang:  AddTime();  MoveForPaiHangBang(); break;
			case UIManager.UIType.Vip: AddTime(); MoveForVip(); break;
            case UIManager.UIType.Help: AddTime(); MoveForHelp(); break;
            case UIManager.UIType.ShengCunMoShi: AddTime(); MoveForShengCun(); break;
			case UIManager.UIType.ErCi:AddTime(); MoveForErCi(); break;
            case UIManager.UIType.HuoDe:AddTime(); MoveForHuoDe(); break;
            default: break;
        }
        // Checked on any screen once past the IsShowTishi guard, including screens with no case
        // above. GetKeyDown fires on the frame the key is pressed, whereas the navigation code
        // reacts to GetKeyUp on release.
        if (Input.GetKeyDown(KeyCode.Delete))
        {
            FlileData.GetInstance().DeleteFile();
        }
        // Runs after the switch on each frame the main screen is current, holding the highlight at
        // the fixed world position (0, 500, 0).
        if (UIManager._instance.NowUIType == UIManager.UIType.Zhujiemian)
        {
            mTra.position = new Vector3(0, 500, 0);
        }
    }

    /// <summary>
    /// 功能选项按键
    /// </summary>
    void MoveForGongNeng()
    {
        // Index layout: 0 to 3 are the top row; 4 to 13, 14 to 23 and 24 to 33 are three pages of
        // ten slots each, marked 单人, 双人 and 三人; 34 to 40 are the bottom row. The visible page is
        // read from XuanguanGrid's local x: 0, -1280 or -2560. Each arrow has its own if, so two
        // arrows released in one frame both apply, in the order Left, Right, Up, Down.
        if (Input.GetKeyUp(KeyCode.LeftArrow))
        {
            // Left steps back one slot. At the first slot of the 双人 or 三人 page it calls
            // ChangeXuanguan and lands on the previous page's last slot. At slot 4 it wraps to 13
            // on the same page. The top row goes 0→3→1→0, and 2 also goes to 1.
            switch (btn_num)
            {
                case 0: btn_num = 3; break;//继续游戏
                case 1: btn_num = 0; break;
                case 2: btn_num = 1; break;
                case 3: btn_num = 1; break;//新的游戏
                case 4: btn_num = 13; break;//单人
                case 5: btn_num = 4; break;
                case 6: btn_num = 5; break;
                case 7: btn_num = 6; break;
                case 8: btn_num = 7; break;
                case 9: btn_num = 8; break;
                case 10: btn_num = 9; break;
                case 11: btn_num = 10; break;
                case 12: btn_num = 11; break;
                case 13: btn_num = 12; break;
				// Going from the 双人 page back to the 单人 page. The arguments are the x offsets of
				// those two pages, the same values the Up and Down cases compare against.
				// ShowLeft(false) undoes the ShowLeft(true) issued when Right entered slot 14.
				case 14: UIManager._instance.ChangeXuanguan(-1280,0); UIManager._instance.GongnengObj.GetComponent<GongNengitemUI>().ShowLeft(false); btn_num = 13; break;//双人
                case 15: btn_num = 14; break;
                case 16: btn_num = 15; break;
                case 17: btn_num = 16; break;
                case 18: btn_num = 17; break;
                case 19: btn_num = 18; break;
                case 20: btn_num = 19; break;
                case 21: btn_num = 20; break;
                case 22: btn_num = 21; break;
                case 23: btn_num = 22; break;
				// Going from the 三人 page back to the 双人 page. Both ShowLeft and ShowRight get true
				// here, while the first page leaves with ShowLeft(false) and the last page is
				// entered with ShowRight(false).
				case 24: UIManager._instance.ChangeXuanguan(-2560 ,-1280); UIManager._instance.GongnengObj.GetComponent<GongNengitemUI>().ShowLeft(true);UIManager._instance.GongnengObj.GetComponent<GongNengitemUI>().ShowRight(true);  btn_num = 23; break;//三人
                case 25: btn_num = 24; break;
                case 26: btn_num = 25; break;
                case 27: btn_num = 26; break;
                case 28: btn_num = 27; break;
                case 29: btn_num = 28; break;
                case 30: btn_num = 29; break;
                case 31: btn_num = 30; break;
                case 32: btn_num = 31; break;
                case 33: btn_num = 32; break;
                // The bottom row wraps: Left from its first slot, 34, goes to its last, 40.
                case 34: btn_num = 40; break;
                case 35: btn_num = 34; break;
                case 36: btn_num = 35; break;
                case 37: btn_num = 36; break;
                case 38: btn_num = 37; break;
                case 39: btn_num = 38; break;
                case 40: btn_num = 39; break;
                default: break;
            }
        }
        if (Input.GetKeyUp(KeyCode.RightArrow))
        {
            // Right mirrors Left: one slot forward, a page change at 13 and 23, and wraps from 33
            // to 24 and from 40 to 34. The top row cycles 0→1→3→0, and 2 also goes to 3.
            switch (btn_num)
            {
                case 0: btn_num = 1; break;//继续游戏
                case 1: btn_num = 3; break;
                case 2: btn_num = 3; break;
                case 3: btn_num = 0; break;//新的游戏
                case 4: btn_num = 5; break;//单人
                case 5: btn_num = 6; break;
                case 6: btn_num = 7; break;
                case 7: btn_num = 8; break;
                case 8: btn_num = 9; break;
                case 9: btn_num = 10; break;
                case 10: btn_num = 11; break;
                case 11: btn_num = 12; break;
                case 12: btn_num = 13; break;
				// Entering the 双人 page from the last slot of the 单人 page, with the grid moved from
				// offset 0 to -1280.
				case 13: UIManager._instance.ChangeXuanguan(0,-1280); UIManager._instance.GongnengObj.GetComponent<GongNengitemUI>().ShowLeft(true); btn_num = 14; break;//双人
                case 14: btn_num = 15; break;
                case 15: btn_num = 16; break;
                case 16: btn_num = 17; break;
                case 17: btn_num = 18; break;
                case 18: btn_num = 19; break;
                case 19: btn_num = 20; break;
                case 20: btn_num = 21; break;
                case 21: btn_num = 22; break;
                case 22: btn_num = 23; break;
				// Entering the 三人 page. The ShowRight(false) here is reversed by ShowRight(true)
				// when Left leaves slot 24.
				case 23: UIManager._instance.ChangeXuanguan(-1280,-2560); UIManager._instance.GongnengObj.GetComponent<GongNengitemUI>().ShowRight(false); btn_num = 24; break;//三人
                case 24: btn_num = 25; break;
                case 25: btn_num = 26; break;
                case 26: btn_num = 27; break;
                case 27: btn_num = 28; break;
                case 28: btn_num = 29; break;
                case 29: btn_num = 30; break;
                case 30: btn_num = 31; break;
                case 31: btn_num = 32; break;
                case 32: btn_num = 33; break;
                case 33: btn_num = 24; break;
                case 34: btn_num = 35; break;
                case 35: btn_num = 36; break;
                case 36: btn_num = 37; break;
                case 37: btn_num = 38; break;
                case 38: btn_num = 39; break;
                case 39: btn_num = 40; break;
                case 40: btn_num = 34; break;
                default:break;
            }
        }
        if (Input.GetKeyUp(KeyCode.UpArrow))
        {
            // Up sends the top row to the bottom row (0→34, 1→36, 2→38, 3→40). It sends page slots
            // to the top row by column: the first five to 0, the next two to 1, the last three to
            // 3. It sends the bottom row into whichever page the grid currently shows.
            switch (btn_num)
            {
                case 0: btn_num = 34; break;//继续游戏
                case 1: btn_num = 36; break;
                case 2: btn_num = 38; break;
                case 3: btn_num = 40; break;//新的游戏
                case 4: btn_num = 0; break;//单人
                case 5: btn_num = 0; break;
                case 6: btn_num = 0; break;
                case 7: btn_num = 0; break;
                case 8: btn_num = 0; break;
                case 9: btn_num = 1; break;
                case 10: btn_num = 1; break;
                case 11: btn_num = 3; break;
                case 12: btn_num = 3; break;
                case 13: btn_num = 3; break;
                case 14: btn_num = 0; break;//双人
                case 15: btn_num = 0; break;
                case 16: btn_num = 0; break;
                case 17: btn_num = 0; break;
                case 18: btn_num = 0; break;
                case 19: btn_num = 1; break;
                case 20: btn_num = 1; break;
                case 21: btn_num = 3; break;
                case 22: btn_num = 3; break;
                case 23: btn_num = 3; break;
                case 24: btn_num = 0; break;//三人
                case 25: btn_num = 0; break;
                case 26: btn_num = 0; break;
                case 27: btn_num = 0; break;
                case 28: btn_num = 0; break;
                case 29: btn_num = 1; break;
                case 30: btn_num = 1; break;
                case 31: btn_num = 3; break;
                case 32: btn_num = 3; break;
                case 33: btn_num = 3; break;
                // The target depends on the grid's exact offset: with XuanguanGrid at (-1280, 0,
                // 0), slot 34 goes to 14. Unity's Vector3 == tolerates only a tiny difference, so
                // at any offset other than the three listed no branch matches and btn_num stays
                // 34.
                case 34:
                        if(UIManager._instance.XuanguanGrid.transform.localPosition == new Vector3(0,0,0))
                        {
                            btn_num = 4; 
                        }
                        else if(UIManager._instance.XuanguanGrid.transform.localPosition == new Vector3(-1280,0,0))
                        {
                            btn_num = 14; break;//双人
                        }
                        else if(UIManager._instance.XuanguanGrid.transform.localPosition == new Vector3(-2560,0,0))
                        {
                            btn_num = 24; break;//三人
                        }
                    break;
                case 35:
                    if(UIManager._instance.XuanguanGrid.transform.localPosition == new Vector3(0,0,0))
                    {
                        btn_num = 6;
                    }
                    else if(UIManager._instance.XuanguanGrid.transform.localPosition == new Vector3(-1280,0,0))
                    {
                        btn_num = 16;break;//双人
                    }
                    else if(UIManager._instance.XuanguanGrid.transform.localPosition == new Vector3(-2560,0,0))
                    {
                        btn_num = 26;break;//三人
                    }
                    break;
                case 36:
                    if(UIManager._instance.XuanguanGrid.transform.localPosition == new Vector3(0,0,0))
                    {
                        btn_num = 7;
                    }
                    else if(UIManager._instance.XuanguanGrid.transform.localPosition == new Vector3(-1280,0,0))
                    {
                        btn_num = 17;break;//双人
                    }
                    else if(UIManager._instance.XuanguanGrid.transform.localPosition == new Vector3(-2560,0,0))
                    {
                        btn_num = 27;break;//三人
                    }
                    break;
                case 37:
                    if(UIManager._instance.XuanguanGrid.transform.localPosition == new Vector3(0,0,0))
                    {
                        btn_num = 8;
                    }
                    else if(UIManager._instance.XuanguanGrid.transform.localPosition == new Vector3(-1280,0,0))
                    {
                        btn_num = 18;break;//双人
                    }
                    else if(UIManager._instance.XuanguanGrid.transform.localPosition == new Vector3(-2560,0,0))
                    {
                        btn_num = 28;break;//三人
                    }
                    break;
                case 38:
                    if(UIManager._instance.XuanguanGrid.transform.localPosition == new Vector3(0,0,0))
                    {
                        btn_num = 9;
                    }
                    else if(UIManager._instance.XuanguanGrid.transform.localPosition == new Vector3(-1280,0,0))
                    {
                        btn_num = 19;break;//双人
                    }
                    else if(UIManager._instance.XuanguanGrid.transform.localPosition == new Vector3(-2560,0,0))
                    {
                        btn_num = 29;break;//三人
                    }
                    break;
                case 39:
                    if(UIManager._instance.XuanguanGrid.transform.localPosition == new Vector3(0,0,0))
                    {
                        btn_num = 10;
                    }
                    else if(UIManager._instance.XuanguanGrid.transform.localPosition == new Vector3(-1280,0,0))
                    {
                        btn_num = 20;break;//双人
                    }
                    else if(UIManager._instance.XuanguanGrid.transform.localPosition == new Vector3(-2560,0,0))
                    {
                        btn_num = 30;break;//三人
                    }
                    break;
                // Slot 40 maps to the last slot of the visible page: 13, 23 or 33.
                case 40:
                    if(UIManager._instance.XuanguanGrid.transform.localPosition == new Vector3(0,0,0))
                    {
                        btn_num = 13;
                    }
                    else if(UIManager._instance.XuanguanGrid.transform.localPosition == new Vector3(-1280,0,0))
                    {
                        btn_num = 23;break;//双人
                    }
                    else if(UIManager._instance.XuanguanGrid.transform.localPosition == new Vector3(-2560,0,0))
                    {
                        btn_num = 33;break;//三人
                    }
                    break;
                default: break;
            }
        }
        if (Input.GetKeyUp(KeyCode.DownArrow))
        {
            // Down sends the top row into the visible page: 0 to its first slot, 1 to its sixth, 2
            // and 3 to its last. It sends page slots to the bottom row by column, and the bottom
            // row back to the top row (34–36 to 0, 37–38 to 1, 39–40 to 3).
            switch (btn_num)
            {
                // Example: grid at (-2560, 0, 0) and btn_num 0. Down gives 24, Down again gives
                // 34, and a third Down gives 0, closing the vertical loop.
                case 0: 
                    if(UIManager._instance.XuanguanGrid.transform.localPosition == new Vector3(0,0,0))
                    {
                        btn_num = 4;
                    }
                    else if(UIManager._instance.XuanguanGrid.transform.localPosition == new Vector3(-1280,0,0))
                    {
                        btn_num = 14; break;//双人
                    }
                    else if(UIManager._instance.XuanguanGrid.transform.localPosition == new Vector3(-2560,0,0))
                    {
                        btn_num = 24; break;//三人
                    }
                    break;//继续游戏
                case 1: 
                    if(UIManager._instance.XuanguanGrid.transform.localPosition == new Vector3(0,0,0))
                    {
                        btn_num = 9; 
                    }
                    else if(UIManager._instance.XuanguanGrid.transform.localPosition == new Vector3(-1280,0,0))
                    {
                        btn_num = 19; break;//双人
                    }
                    else if(UIManager._instance.XuanguanGrid.transform.localPosition == new Vector3(-2560,0,0))
                    {
                        btn_num = 29; break;//三人
                    }
                    break;
                case 2: 
                    if(UIManager._instance.XuanguanGrid.transform.localPosition == new Vector3(0,0,0))
                    {
                        btn_num = 13; 
                    }
                    else if(UIManager._instance.XuanguanGrid.transform.localPosition == new Vector3(-1280,0,0))
                    {
                        btn_num = 23; break;//双人
                    }
                    else if(UIManager._instance.XuanguanGrid.transform.localPosition == new Vector3(-2560,0,0))
                    {
                        btn_num = 33; break;//三人
                    }
                    break;
                case 3: 
                    if(UIManager._instance.XuanguanGrid.transform.localPosition == new Vector3(0,0,0))
                    {
                        btn_num = 13; 
                    }
                    else if(UIManager._instance.XuanguanGrid.transform.localPosition == new Vector3(-1280,0,0))
                    {
                        btn_num = 23; break;//双人
                    }
                    else if(UIManager._instance.XuanguanGrid.transform.localPosition == new Vector3(-2560,0,0))
                    {
                        btn_num = 33; break;//三人
                    }
                    break;//新的游戏
                case 4:  btn_num = 34; break;//单人
                case 5:  btn_num = 35; break;
                case 6:  btn_num = 35; break;
                case 7:  btn_num = 36; break;
                case 8:  btn_num = 37; break;
                case 9:  btn_num = 38; break;
                case 10: btn_num = 39; break;
                case 11: btn_num = 39; break;
                case 12: btn_num = 40; break;
                case 13: btn_num = 40; break;
				case 14: btn_num = 34; break;//双人
                case 15: btn_num = 35; break;
                case 16: btn_num = 35; break;
                case 17: btn_num = 36; break;
                case 18: btn_num = 37; break;
                case 19: btn_num = 38; break;
                case 20: btn_num = 39; break;
                case 21: btn_num = 39; break;
                case 22: btn_num = 40; break;
				case 23: btn_num = 40; break;
                case 24: btn_num = 34; break;//三人
                case 25: btn_num = 35; break;
                case 26: btn_num = 35; break;
                case 27: btn_num = 36; break;
                case 28: btn_num = 37; break;
                case 29: btn_num = 38; break;
                case 30: btn_num = 39; break;
                case 31: btn_num = 39; break;
				case 32: btn_num = 40; break;
                case 33: btn_num = 40; break;
                case 34: btn_num = 0; break;
                case 35: btn_num = 0; break;
                case 36: btn_num = 0; break;
                case 37: btn_num = 1; break;
                case 38: btn_num = 1; break;
                case 39: btn_num = 3; break;
                case 40: btn_num = 3; break;
                default: break;
            }
        }
        // GongNengBtnArrays must hold an entry for each index reached above, 0 through 40, or this
        // lookup goes out of range.
        if (GongNengBtnArrays == null)
            return;
        mTra.position = GongNengBtnArrays[btn_num].transform.position;
    }
    /// <summary>
    /// 签到按键
    /// </summary>
    void MoveForQianDao()
    {
        // Indices 0, 3, 4, 5 and 6 are linked by the arrow keys. Right runs 0→3→5→0 and Left runs
        // the reverse, 4 joins the cycle at 0 or 5, and 6 leads back to 0. No key here moves away
        // from 1 or 2, which Up and Down reach from 0.
        if (Input.GetKeyUp(KeyCode.LeftArrow))
        {
            switch (btn_num)
            {
                case 0: btn_num = 5; break;//点击签到
                case 1: break;
                case 2: break;
                case 3: btn_num = 0; break;//领取vip奖品
                case 4: btn_num = 0; break;
                case 5: btn_num = 3; break;//购买vip特权
                case 6: btn_num = 0; break;
                default: break;
            }
        }
        if (Input.GetKeyUp(KeyCode.RightArrow))
        {
            switch (btn_num)
            {
                case 0: btn_num = 3; break;//点击签到
                case 1: break;
                case 2: break;
                case 3: btn_num = 5; break;//领取vip奖品
                case 4: btn_num = 5; break;
                case 5: btn_num = 0; break;//购买vip特权
                case 6: btn_num = 0; break;
                default: break;
            }
        }
        if (Input.GetKeyUp(KeyCode.UpArrow))
        {
            switch (btn_num)
            {
                // Leaving 0 upward calls ShowHuodong with 3 and parks the index at 2; Down below
                // uses 2 and index 1. MoveForTask and MoveForChengJiu make the same kind of call
                // with other argument pairs.
                case 0: UIManager._instance.ShowHuodong(true, 3);btn_num = 2; break;//点击签到
                case 1: break;
                case 2: break;
                case 3: btn_num = 6; break;//领取vip奖品
                case 4: btn_num = 3; break;
                case 5: btn_num = 6; break;//购买vip特权
                case 6: btn_num = 5; break;
                default: break;
            }
        }
        if (Input.GetKeyUp(KeyCode.DownArrow))
        {
            switch (btn_num)
            {
                case 0: UIManager._instance.ShowHuodong(true, 2);btn_num = 1; break;//点击签到
                case 1: break;
                case 2: break;
                case 3: btn_num = 4; break;//领取vip奖品
                case 4: btn_num = 6; break;
                case 5: btn_num = 6; break;//购买vip特权
                case 6: btn_num = 5; break;
                default: break;
            }
        }
        // QianDaoBtnArrays needs entries for indices 0 to 6.
        if (QianDaoBtnArrays == null)
            return;
        mTra.position = QianDaoBtnArrays[btn_num].transform.position;
    }
    /// <summary>
    /// 开始连线
    /// </summary>
    void MoveForStart()
    {
        // Three targets in a loop. Left or Up steps back (0→2→1→0), Right or Down steps forward.
        // Releasing one key from each pair in the same frame steps back and then forward, ending
        // where it started.
        if (Input.GetKeyUp(KeyCode.LeftArrow) || Input.GetKeyUp(KeyCode.UpArrow))
        {
            switch (btn_num)
            {
                case 0: btn_num = 2; break;
                case 1: btn_num = 0; break;
                case 2: btn_num = 1; break;
                default: break;
            }
        }
        if (Input.GetKeyUp(KeyCode.RightArrow) || Input.GetKeyUp(KeyCode.DownArrow))
        {
            switch (btn_num)
            {
				case 0: btn_num = 1; break;
                case 1: btn_num = 2; break;
				case 2: btn_num = 0; break;
                default: break;
            }
        }
        // StartBtnArrays needs entries for indices 0 to 2.
        if (StartBtnArrays == null)
            return;
        mTra.position = StartBtnArrays[btn_num].transform.position;
    }
    /// <summary>
    /// 礼包按键
    /// </summary>
    void MoveForLiBao()
    {
		// btn_num 0 is a three-way carousel tracked by linshiNum; 1 is a single other target. On
		// 0, Left and Right rotate linshiNum and pass Change the new linshiNum plus 1, with true
		// for Left and false for Right. For example, Left at linshiNum 0 sets it to 2 and calls
		// Change(3, true). On 1, either key goes back to 0.
		if (Input.GetKeyUp(KeyCode.LeftArrow))
		{
			switch (btn_num)
			{
				case 0:
					if(linshiNum == 0){
						linshiNum = 2;
						UIManager._instance.LibaoItem.Change(3,true);
					}
					else if(linshiNum == 1){
						linshiNum = 0;
						UIManager._instance.LibaoItem.Change(1,true);
					}
					else if(linshiNum == 2){
						linshiNum = 1;
						UIManager._instance.LibaoItem.Change(2,true);
					}
				break;
				case 1: btn_num = 0; break;
				default: break;
			}
		}
	
		if (Input.GetKeyUp(KeyCode.RightArrow))
		{
			switch (btn_num)
			{
				case 0: 
					if(linshiNum == 0){
						linshiNum = 1;
						UIManager._instance.LibaoItem.Change(2,false);
					}
					else if(linshiNum == 1){
						linshiNum = 2;
						UIManager._instance.LibaoItem.Change(3,false);
					}
					else if(linshiNum == 2){
						linshiNum = 0;
						UIManager._instance.LibaoItem.Change(1,false);
					}
				break;
				case 1: btn_num = 0; break;
				default: break;
		}
	}
    // Up and Down both just toggle between 0 and 1. linshiNum is not touched, so the carousel
    // keeps its place while the highlight is on 1.
    if (Input.GetKeyUp(KeyCode.UpArrow))
    {
        switch (btn_num)
        {
            case 0: btn_num = 1; break;
            case 1: btn_num = 0; break;
            default: break;
        }
    }
    if (Input.GetKeyUp(KeyCode.DownArrow))
    {
        switch (btn_num)
        {
            case 0: btn_num = 1; break;
            case 1: btn_num = 0; break;
            default: break;
        }
    }
    // LibaoBtnArrays needs entries for indices 0 and 1.
    if (LibaoBtnArrays == null)
        return;
    mTra.position = LibaoBtnArrays[btn_num].transform.position;
    }
    /// <summary>
    /// task按键
    /// </summary>
    void MoveForTask()
    {
        // Index 1 is a hub; 0 and 2 are exits that no key here leaves. Index 3 sits above a row of
        // 4 to 8 and above a scrolling list whose visible rows are 9, 10 and 11. Left and Right
        // walk the row 4–8 and leave it to 1 at either end. From 1 either key goes to 9, and from
        // 3 or 9–11 either key goes to 1.
        if (Input.GetKeyUp(KeyCode.LeftArrow))
        {
            switch (btn_num)
            {
                case 0: break;
                case 1: btn_num = 9; break;
                case 2: break;
                case 3: btn_num = 1; break;
                case 4: btn_num = 1; break;
                case 5: btn_num = 4; break;
                case 6: btn_num = 5; break;
                case 7: btn_num = 6; break;
                case 8: btn_num = 7; break;
                case 9: btn_num = 1; break;
                case 10: btn_num = 1; break;
                case 11: btn_num = 1; break;
                default: break;
            }
        }
        if (Input.GetKeyUp(KeyCode.RightArrow))
        {
            switch (btn_num)
            {
                case 0: break;
                case 1: btn_num = 9; break;
                case 2: break;
                case 3: btn_num = 1; break;
                case 4: btn_num = 5; break;
                case 5: btn_num = 6; break;
                case 6: btn_num = 7; break;
                case 7: btn_num = 8; break;
                case 8: btn_num = 1; break;
                case 9: btn_num = 1; break;
                case 10: btn_num = 1; break;
                case 11: btn_num = 1; break;
                default: break;
            }
        }
        if (Input.GetKeyUp(KeyCode.UpArrow))
        {
            switch (btn_num)
            {
                case 0: break;
                // Leaving the hub upward calls ShowHuodong(true, 1) and puts the list back at its
                // top offset, y 22.
                case 1: 
                    btn_num = 0; 
                    UIManager._instance.ShowHuodong(true, 1);
                    UIManager._instance.RenwuGridTra.localPosition = new Vector3(-300,22,0);
                    break;
                case 2: break;
                case 3: btn_num = 11; break;
                case 4: btn_num = 3; break;
                case 5: btn_num = 3; break;
                case 6: btn_num = 3; break;
                case 7: btn_num = 3; break;
                case 8: btn_num = 3; break;
                // While the list is scrolled, Up from the first visible row scrolls instead of
                // moving: at y 176 or 99 it subtracts 77 and stays on 9. Only at y 22 does it
                // leave, to index 4. Any other y matches no branch and nothing changes.
                case 9: 
                    if(UIManager._instance.RenwuGridTra.localPosition == new Vector3(-300,22,0))
                    {
                        btn_num = 4;
                    }
                    else if(UIManager._instance.RenwuGridTra.localPosition == new Vector3(-300,99,0))
                    {
                        btn_num = 9; UIManager._instance.RenwuGridTra.localPosition -= new Vector3(0,77,0);
                    }
                    else if(UIManager._instance.RenwuGridTra.localPosition == new Vector3(-300,176,0))
                    {
                        btn_num = 9; UIManager._instance.RenwuGridTra.localPosition -= new Vector3(0,77,0);
                    }
                        break;
                case 10: btn_num = 9; break;
                case 11: btn_num = 10; break;
                default: break;
            }
        }
        if (Input.GetKeyUp(KeyCode.DownArrow))
        {
            switch (btn_num)
            {
                case 0: break;
                // Leaving the hub downward calls ShowHuodong(true, 3), goes to exit 2, and resets
                // the list offset to y 22.
                case 1: 
                    btn_num = 2; 
                    UIManager._instance.ShowHuodong(true, 3);
                    UIManager._instance.RenwuGridTra.localPosition = new Vector3(-300,22,0);
                    break;
                case 2: break;
                case 3: btn_num = 8; break;
                case 4: btn_num = 9; break;
                case 5: btn_num = 9; break;
                case 6: btn_num = 9; break;
                case 7: btn_num = 9; break;
                case 8: btn_num = 9; break;
                case 9: btn_num = 10; break;
                case 10: btn_num = 11; break;
                // Down from the last visible row scrolls by 77 until the list reaches y 176, then
                // wraps to 3. Example: at y 22 on index 11, Down gives y 99, Down gives y 176, and
                // a third Down gives index 3 with y left at 176.
                case 11: 
                        if(UIManager._instance.RenwuGridTra.localPosition == new Vector3(-300,22,0))
                        {
                            btn_num = 11; UIManager._instance.RenwuGridTra.localPosition += new Vector3(0,77,0);
                        }
                        else if(UIManager._instance.RenwuGridTra.localPosition == new Vector3(-300,99,0))
                        {
                            btn_num = 11; UIManager._instance.RenwuGridTra.localPosition += new Vector3(0,77,0);
                        }
                        else if(UIManager._instance.RenwuGridTra.localPosition == new Vector3(-300,176,0))
                        {
                            btn_num = 3; 
                        }
                        break;
                default: break;
            }
        }
        // RenwuBtnArrays needs entries for indices 0 to 11.
        if (RenwuBtnArrays == null)
            return;
        mTra.position = RenwuBtnArrays[btn_num].transform.position;
    }
    /// <summary>
    /// chengjiu按键
    /// </summary>
    void MoveForChengJiu()
    {
        // Left and Right share one map: from 2 both go to 4, and from any of 3 to 7 both return to
        // 2. 0 and 1 have no moves. Index 3 sits above the visible list rows 4 to 7.
        if (Input.GetKeyUp(KeyCode.LeftArrow))
        {
            switch (btn_num)
            {
                case 0: break;
                case 1: break;
                case 2: btn_num = 4; break;
                case 3: btn_num = 2; break;
                case 4: btn_num = 2; break;
                case 5: btn_num = 2; break;
                case 6: btn_num = 2; break;
                case 7: btn_num = 2; break;
                default: break;
            }
        }
        if (Input.GetKeyUp(KeyCode.RightArrow))
        {
            switch (btn_num)
            {
                case 0: break;
                case 1: break;
                case 2: btn_num = 4; break;
                case 3: btn_num = 2; break;
                case 4: btn_num = 2; break;
                case 5: btn_num = 2; break;
                case 6: btn_num = 2; break;
                case 7: btn_num = 2; break;
                default: break;
            }
        }
        if (Input.GetKeyUp(KeyCode.UpArrow))
        {
            switch (btn_num)
            {
                case 0: break;
                case 1: break;
                // Up from 2 calls ShowHuodong(true, 2), moves to 1, and resets the list offset to
                // y 130.
                case 2: 
                    btn_num = 1; 
                    UIManager._instance.ShowHuodong(true, 2);
                    UIManager._instance.ChengjiuGridTra.localPosition = new Vector3(-300,130,0);
                    break;
                case 3: btn_num = 7; break;
                // ChengjiuGridTra's y runs from 130 to 1076 in steps of 86, twelve offsets in all.
                // Up from the first visible row scrolls back one step while y is above 130, and
                // only at 130 moves to 3. The test is exact float equality. It holds because y
                // starts at 130 and each step adds or subtracts the whole number 86; any other y
                // leaves everything unchanged.
                case 4: 
                    if(UIManager._instance.ChengjiuGridTra.localPosition.y == 130)
                    {
                        btn_num = 3;
                    }
                    else if(UIManager._instance.ChengjiuGridTra.localPosition.y == 216)
                    {
                        btn_num = 4;UIManager._instance.ChengjiuGridTra.localPosition -= new Vector3(0,86,0);
                    }
                    else if(UIManager._instance.ChengjiuGridTra.localPosition.y == 302)
                    {
                        btn_num = 4;UIManager._instance.ChengjiuGridTra.localPosition -= new Vector3(0,86,0);
                    }
                    else if(UIManager._instance.ChengjiuGridTra.localPosition.y == 388)
                    {
                        btn_num = 4;UIManager._instance.ChengjiuGridTra.localPosition -= new Vector3(0,86,0);
                    }
                    else if(UIManager._instance.ChengjiuGridTra.localPosition.y == 474)
                    {
                        btn_num = 4;UIManager._instance.ChengjiuGridTra.localPosition -= new Vector3(0,86,0);
                    }
                    else if(UIManager._instance.ChengjiuGridTra.localPosition.y == 560)
                    {
                        btn_num = 4;UIManager._instance.ChengjiuGridTra.localPosition -= new Vector3(0,86,0);
                    }
                    else if(UIManager._instance.ChengjiuGridTra.localPosition.y == 646)
                    {
                        btn_num = 4;UIManager._instance.ChengjiuGridTra.localPosition -= new Vector3(0,86,0);
                    }
                    else if(UIManager._instance.ChengjiuGridTra.localPosition.y == 732)
                    {
                        btn_num = 4;UIManager._instance.ChengjiuGridTra.localPosition -= new Vector3(0,86,0);
                    }
                    else if(UIManager._instance.ChengjiuGridTra.localPosition.y == 818)
                    {
                        btn_num = 4;UIManager._instance.ChengjiuGridTra.localPosition -= new Vector3(0,86,0);
                    }
                    else if(UIManager._instance.ChengjiuGridTra.localPosition.y == 904)
                    {
                        btn_num = 4;UIManager._instance.ChengjiuGridTra.localPosition -= new Vector3(0,86,0);
                    }
                    else if(UIManager._instance.ChengjiuGridTra.localPosition.y == 990)
                    {
                        btn_num = 4;UIManager._instance.ChengjiuGridTra.localPosition -= new Vector3(0,86,0);
                    }
                    else if(UIManager._instance.ChengjiuGridTra.localPosition.y == 1076)
                    {
                        btn_num = 4;UIManager._instance.ChengjiuGridTra.localPosition -= new Vector3(0,86,0);
                    }
                    break;
                case 5: btn_num = 4;  break;
                case 6: btn_num = 5; break;
                case 7: btn_num = 6; break;
                default: break;
            }
        }
        if (Input.GetKeyUp(KeyCode.DownArrow))
        {
            switch (btn_num)
            {
                case 0: break;
                case 1: break;
                case 2: 
                        // Down from 2 calls ShowHuodong(true, 1), moves to 0, and resets the list
                        // offset to y 130.
                        btn_num = 0; 
                        UIManager._instance.ShowHuodong(true, 1);
                        UIManager._instance.ChengjiuGridTra.localPosition = new Vector3(-300,130,0);
                        break;
                case 3: btn_num = 4; break;
                case 4: btn_num = 5; break;
                case 5: btn_num = 6; break;
                case 6: btn_num = 7; break;
                // Down from the last visible row scrolls forward one step until y reaches 1076,
                // then wraps to 3 without resetting y. Example: at y 990 on index 7, Down gives y
                // 1076, and Down again gives index 3.
                case 7: 
                    if(UIManager._instance.ChengjiuGridTra.localPosition.y == 130)
                    {
                        btn_num = 7;UIManager._instance.ChengjiuGridTra.localPosition += new Vector3(0,86,0);
                    }
                    else if(UIManager._instance.ChengjiuGridTra.localPosition.y == 216)
                    {
                        btn_num = 7;UIManager._instance.ChengjiuGridTra.localPosition += new Vector3(0,86,0);
                    }
                    else if(UIManager._instance.ChengjiuGridTra.localPosition.y == 302)
                    {
                        btn_num = 7;UIManager._instance.ChengjiuGridTra.localPosition += new Vector3(0,86,0);
                    }
                    else if(UIManager._instance.ChengjiuGridTra.localPosition.y == 388)
                    {
                        btn_num = 7;UIManager._instance.ChengjiuGridTra.localPosition += new Vector3(0,86,0);
                    }
                    else if(UIManager._instance.ChengjiuGridTra.localPosition.y == 474)
                    {
                        btn_num = 7;UIManager._instance.ChengjiuGridTra.localPosition += new Vector3(0,86,0);
                    }
                    else if(UIManager._instance.ChengjiuGridTra.localPosition.y == 560)
                    {
                        btn_num = 7;UIManager._instance.ChengjiuGridTra.localPosition += new Vector3(0,86,0);
                    }
                    else if(UIManager._instance.ChengjiuGridTra.localPosition.y == 646)
                    {
                        btn_num = 7;UIManager._instance.ChengjiuGridTra.localPosition += new Vector3(0,86,0);
                    }
                    else if(UIManager._instance.ChengjiuGridTra.localPosition.y == 732)
                    {
                        btn_num = 7;UIManager._instance.ChengjiuGridTra.localPosition += new Vector3(0,86,0);
                    }
                    else if(UIManager._instance.ChengjiuGridTra.localPosition.y == 818)
                    {
                        btn_num = 7;UIManager._instance.ChengjiuGridTra.localPosition += new Vector3(0,86,0);
                    }
                    else if(UIManager._instance.ChengjiuGridTra.localPosition.y == 904)
                    {
                        btn_num = 7;UIManager._instance.ChengjiuGridTra.localPosition += new Vector3(0,86,0);
                    }
                    else if(UIManager._instance.ChengjiuGridTra.localPosition.y == 990)
                    {
                        btn_num = 7;UIManager._instance.ChengjiuGridTra.localPosition += new Vector3(0,86,0);
                    }
                    else if(UIManager._instance.ChengjiuGridTra.localPosition.y == 1076)
                    {
                        btn_num = 3;
                    }
                    break;
                default: break;
            }
        }
        // ChengjiuBtnArrays needs entries for indices 0 to 7.
        if (ChengjiuBtnArrays == null)
            return;
        mTra.position = ChengjiuBtnArrays[btn_num].transform.position;
    }
    /// <summary>
    /// 摸白鹤
    /// </summary>
    void MoveForZhuanPan()
    {
        // The same three-way loop as MoveForStart, over MobaiheBtnArrays: Up or Left steps back,
        // Down or Right steps forward.
        if (Input.GetKeyUp(KeyCode.UpArrow) || Input.GetKeyUp(KeyCode.LeftArrow))
        {
            switch (btn_num)
            {
                case 0: btn_num = 2; break;
                case 1: btn_num = 0; break;
                case 2: btn_num = 1; break;
                default: break;
            }
        }
        if (Input.GetKeyUp(KeyCode.DownArrow) || Input.GetKeyUp(KeyCode.RightArrow))
        {
            switch (btn_num)
            {
                case 0: btn_num = 1; break;
                case 1: btn_num = 2; break;
                case 2: btn_num = 0; break;
                default: break;
            }
        }
        if (MobaiheBtnArrays == null)
            return;
        mTra.position = MobaiheBtnArrays[btn_num].transform.position;
    }   
    /// <summary>
    /// 积木商店
    /// </summary>
    void MoveForStore()
    {
        // Indices 0 to 3 form a row that Left and Right cycle through; 4 and 5 sit off that row.
        // Up from the row goes to 4 and Down goes to 5. 4 and 5 link to each other and to the
        // row's ends: Left from 4 and Right from 5 lead to 0, while Down from 4 and Up from 5 lead
        // to 3.
        if (Input.GetKeyUp(KeyCode.LeftArrow))
        {
            switch (btn_num)
            {
                case 0: btn_num = 3; break;
                case 1: btn_num = 0; break;
                case 2: btn_num = 1; break;
                case 3: btn_num = 2; break;
                case 4: btn_num = 0; break;
                case 5: btn_num = 4; break;
                default: break;
            }
        }
        if (Input.GetKeyUp(KeyCode.RightArrow))
        {
            switch (btn_num)
            {
                case 0: btn_num = 1; break;
                case 1: btn_num = 2; break;
                case 2: btn_num = 3; break;
                case 3: btn_num = 0; break;
                case 4: btn_num = 5; break;//购买
                case 5: btn_num = 0; break;
                default: break;
            }
        }
        if (Input.GetKeyUp(KeyCode.UpArrow))
        {
            switch (btn_num)
            {
                case 0: btn_num = 4; break;
                case 1: btn_num = 4; break;
                case 2: btn_num = 4; break;
                case 3: btn_num = 4; break;
                case 4: btn_num = 5; break;//购买
                case 5: btn_num = 3; break;
                default: break;
            }
        }
        if (Input.GetKeyUp(KeyCode.DownArrow))
        {
            switch (btn_num)
            {
                case 0: btn_num = 5; break;
                case 1: btn_num = 5; break;
                case 2: btn_num = 5; break;
                case 3: btn_num = 5; break;
                case 4: btn_num = 3; break;//购买
                case 5: btn_num = 4; break;
                default: break;
            }
        }
        // StoreBtnArrays needs entries for indices 0 to 5.
        if (StoreBtnArrays == null)
            return;
        mTra.position = StoreBtnArrays[btn_num].transform.position;
    }
    /// <summary>
    /// 排行榜
    /// </summary>
    void MoveForPaiHangBang()
    {
		// No key handling: the highlight is pinned to the one button, and btn_num keeps its value,
		// which carries into whatever screen comes next.
		if (PaihangbangBtn == null)
            return;
        mTra.position = PaihangbangBtn.transform.position;
    }

	
	/// <summary>
	/// vip
	/// </summary>
	void MoveForVip()
	{
		 // Right or Up sends 0 and 1 to 2, and 2 to 0. Left or Down sends 0 to 2, and 1 and 2 to
		 // 0. Between 0 and 2 any arrow toggles. Releasing Right and Left together on 0 goes to 2
		 // and then back to 0 in the same frame.
		 if (Input.GetKeyUp(KeyCode.RightArrow) || Input.GetKeyUp(KeyCode.UpArrow))
        {
            if(btn_num == 0)
			{
				btn_num = 2;
			}
			else if(btn_num == 1)
			{
				btn_num = 2;
			}
			else if(btn_num == 2)
			{
				btn_num = 0;
			}
        }
        if (Input.GetKeyUp(KeyCode.LeftArrow) || Input.GetKeyUp(KeyCode.DownArrow))
        {
			if(btn_num == 0)
			{
				btn_num = 2;
			}
			else if(btn_num == 1)
			{
				btn_num = 0;
			}
			else if(btn_num == 2)
			{
				btn_num = 0;
			}
        }
        // VipBtnArrays needs entries for indices 0 to 2.
        if (VipBtnArrays == null)
            return;
        mTra.position = VipBtnArrays[btn_num].transform.position;
	}
       /// <summary>
       /// Pinned to HelpBtn with no key handling, like MoveForPaiHangBang; btn_num is left as it
       /// is.
       /// </summary>
       void MoveForHelp()
        {
            if (HelpBtn == null)
                return;
            mTra.position = HelpBtn.transform.position;
        }
        void MoveForShengCun()
        {
            // Any arrow toggles between 0 and 1. All four keys share one condition, so releasing
            // several in the same frame still toggles only once. A btn_num other than 0 or 1 is
            // not changed here.
            if (Input.GetKeyUp(KeyCode.RightArrow) || Input.GetKeyUp(KeyCode.LeftArrow)||Input.GetKeyUp(KeyCode.UpArrow)||Input.GetKeyUp(KeyCode.DownArrow))
            {
                if (btn_num == 0)
                {
                    btn_num = 1;
                }
                else if (btn_num == 1)
                {
                    btn_num = 0;
                }
               
            }
            
            // ShengcunBtnArrays needs entries for indices 0 and 1.
            if (ShengcunBtnArrays == null)
                return;
            mTra.position = ShengcunBtnArrays[btn_num].transform.position;

        }
		
		/// <summary>
		/// The same single toggle between 0 and 1 as MoveForShengCun, applied to ErciBtnArrays.
		/// </summary>
		void MoveForErCi()
        {
            if (Input.GetKeyUp(KeyCode.RightArrow) || Input.GetKeyUp(KeyCode.LeftArrow) || Input.GetKeyUp(KeyCode.UpArrow) || Input.GetKeyUp(KeyCode.DownArrow))
            {
                if (btn_num == 0)
                {
                    btn_num = 1;
                }
                else if (btn_num == 1)
                {
                    btn_num = 0;
                }
               
            }
            
            // Unlike the other screens, this one skips an index past the end instead of using it.
            // With a two-button array, btn_num 5 leaves the highlight in place. With an empty
            // array, Length - 1 is -1, so any non-negative index is skipped.
            if (ErciBtnArrays == null ||btn_num > ErciBtnArrays.Length - 1)
                return;
            mTra.position = ErciBtnArrays[btn_num].transform.position;

        }

		/// <summary>
		/// Pinned to HuodeBtn with no key handling; btn_num keeps whatever value it had.
		/// </summary>
		void MoveForHuoDe(){
		
			if (HuodeBtn == null)
            	return;
            mTra.position = HuodeBtn.transform.position;
		}
}
