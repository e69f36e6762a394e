/*
 * Draws a 31-cell month grid and keeps the two action-button labels in step with stored values.
 * Awake finds each cell's mark and background sprites, reads the 31 stored day flags once into
 * qiandaoState, and picks today's reward icon. Start then shows the date, hides cells past the
 * month's length and marks claimed and missed days. InitOk also picks the day that BuQianDay
 * exposes; QianDaoMenu claims that day and ticks it through ChangeOk. Later claims change only the
 * sprites, not qiandaoState.
 */
using UnityEngine;
using System;

public class QiandaoItemUI : MonoBehaviour {
    UILabel nowDate;

    /// <summary>
    /// These are the cells for days 29 to 31, turned off in months shorter than 31 days.
    /// </summary>
    GameObject obj29;
    GameObject obj30;
    GameObject obj31;

    /// <summary>
    /// Both arrays are indexed by day minus one: spriteBgArrays highlights today's cell and
    /// spriteArrays holds the tick or missed-day mark.
    /// </summary>
    UISprite[] spriteBgArrays;
    UISprite[] spriteArrays;

    /// <summary>
    /// Stored flag per day, read only in Awake; InitOk treats 1 as claimed and 0 as open.
    /// </summary>
    int[] qiandaoState;

    GameObject vipBtn;
    UILabel qiandaoBtnLabel;
    UILabel buqianBtnLabel;

    UISprite jiangliSprite;
    UILabel jiangliNum;

