/*
 * Runs a seven-button panel that grants one reward per calendar day, one extra claim for a missed
 * day when the stored VIP value is set, a VIP purchase prompt, tab switches and a close action.
 * Start finds the buttons, attaches their click handlers through UIEventListener and hands the
 * array to UIManager's selector. While UIManager reports this panel as current, Update copies the
 * handler of the button under the selection cursor onto the cursor itself, so pressing the cursor
 * runs that button's method. Handlers read and write state through the UIValue singleton and tick
 * days on the sibling QiandaoItemUI grid.
 */
using UnityEngine;
using System;

public class QianDaoMenu : MonoBehaviour {
    /// <summary>
    /// Indices 0 to 2 are the tab buttons found on the parent and 3 to 6 are this panel's own
    /// buttons; the values 3, 4 and 6 that ChangeBtnNum writes to UISelect.btn_num match the claim,
    /// extra-claim and close buttons in this order.
    /// </summary>
    GameObject[] btnArrays;
    QiandaoItemUI itemUI;

    /// <summary>
    /// Not changed in this class; while true, pressing the extra-claim button without VIP opens the
    /// purchase prompt instead of only showing a tip.
    /// </summary>
    bool bool_yindao = true;
    /// <summary>
    /// Not changed in this class; while true, ChangeBtnNum moves the focus index on every enable
    /// and after each claim.
    /// </summary>
    bool bool_yindaoBtnNum = true;
    /// <summary>
    /// InIt must run before InItEvent, which indexes btnArrays, and before the array is passed to
    /// the selector.
    /// </summary>
    void Start()
    {
        InIt();
        InItEvent();
        UIManager._instance.Select.QianDaoBtnArrays = btnArrays;
    }
    /// <summary>
    /// ChangeBtnNum reads only stored values, so it also works here on the first enable, before
    /// Start has built the buttons.
    /// </summary>
    void OnEnable()
    {
        ChangeBtnNum();
    }
    /// <summary>
    /// Only the panel that UIManager marks as current rewires the shared cursor, so a hidden panel
    /// does not overwrite its handler.
    /// </summary>
    void Update()
    {
        if(UIManager._instance.NowUIType==UIType.QianDao)
        {
            Click();
        }
    }
    void InIt()
    { 
        btnArrays=new GameObject[7];
        //上层按钮
        btnArrays[0] = transform.parent.transform.Find("btn_qiandao").gameObject;
        btnArrays[1] = transform.parent.transform.Find("btn_renwu").gameObject;
        btnArrays[2] = transform.parent.transform.Find("btn_chengjiu").gameObject;
        //下层按钮
        btnArrays[3] = transform.Find("btn_qiandao").gameObject;
        btnArrays[4] = transform.Find("btn_buqian").gameObject;
        btnArrays[5] = transform.Find("btn_vip").gameObject;
        btnArrays[6] = transform.Find("btn_close").gameObject;

        // QiandaoItemUI must be on the same GameObject; its grid is updated after every successful
        // claim.
        itemUI = GetComponent<QiandaoItemUI>();
    }
    void InItEvent()
    {
        // These delegates are also read back by Click to forward presses from the selection
        // cursor.
        UIEventListener.Get(btnArrays[0]).onClick = ClickQianDaoLeft;
        UIEventListener.Get(btnArrays[1]).onClick = ClickRenwuLeft;
        UIEventListener.Get(btnArrays[2]).onClick = ClickChengjiuLeft;
        UIEventListener.Get(btnArrays[3]).onClick = ClickQiandao;
        UIEventListener.Get(btnArrays[4]).onClick = ClickBuqian;
        UIEventListener.Get(btnArrays[5]).onClick = ClickVip;
        UIEventListener.Get(btnArrays[6]).onClick = ClickClose;
    }
    void Click()
    {
        // The cursor is matched to a button by exact world position; if two buttons share a
        // position, both match and the higher index is assigned last.
        for (int i = 0; i < btnArrays.Length; i++)
        {
            if (UIManager._instance.SelectObj.transform.position == btnArrays[i].transform.position)
            {
                // Replaces whatever handler the cursor's "click" child had with the focused
                // button's delegate.
                UIManager._instance.SelectObj.transform.Find("click").GetComponent<UIEventListener>().onClick = btnArrays[i].GetComponent<UIEventListener>().onClick;
            }
        }
        // Escape goes through ClickClose, so it is subject to the same 0.5 debounce as a click.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            ClickClose(this.gameObject);
        }
    }
    /// <summary>
    /// Grants the reward at most once per stored day of year. On success the order is: reward, set
    /// today's day-of-month flag, store today's day of year so a repeat is refused, store the
    /// month, tick the grid, raise the running total and achievements, then move focus.
    /// </summary>
    void ClickQiandao(GameObject go)
    {
        // Each handler acts only when the selector's JiShiTime is at least 0.5 and then resets it
        // to zero, so a second press is ignored until JiShiTime reaches 0.5 again.
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0.0f;
            // Only the day of year is compared: a stored 45 with today 45 shows the tip, and today
            // 46 grants the reward.
            if (System.DateTime.Now.DayOfYear == UIValue.GetInstance().GetQianDaoDate())
            {
                UIManager._instance.ShowTishi("明天再来哦");
            }
            else
            {
                Jiangli();
                // The day of month (1 to 31) selects the flag SaveData sets; on the 14th, flag 14
                // is set.
                SaveData(System.DateTime.Now.Day);
                UIValue.GetInstance().WriteQianDaoDate(System.DateTime.Now.DayOfYear);
                SaveYue();
                itemUI.ChangeOk(System.DateTime.Now.Day);
                SetLeiji();
                ChangeBtnNum();
                UIManager._instance.ShowQiandaoRed();
            }
        }
    }
    /// <summary>
    /// Without VIP this opens the purchase prompt. With VIP and the stored extra-claim value at 0,
    /// it rewards the player, marks the day exposed by QiandaoItemUI.BuQianDay and sets the value
    /// to 1. A press while the value is 1 only shows the tip.
    /// </summary>
    void ClickBuqian(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0.0f;
            if (UIValue.GetInstance().GetVip() == 0)
            {
                if (!bool_yindao)
                    UIManager._instance.ShowTishi("激活贵族才可以每天补签一次哦");
                else
                {
                    // The return panel and the current focus index are saved before the index is
                    // zeroed. ClickVip sets the same fields, so both buttons reach the same
                    // confirmation.
                    UIManager._instance.toHuoDeMenuType = UIType.QianDao;
                    UIManager._instance.toErciNum = UISelect.btn_num;
                    UISelect.btn_num = 0;
                    UIManager._instance.toErciMenu = 15;
                    // The message wraps the number in NGUI [b] bold markup and appends UIValue's
                    // Danwei text.
                    UIManager._instance.ShowErci(true, "激活贵族才可以补签,\r\n是否使用[b]8[/b]" + UIValue.GetInstance().Danwei + "激活贵族特权");
                }
            }
            else if(UIValue.GetInstance().GetBuqianData()==0)
            {
                Jiangli();
                // BuQianDay is already one-based, so it goes straight to SaveData and ChangeOk.
                // The stored day of year and month are left unchanged, so today's normal claim
                // remains available.
                SaveData(itemUI.BuQianDay);
                itemUI.ChangeOk(itemUI.BuQianDay);
                UIValue.GetInstance().WriteBuQianData(1);
                SetLeiji();
                ChangeBtnNum();
                UIManager._instance.ShowQiandaoRed();
            }
            else
            {
                UIManager._instance.ShowTishi("明天再来哦");
            }
        }
    }
    /// <summary>
    /// Without VIP this shows the same confirmation as the extra-claim button; with VIP it only
    /// shows a tip.
    /// </summary>
    void ClickVip(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0.0f;
            if (UIValue.GetInstance().GetVip() == 0)
            {
                UIManager._instance.toHuoDeMenuType = UIType.QianDao;
                UIManager._instance.toErciNum = UISelect.btn_num;
                UISelect.btn_num = 0;
                UIManager._instance.toErciMenu = 15;
                UIManager._instance.ShowErci(true, "是否使用[b]8[/b]" + UIValue.GetInstance().Danwei + "激活贵族特权");
            }
            else
            {
                UIManager._instance.ShowTishi("已获得贵族特权");
            }
        }
    }
    /// <summary>
    /// Setting NowUIType to GongNeng stops Update here from forwarding presses. The focus index
    /// saved in toHuoDongNum is restored before ShowHuodong(false, 1) and InitXuanGuanGrid are
    /// called.
    /// </summary>
    void ClickClose(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0.0f;
            UIManager._instance.NowUIType = UIType.GongNeng;
            UISelect.btn_num = UIManager._instance.toHuoDongNum;
            UIManager._instance.ShowHuodong(false, 1);
            UIManager._instance.InitXuanGuanGrid();

        }
    }
    /// <summary>
    /// The tab for this panel only consumes the debounce.
    /// </summary>
    void ClickQianDaoLeft(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0.0f;
        }
    }
    /// <summary>
    /// ShowHuodong(true, 2) is called only when UIValue.IsPhone is true; otherwise the click only
    /// resets the debounce.
    /// </summary>
    void ClickRenwuLeft(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0.0f;
            if (UIValue.GetInstance().IsPhone)
            {
                UIManager._instance.ShowHuodong(true, 2);
            }
        }
    }
    void ClickChengjiuLeft(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0.0f;
            if (UIValue.GetInstance().IsPhone)
            {
                  UIManager._instance.ShowHuodong(true, 3);
            }
        }
    }
    /// <summary>
    /// Adds one to the stored running total. Each achievement state goes from 0 to 1 once the total
    /// reaches 7, 15 or 30, and a state that is already nonzero is left as it is. For example, a
    /// step from 14 to 15 sets state 2, while state 1 was set back at 7.
    /// </summary>
    void SetLeiji()
    {
        UIValue.GetInstance().WriteLeijiQiandao(UIValue.GetInstance().GetLieJiQiandao() + 1);
        if (UIValue.GetInstance().GetLieJiQiandao() >= 7&&UIValue.GetInstance().GetChengjiuState1()==0)
        {
            UIValue.GetInstance().WriteChengJiuState1(1);
        }
        if (UIValue.GetInstance().GetLieJiQiandao() >= 15&&UIValue.GetInstance().GetChengjiuState2()==0)
        {
            UIValue.GetInstance().WriteChengJiuState2(1);
        }
        if (UIValue.GetInstance().GetLieJiQiandao() >= 30&&UIValue.GetInstance().GetChengjiuState3()==0)
        {
            UIValue.GetInstance().WriteChengJiuState3(1); 
        }
        UIManager._instance.ShowChengJiuRed();
    }
    /// <summary>
    /// Maps a day of month to its own stored flag; a value outside 1 to 31 falls to default and
    /// writes nothing.
    /// </summary>
    void SaveData(int _day)
    {
        switch (_day)
        {
            case 1: UIValue.GetInstance().WriteQiandaoDay1(1);
                break;
            case 2: UIValue.GetInstance().WriteQiandaoDay2(1);
                break;
            case 3: UIValue.GetInstance().WriteQiandaoDay3(1);
                break;
            case 4: UIValue.GetInstance().WriteQiandaoDay4(1);
                break;
            case 5: UIValue.GetInstance().WriteQiandaoDay5(1);
                break;
            case 6: UIValue.GetInstance().WriteQiandaoDay6(1);
                break;
            case 7: UIValue.GetInstance().WriteQiandaoDay7(1);
                break;
            case 8: UIValue.GetInstance().WriteQiandaoDay8(1);
                break;
            case 9: UIValue.GetInstance().WriteQiandaoDay9(1);
                break;
            case 10: UIValue.GetInstance().WriteQiandaoDay10(1);
                break;
            case 11: UIValue.GetInstance().WriteQiandaoDay11(1);
                break;
            case 12: UIValue.GetInstance().WriteQiandaoDay12(1);
                break;
            case 13: UIValue.GetInstance().WriteQiandaoDay13(1);
                break;
            case 14: UIValue.GetInstance().WriteQiandaoDay14(1);
                break;
            case 15: UIValue.GetInstance().WriteQiandaoDay15(1);
                break;
            case 16: UIValue.GetInstance().WriteQiandaoDay16(1);
                break;
            case 17: UIValue.GetInstance().WriteQiandaoDay17(1);
                break;
            case 18: UIValue.GetInstance().WriteQiandaoDay18(1);
                break;
            case 19: UIValue.GetInstance().WriteQiandaoDay19(1);
                break;
            case 20: UIValue.GetInstance().WriteQiandaoDay20(1);
                break;
            case 21: UIValue.GetInstance().WriteQiandaoDay21(1);
                break;
            case 22: UIValue.GetInstance().WriteQiandaoDay22(1);
                break;
            case 23: UIValue.GetInstance().WriteQiandaoDay23(1);
                break;
            case 24: UIValue.GetInstance().WriteQiandaoDay24(1);
                break;
            case 25: UIValue.GetInstance().WriteQiandaoDay25(1);
                break;
            case 26: UIValue.GetInstance().WriteQiandaoDay26(1);
                break;
            case 27: UIValue.GetInstance().WriteQiandaoDay27(1);
                break;
            case 28: UIValue.GetInstance().WriteQiandaoDay28(1);
                break;
            case 29: UIValue.GetInstance().WriteQiandaoDay29(1);
                break;
            case 30: UIValue.GetInstance().WriteQiandaoDay30(1);
                break;
            case 31: UIValue.GetInstance().WriteQiandaoDay31(1);
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Writes the current month number only when it differs from the stored one.
    /// </summary>
    void SaveYue()
    {
        if(System.DateTime.Now.Month!=UIValue.GetInstance().GetQiandaoYue())
        {
            UIValue.GetInstance().WriteQiandaoYue(System.DateTime.Now.Month);
        }
    }
    /// <summary>
    /// Chooses a reward, shows it with ShowHuoDe and passes the same amount to UIValue's matching
    /// Write method. On random days one of four items is picked with equal chance; on all other
    /// days a fixed amount of the first item is paid. VIP uses day-of-month divisibility and
    /// doubles every random amount.
    /// </summary>
    void Jiangli()
    {
        UIManager._instance.toHuoDeMenuType = UIType.QianDao;
        if (UIValue.GetInstance().GetVip() == 1)
        {
            // The 12th (12 % 6 == 0) and the 14th (14 % 7 == 0) qualify, and the 13th does not;
            // QiandaoItemUI.Awake uses the same rule to pick its icon.
            if (System.DateTime.Now.Day % 6 == 0 || System.DateTime.Now.Day % 7 == 0)
            {
                // Unity's integer Random.Range excludes the upper bound, so this yields 1 to 4 and
                // default is never reached. Likewise (1000, 2001) yields 1000 to 2000, (1, 4)
                // yields 1 to 3 and (10, 31) yields 10 to 30.
                switch (UnityEngine.Random.Range(1, 5))
                {
                    // VIP amounts are doubled at both the display and the write: a roll of 1500
                    // shows x3000 and passes 3000.
                    case 1: int num = UnityEngine.Random.Range(1000, 2001);UIManager._instance.ShowHuoDe(new string[] { "糖果" }, new string[] { "x" + (num * 2) });
                        UIValue.GetInstance().WriteTangGuoNum(num*2);
                        break;
                    case 2: int num2 = UnityEngine.Random.Range(1, 4); UIManager._instance.ShowHuoDe(new string[] { "加时器" }, new string[] { "x" + (num2 * 2) });
                        UIValue.GetInstance().WriteJiaShiqiNum(num2*2);
                        break;
                    case 3: int num3 = UnityEngine.Random.Range(1, 4); UIManager._instance.ShowHuoDe(new string[] { "变身卡" }, new string[] { "x" + (num3 * 2)});
                        UIValue.GetInstance().WriteBianshenKaNum(num3*2);
                        break;
                    case 4: int num4 = UnityEngine.Random.Range(10, 31); UIManager._instance.ShowHuoDe(new string[] { "入场券" }, new string[] { "x" + (num4 * 2) });
                        UIValue.GetInstance().WriteRuchangquanNum(num4*2);
                        break;
                    default:
                        break;
                }
            }
            else {
                UIManager._instance.ShowHuoDe(new string[] { "糖果" }, new string[] { "x" + (1000 ) });
                UIValue.GetInstance().WriteTangGuoNum(1000);
            }
        }
        else
        {
            // Without VIP the random reward depends on the day of the week, with Saturday and
            // Sunday qualifying, not on the day of the month.
            if (System.DateTime.Now.DayOfWeek == DayOfWeek.Saturday || System.DateTime.Now.DayOfWeek == DayOfWeek.Sunday)
            {
                switch (UnityEngine.Random.Range(1, 5))
                {
                    case 1: int num = UnityEngine.Random.Range(1000, 2001); UIManager._instance.ShowHuoDe(new string[] { "糖果" }, new string[] { "x" + (num ) });
                        UIValue.GetInstance().WriteTangGuoNum(num);
                        break;
                    case 2: int num2 = UnityEngine.Random.Range(1, 4); UIManager._instance.ShowHuoDe(new string[] { "加时器" }, new string[] { "x" + (num2 ) });
                        UIValue.GetInstance().WriteJiaShiqiNum(num2);
                        break;
                    case 3: int num3 = UnityEngine.Random.Range(1, 4); UIManager._instance.ShowHuoDe(new string[] { "变身卡" }, new string[] { "x" + (num3 ) });
                        UIValue.GetInstance().WriteBianshenKaNum(num3);
                        break;
                    case 4: int num4 = UnityEngine.Random.Range(10, 31); UIManager._instance.ShowHuoDe(new string[] { "入场券" }, new string[] { "x" + (num4 ) });
                        UIValue.GetInstance().WriteRuchangquanNum(num4);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // The fixed amount without VIP is 500, half of the VIP fixed 1000.
                UIManager._instance.ShowHuoDe(new string[] { "糖果" }, new string[] { "x500"});
                UIValue.GetInstance().WriteTangGuoNum(500);
            }
        }
    }
    /// <summary>
    /// Points focus at the first button still useful: 3 if today's claim is open, otherwise 4 if
    /// the extra-claim value is 0, otherwise 6. VIP is not checked here, so without VIP and after
    /// claiming, focus lands on 4, which opens the purchase prompt.
    /// </summary>
    void ChangeBtnNum()
    {
        if (bool_yindaoBtnNum)
        {
            if (System.DateTime.Now.DayOfYear != UIValue.GetInstance().GetQianDaoDate())
            {
                UISelect.btn_num = 3;
            }
            else if (UIValue.GetInstance().GetBuqianData()==0)
            {
                UISelect.btn_num = 4;
            }
            else
            {
                UISelect.btn_num = 6;
            }
        }
    }
}