    /// <summary>
    /// Zero-based index of the latest earlier open day, set by InitOk. BuQianDay adds one so
    /// callers get a day of month (index 9 gives 10); if InitOk sets nothing, the result is day 1.
    /// </summary>
    int buqianDay = 0;
    public int BuQianDay{get{return buqianDay+1;}}
    /// <summary>
    /// Every lookup uses a fixed child path; if a child is missing, Find returns null and the
    /// following member access throws here.
    /// </summary>
    void Awake()
    {
        nowDate = transform.Find("nowTime").GetComponent<UILabel>();
        obj29 = transform.Find("Grid/dayBg29").gameObject;
        obj30 = transform.Find("Grid/dayBg30").gameObject;
        obj31 = transform.Find("Grid/dayBg31").gameObject;

        vipBtn = transform.Find("btn_vip").gameObject;

        qiandaoBtnLabel = transform.Find("btn_qiandao/Label").GetComponent<UILabel>();
        buqianBtnLabel = transform.Find("btn_buqian/Label").GetComponent<UILabel>();


        // Element i holds the mark for day i + 1, so index 0 is dayBg1.
        spriteArrays = new UISprite[31];
        spriteArrays[0] = transform.Find("Grid/dayBg1/ok").GetComponent<UISprite>();
        spriteArrays[1] = transform.Find("Grid/dayBg2/ok").GetComponent<UISprite>();
        spriteArrays[2] = transform.Find("Grid/dayBg3/ok").GetComponent<UISprite>();
        spriteArrays[3] = transform.Find("Grid/dayBg4/ok").GetComponent<UISprite>();
        spriteArrays[4] = transform.Find("Grid/dayBg5/ok").GetComponent<UISprite>();
        spriteArrays[5] = transform.Find("Grid/dayBg6/ok").GetComponent<UISprite>();
        spriteArrays[6] = transform.Find("Grid/dayBg7/ok").GetComponent<UISprite>();
        spriteArrays[7] = transform.Find("Grid/dayBg8/ok").GetComponent<UISprite>();
        spriteArrays[8] = transform.Find("Grid/dayBg9/ok").GetComponent<UISprite>();
        spriteArrays[9] = transform.Find("Grid/dayBg10/ok").GetComponent<UISprite>();
        spriteArrays[10] = transform.Find("Grid/dayBg11/ok").GetComponent<UISprite>();
        spriteArrays[11] = transform.Find("Grid/dayBg12/ok").GetComponent<UISprite>();
        spriteArrays[12] = transform.Find("Grid/dayBg13/ok").GetComponent<UISprite>();
        spriteArrays[13] = transform.Find("Grid/dayBg14/ok").GetComponent<UISprite>();
        spriteArrays[14] = transform.Find("Grid/dayBg15/ok").GetComponent<UISprite>();
        spriteArrays[15] = transform.Find("Grid/dayBg16/ok").GetComponent<UISprite>();
        spriteArrays[16] = transform.Find("Grid/dayBg17/ok").GetComponent<UISprite>();
        spriteArrays[17] = transform.Find("Grid/dayBg18/ok").GetComponent<UISprite>();
        spriteArrays[18] = transform.Find("Grid/dayBg19/ok").GetComponent<UISprite>();
        spriteArrays[19] = transform.Find("Grid/dayBg20/ok").GetComponent<UISprite>();
        spriteArrays[20] = transform.Find("Grid/dayBg21/ok").GetComponent<UISprite>();
        spriteArrays[21] = transform.Find("Grid/dayBg22/ok").GetComponent<UISprite>();
        spriteArrays[22] = transform.Find("Grid/dayBg23/ok").GetComponent<UISprite>();
        spriteArrays[23] = transform.Find("Grid/dayBg24/ok").GetComponent<UISprite>();
        spriteArrays[24] = transform.Find("Grid/dayBg25/ok").GetComponent<UISprite>();
        spriteArrays[25] = transform.Find("Grid/dayBg26/ok").GetComponent<UISprite>();
        spriteArrays[26] = transform.Find("Grid/dayBg27/ok").GetComponent<UISprite>();
        spriteArrays[27] = transform.Find("Grid/dayBg28/ok").GetComponent<UISprite>();
        spriteArrays[28] = transform.Find("Grid/dayBg29/ok").GetComponent<UISprite>();
        spriteArrays[29] = transform.Find("Grid/dayBg30/ok").GetComponent<UISprite>();
        spriteArrays[30] = transform.Find("Grid/dayBg31/ok").GetComponent<UISprite>();

        spriteBgArrays = new UISprite[31];
        spriteBgArrays[0] = transform.Find("Grid/dayBg1/Sprite").GetComponent<UISprite>();
        spriteBgArrays[1] = transform.Find("Grid/dayBg2/Sprite").GetComponent<UISprite>();
        spriteBgArrays[2] = transform.Find("Grid/dayBg3/Sprite").GetComponent<UISprite>();
        spriteBgArrays[3] = transform.Find("Grid/dayBg4/Sprite").GetComponent<UISprite>();
        spriteBgArrays[4] = transform.Find("Grid/dayBg5/Sprite").GetComponent<UISprite>();
        spriteBgArrays[5] = transform.Find("Grid/dayBg6/Sprite").GetComponent<UISprite>();
        spriteBgArrays[6] = transform.Find("Grid/dayBg7/Sprite").GetComponent<UISprite>();
        spriteBgArrays[7] = transform.Find("Grid/dayBg8/Sprite").GetComponent<UISprite>();
        spriteBgArrays[8] = transform.Find("Grid/dayBg9/Sprite").GetComponent<UISprite>();
        spriteBgArrays[9] = transform.Find("Grid/dayBg10/Sprite").GetComponent<UISprite>();
        spriteBgArrays[10] = transform.Find("Grid/dayBg11/Sprite").GetComponent<UISprite>();
        spriteBgArrays[11] = transform.Find("Grid/dayBg12/Sprite").GetComponent<UISprite>();
        spriteBgArrays[12] = transform.Find("Grid/dayBg13/Sprite").GetComponent<UISprite>();
        spriteBgArrays[13] = transform.Find("Grid/dayBg14/Sprite").GetComponent<UISprite>();
        spriteBgArrays[14] = transform.Find("Grid/dayBg15/Sprite").GetComponent<UISprite>();
        spriteBgArrays[15] = transform.Find("Grid/dayBg16/Sprite").GetComponent<UISprite>();
        spriteBgArrays[16] = transform.Find("Grid/dayBg17/Sprite").GetComponent<UISprite>();
        spriteBgArrays[17] = transform.Find("Grid/dayBg18/Sprite").GetComponent<UISprite>();
        spriteBgArrays[18] = transform.Find("Grid/dayBg19/Sprite").GetComponent<UISprite>();
        spriteBgArrays[19] = transform.Find("Grid/dayBg20/Sprite").GetComponent<UISprite>();
        spriteBgArrays[20] = transform.Find("Grid/dayBg21/Sprite").GetComponent<UISprite>();
        spriteBgArrays[21] = transform.Find("Grid/dayBg22/Sprite").GetComponent<UISprite>();
        spriteBgArrays[22] = transform.Find("Grid/dayBg23/Sprite").GetComponent<UISprite>();
        spriteBgArrays[23] = transform.Find("Grid/dayBg24/Sprite").GetComponent<UISprite>();
        spriteBgArrays[24] = transform.Find("Grid/dayBg25/Sprite").GetComponent<UISprite>();
        spriteBgArrays[25] = transform.Find("Grid/dayBg26/Sprite").GetComponent<UISprite>();
        spriteBgArrays[26] = transform.Find("Grid/dayBg27/Sprite").GetComponent<UISprite>();
        spriteBgArrays[27] = transform.Find("Grid/dayBg28/Sprite").GetComponent<UISprite>();
        spriteBgArrays[28] = transform.Find("Grid/dayBg29/Sprite").GetComponent<UISprite>();
        spriteBgArrays[29] = transform.Find("Grid/dayBg30/Sprite").GetComponent<UISprite>();
        spriteBgArrays[30] = transform.Find("Grid/dayBg31/Sprite").GetComponent<UISprite>();

        jiangliSprite=transform.Find("jiangli1").GetComponent<UISprite>();
        jiangliNum=transform.Find("jiangli1/Label").GetComponent<UILabel>();

        // This is a snapshot of the stored flags, taken once for the life of the component.
        qiandaoState=new int[31];
        qiandaoState[0] = UIValue.GetInstance().GetQiandaoDay1();
        qiandaoState[1] = UIValue.GetInstance().GetQiandaoDay2();
        qiandaoState[2] = UIValue.GetInstance().GetQiandaoDay3();
        qiandaoState[3] = UIValue.GetInstance().GetQiandaoDay4();
        qiandaoState[4] = UIValue.GetInstance().GetQiandaoDay5();
        qiandaoState[5] = UIValue.GetInstance().GetQiandaoDay6();
        qiandaoState[6] = UIValue.GetInstance().GetQiandaoDay7();
        qiandaoState[7] = UIValue.GetInstance().GetQiandaoDay8();
        qiandaoState[8] = UIValue.GetInstance().GetQiandaoDay9();
        qiandaoState[9] = UIValue.GetInstance().GetQiandaoDay10();
        qiandaoState[10] = UIValue.GetInstance().GetQiandaoDay11();
        qiandaoState[11] = UIValue.GetInstance().GetQiandaoDay12();
        qiandaoState[12] = UIValue.GetInstance().GetQiandaoDay13();
        qiandaoState[13] = UIValue.GetInstance().GetQiandaoDay14();
        qiandaoState[14] = UIValue.GetInstance().GetQiandaoDay15();
        qiandaoState[15] = UIValue.GetInstance().GetQiandaoDay16();
        qiandaoState[16] = UIValue.GetInstance().GetQiandaoDay17();
        qiandaoState[17] = UIValue.GetInstance().GetQiandaoDay18();
        qiandaoState[18] = UIValue.GetInstance().GetQiandaoDay19();
        qiandaoState[19] = UIValue.GetInstance().GetQiandaoDay20();
        qiandaoState[20] = UIValue.GetInstance().GetQiandaoDay21();
        qiandaoState[21] = UIValue.GetInstance().GetQiandaoDay22();
        qiandaoState[22] = UIValue.GetInstance().GetQiandaoDay23();
        qiandaoState[23] = UIValue.GetInstance().GetQiandaoDay24();
        qiandaoState[24] = UIValue.GetInstance().GetQiandaoDay25();
        qiandaoState[25] = UIValue.GetInstance().GetQiandaoDay26();
        qiandaoState[26] = UIValue.GetInstance().GetQiandaoDay27();
        qiandaoState[27] = UIValue.GetInstance().GetQiandaoDay28();
        qiandaoState[28] = UIValue.GetInstance().GetQiandaoDay29();
        qiandaoState[29] = UIValue.GetInstance().GetQiandaoDay30();
        qiandaoState[30] = UIValue.GetInstance().GetQiandaoDay31();
        // The chest icon with an empty count shows on days divisible by 6 or 7, otherwise candy
        // x500, the same day rule as the VIP branch of QianDaoMenu.Jiangli.
        if (System.DateTime.Now.Day % 6 == 0 || System.DateTime.Now.Day % 7 == 0)
        {
            jiangliSprite.spriteName = "神秘宝箱";
            // Called after each sprite change so the widget takes the new sprite's native size.
            jiangliSprite.MakePixelPerfect();
            jiangliNum.text = string.Empty;
        }
        else
        {
            jiangliSprite.spriteName = "糖果";
            jiangliSprite.MakePixelPerfect();
            jiangliNum.text = "[b]x500";
        }
    }
    void OnEnable()
    {
    }
	/// <summary>
	/// Runs after Awake has filled the arrays that ShowTime and InitOk use.
	/// </summary>
	void Start () {
        ShowTime();
        InitOk();
	}
	/// <summary>
	/// Rewrites both labels every frame from stored values, so they follow claims made in
	/// QianDaoMenu without a callback. Without VIP, the extra-claim label stays on 补签 whatever the
	/// stored value is.
	/// </summary>
	void Update () {
        if (System.DateTime.Now.DayOfYear == UIValue.GetInstance().GetQianDaoDate())
            qiandaoBtnLabel.text = "已签到";
        else
            qiandaoBtnLabel.text = "签到";
        if (UIValue.GetInstance().GetVip() == 0)
            buqianBtnLabel.text = "补签";
        else
        {
            if (UIValue.GetInstance().GetBuqianData() == 0)
            {
                buqianBtnLabel.text = "补签";
            }
            else
            {
                buqianBtnLabel.text = "已补签";
            }
        }
	}
    /// <summary>
    /// Enables only today's background: on the 5th, only index 4 is enabled.
    /// </summary>
    void ShowTime()
    {
        nowDate.text ="[b]"+ System.DateTime.Now.Year + " 年 " + System.DateTime.Now.Month + " 月 " + System.DateTime.Now.Day + " 日";
        for (int i = 0; i < spriteBgArrays.Length; i++)
        {
            if(i==System.DateTime.Now.Day-1)
            {
                spriteBgArrays[i].enabled = true;
            }
            else
            {
                spriteBgArrays[i].enabled=false;     
            }
        }
        // The month's length decides how many trailing cells are hidden: 28 hides 29 to 31, 29
        // hides 30 and 31, 30 hides 31, and 31 hides none. Cells are never turned back on here.
        switch(System.DateTime.DaysInMonth(System.DateTime.Now.Year, System.DateTime.Now.Month))
        {
            case 28: obj29.SetActive(false); obj30.SetActive(false); obj31.SetActive(false);
                break;
            case 29: obj30.SetActive(false); obj31.SetActive(false);
                break;
            case 30: obj31.SetActive(false);
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// A claimed day shows the tick at 40x35. For an open day, the code scans back from yesterday
    /// for the latest open day, shows the 补 mark there at 24x24, records it in buqianDay and hides
    /// the mark on every other open day up to today. For example, on the 10th with days 7 and 9
    /// open, index 8 gets the mark and indices 6 and 9 are hidden.
    /// </summary>
    public void InitOk()
    {
        for (int i = 0; i < qiandaoState.Length; i++)
        {
            if (qiandaoState[i] == 1)
            {
                spriteArrays[i].enabled = true;
                spriteArrays[i].spriteName = "ok";
                spriteArrays[i].SetDimensions(40, 35);
            }
            else
            {
                // Starting at Day - 2 means today itself is never offered. On the 1st this loop
                // does not run and buqianDay keeps its previous value.
                for (int j = System.DateTime.Now.Day-2; j >=0; j--)
                {
                    if (qiandaoState[j] == 0)
                    {
                        spriteArrays[j].enabled = true;
                        spriteArrays[j].spriteName = "补";
                        spriteArrays[j].SetDimensions(24, 24);
                        buqianDay =j;
                        break;
                    }
                }
                for (int j = System.DateTime.Now.Day -1; j >= 0; j--)
                {
                    // Hiding stops at today's index, so cells for later days keep the enabled
                    // state they already had.
                    if(j!=buqianDay)
                    if (qiandaoState[j] == 0)
                    {
                        spriteArrays[j].enabled = false;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Takes a one-based day and shows the tick at the same size InitOk uses. qiandaoState is not
    /// updated, and a day outside 1 to 31 throws IndexOutOfRangeException.
    /// </summary>
    public void ChangeOk(int _day)
    {
        spriteArrays[_day-1].enabled = true;
        spriteArrays[_day-1].spriteName = "ok";
        spriteArrays[_day - 1].SetDimensions(40, 35);
    }
}
