/*
 * Runs the function menu: it looks up 41 buttons under TextureBg by fixed path, binds each one to
 * a click handler, and hands the array to UIManager's Select object. While UIManager reports the
 * GongNeng UI as current, every frame it finds the button whose position matches the current
 * selection object. It then copies that button's handler onto the selection's "click" child, so
 * activating the selection runs the matching handler, and Escape closes the menu. Handlers are
 * gated by the shared Select.JiShiTime and pass the static UISelect.btn_num into UIManager fields
 * before opening another menu. Level buttons go through ToGame, which checks the unlock limit.
 */
using UnityEngine;

public class GongNengMenu : MonoBehaviour
{
    /// <summary>
    /// The 41 entries follow a fixed layout. Indices 0 to 3 are the top bar and close buttons, and
    /// 4 to 33 are levels 1 to 30, with level N at index N + 3 (level 1 is 4, level 30 is 33).
    /// Indices 34 to 40 are the side feature buttons. InItEvent binds handlers by these indices.
    /// </summary>
    GameObject[] btnArrays;
    GongNengitemUI itemUI;
    /// <summary>
    /// InIt must run before InItEvent because the listeners are attached to the objects it stores.
    /// The array is published to Select only after both, so Select receives buttons that already
    /// carry handlers.
    /// </summary>
    void Start()
    {
        InIt();
        InItEvent();

        UIManager._instance.Select.GongNengBtnArrays = btnArrays;
    }
    /// <summary>
    /// Click rewires the selection and watches Escape every frame, but only while this menu is the
    /// current UI. A hidden menu therefore neither overwrites the selection's handler nor reacts to
    /// Escape.
    /// </summary>
    void Update()
    {
        if (UIManager._instance.NowUIType == UIType.GongNeng)
        {
            Click();
        }
    }
    void InIt()
    {
        // Each Find path must exist under this object. If a child is missing, Find returns null
        // and reading .gameObject throws, which stops the rest of InIt and Start.
        btnArrays = new GameObject[41];

        btnArrays[0] = transform.Find("TextureBg/btn_quan").gameObject;
        btnArrays[1] = transform.Find("TextureBg/btn_tangguo").gameObject;
        btnArrays[2] = transform.Find("TextureBg/btn_maoxian").gameObject;
        btnArrays[3] = transform.Find("TextureBg/btn_close").gameObject;

        // There are three XuanguanBg pages of ten levels each, five under bg1 and five under bg2,
        // so XuanguanBg2/bg2 holds levels 16 to 20.
        btnArrays[4] = transform.Find("TextureBg/xunaguan/XuanguanBg1/bg1/btn_Level1").gameObject;
        btnArrays[5] = transform.Find("TextureBg/xunaguan/XuanguanBg1/bg1/btn_Level2").gameObject;
        btnArrays[6] = transform.Find("TextureBg/xunaguan/XuanguanBg1/bg1/btn_Level3").gameObject;
        btnArrays[7] = transform.Find("TextureBg/xunaguan/XuanguanBg1/bg1/btn_Level4").gameObject;
        btnArrays[8] = transform.Find("TextureBg/xunaguan/XuanguanBg1/bg1/btn_Level5").gameObject;
        btnArrays[9] = transform.Find("TextureBg/xunaguan/XuanguanBg1/bg2/btn_Level6").gameObject;
        btnArrays[10] = transform.Find("TextureBg/xunaguan/XuanguanBg1/bg2/btn_Level7").gameObject;
        btnArrays[11] = transform.Find("TextureBg/xunaguan/XuanguanBg1/bg2/btn_Level8").gameObject;
        btnArrays[12] = transform.Find("TextureBg/xunaguan/XuanguanBg1/bg2/btn_Level9").gameObject;
        btnArrays[13] = transform.Find("TextureBg/xunaguan/XuanguanBg1/bg2/btn_Level10").gameObject;

        btnArrays[14] = transform.Find("TextureBg/xunaguan/XuanguanBg2/bg1/btn_Level11").gameObject;
        btnArrays[15] = transform.Find("TextureBg/xunaguan/XuanguanBg2/bg1/btn_Level12").gameObject;
        btnArrays[16] = transform.Find("TextureBg/xunaguan/XuanguanBg2/bg1/btn_Level13").gameObject;
        btnArrays[17] = transform.Find("TextureBg/xunaguan/XuanguanBg2/bg1/btn_Level14").gameObject;
        btnArrays[18] = transform.Find("TextureBg/xunaguan/XuanguanBg2/bg1/btn_Level15").gameObject;
        btnArrays[19] = transform.Find("TextureBg/xunaguan/XuanguanBg2/bg2/btn_Level16").gameObject;
        btnArrays[20] = transform.Find("TextureBg/xunaguan/XuanguanBg2/bg2/btn_Level17").gameObject;
        btnArrays[21] = transform.Find("TextureBg/xunaguan/XuanguanBg2/bg2/btn_Level18").gameObject;
        btnArrays[22] = transform.Find("TextureBg/xunaguan/XuanguanBg2/bg2/btn_Level19").gameObject;
        btnArrays[23] = transform.Find("TextureBg/xunaguan/XuanguanBg2/bg2/btn_Level20").gameObject;

        btnArrays[24] = transform.Find("TextureBg/xunaguan/XuanguanBg3/bg1/btn_Level21").gameObject;
        btnArrays[25] = transform.Find("TextureBg/xunaguan/XuanguanBg3/bg1/btn_Level22").gameObject;
        btnArrays[26] = transform.Find("TextureBg/xunaguan/XuanguanBg3/bg1/btn_Level23").gameObject;
        btnArrays[27] = transform.Find("TextureBg/xunaguan/XuanguanBg3/bg1/btn_Level24").gameObject;
        btnArrays[28] = transform.Find("TextureBg/xunaguan/XuanguanBg3/bg1/btn_Level25").gameObject;
        btnArrays[29] = transform.Find("TextureBg/xunaguan/XuanguanBg3/bg2/btn_Level26").gameObject;
        btnArrays[30] = transform.Find("TextureBg/xunaguan/XuanguanBg3/bg2/btn_Level27").gameObject;
        btnArrays[31] = transform.Find("TextureBg/xunaguan/XuanguanBg3/bg2/btn_Level28").gameObject;
        btnArrays[32] = transform.Find("TextureBg/xunaguan/XuanguanBg3/bg2/btn_Level29").gameObject;
        btnArrays[33] = transform.Find("TextureBg/xunaguan/XuanguanBg3/bg2/btn_Level30").gameObject;

        btnArrays[34] = transform.Find("TextureBg/btn_store").gameObject;
        btnArrays[35] = transform.Find("TextureBg/btn_libao").gameObject;
        btnArrays[36] = transform.Find("TextureBg/btn_zuanpan").gameObject;
        btnArrays[37] = transform.Find("TextureBg/btn_guizu").gameObject;
        btnArrays[38] = transform.Find("TextureBg/btn_huodong").gameObject;
        btnArrays[39] = transform.Find("TextureBg/btn_paihang").gameObject;
        btnArrays[40] = transform.Find("TextureBg/btn_say").gameObject;

        itemUI = gameObject.GetComponent<GongNengitemUI>();
    }

    void InItEvent()
    {
        // UIEventListener.Get attaches a listener to the button if it has none. The onClick set
        // here is what Click later copies onto the selection object, so the action for each index
        // is decided here and not by the button's name.
        UIEventListener.Get(btnArrays[0]).onClick = ClickTangGuoAdd;
        UIEventListener.Get(btnArrays[1]).onClick = ClickRuChangQuanAdd;
        UIEventListener.Get(btnArrays[2]).onClick = ClickMaoXianNull;
        UIEventListener.Get(btnArrays[3]).onClick = ClickClose;

        // Level buttons at indices 4 to 33 are bound in order to ClickLevel1 through ClickLevel30.
        UIEventListener.Get(btnArrays[4]).onClick = ClickLevel1;
        UIEventListener.Get(btnArrays[5]).onClick = ClickLevel2;
        UIEventListener.Get(btnArrays[6]).onClick = ClickLevel3;
        UIEventListener.Get(btnArrays[7]).onClick = ClickLevel4;
        UIEventListener.Get(btnArrays[8]).onClick = ClickLevel5;
        UIEventListener.Get(btnArrays[9]).onClick = ClickLevel6;

        UIEventListener.Get(btnArrays[10]).onClick = ClickLevel7;
        UIEventListener.Get(btnArrays[11]).onClick = ClickLevel8;
        UIEventListener.Get(btnArrays[12]).onClick = ClickLevel9;
        UIEventListener.Get(btnArrays[13]).onClick = ClickLevel10;
        UIEventListener.Get(btnArrays[14]).onClick = ClickLevel11;
        UIEventListener.Get(btnArrays[15]).onClick = ClickLevel12;

        UIEventListener.Get(btnArrays[16]).onClick = ClickLevel13;
        UIEventListener.Get(btnArrays[17]).onClick = ClickLevel14;
        UIEventListener.Get(btnArrays[18]).onClick = ClickLevel15;
        UIEventListener.Get(btnArrays[19]).onClick = ClickLevel16;
        UIEventListener.Get(btnArrays[20]).onClick = ClickLevel17;
        UIEventListener.Get(btnArrays[21]).onClick = ClickLevel18;

        UIEventListener.Get(btnArrays[22]).onClick = ClickLevel19;
        UIEventListener.Get(btnArrays[23]).onClick = ClickLevel20;
        UIEventListener.Get(btnArrays[24]).onClick = ClickLevel21;
        UIEventListener.Get(btnArrays[25]).onClick = ClickLevel22;
        UIEventListener.Get(btnArrays[26]).onClick = ClickLevel23;
        UIEventListener.Get(btnArrays[27]).onClick = ClickLevel24;

        UIEventListener.Get(btnArrays[28]).onClick = ClickLevel25;
        UIEventListener.Get(btnArrays[29]).onClick = ClickLevel26;
        UIEventListener.Get(btnArrays[30]).onClick = ClickLevel27;
        UIEventListener.Get(btnArrays[31]).onClick = ClickLevel28;
        UIEventListener.Get(btnArrays[32]).onClick = ClickLevel29;
        UIEventListener.Get(btnArrays[33]).onClick = ClickLevel30;

        // Indices 34 to 39 open the store, gift pack, wheel, VIP, activity and ranking menus, and
        // index 40 runs ClickMaoXian.
        UIEventListener.Get(btnArrays[34]).onClick = ClickStore;
        UIEventListener.Get(btnArrays[35]).onClick = ClickLibao;
        UIEventListener.Get(btnArrays[36]).onClick = ClickZhuanPan;
        UIEventListener.Get(btnArrays[37]).onClick = ClickGuiZu;
        UIEventListener.Get(btnArrays[38]).onClick = ClickHuoDong;
        UIEventListener.Get(btnArrays[39]).onClick = ClickPaiHang;
        UIEventListener.Get(btnArrays[40]).onClick = ClickMaoXian;
    }
    void Click()
    {
        //获取当前选中的物体 的位置
        for (int i = 0; i < btnArrays.Length; i++)
        {
            // Unity's Vector3 == compares within a tiny tolerance, so a button counts as selected
            // when its world position coincides with the selection object's. The loop does not
            // stop at a match, so if two buttons share a position the later index wins. The
            // assignment replaces the click child's onClick instead of adding to it, so only the
            // current button's handler runs.
            if (UIManager._instance.SelectObj.transform.position == btnArrays[i].transform.position)
            {
                UIManager._instance.SelectObj.transform.Find("click").GetComponent<UIEventListener>().onClick = btnArrays[i].GetComponent<UIEventListener>().onClick;
            }
        }
        // GetKeyUp fires once on release. ClickClose still applies the JiShiTime check, so an
        // Escape press while the timer is below 0.5 does nothing.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            ClickClose(gameObject);
        }
    }
    /// <summary>
    /// This uses the check shared by every handler: it acts only when Select.JiShiTime is at least
    /// 0.5, then sets it to 0, so a repeat call is ignored while the value stays below 0.5. The
    /// dialog's settings and the current btn_num are written to UIManager before ShowErci, so they
    /// are in place when the dialog opens. Clearing btn_num afterwards must follow the copy, or the
    /// dialog would receive 0.
    /// </summary>
    void ClickTangGuoAdd(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;

            UIManager._instance.toHuoDeMenuType = UIType.GongNeng;
            UIManager._instance.toErciMenu = 19;
            UIManager._instance.toErciNum = UISelect.btn_num;
            UIManager._instance.ShowErci(true, "是否使用[b]3[/b]" + UIValue.GetInstance().Danwei + "购买糖果[b]3200");
            UISelect.btn_num = 0;
        }
    }
    /// <summary>
    /// Follows the same sequence as ClickTangGuoAdd but stores 0 in toErciMenu and uses a different
    /// prompt.
    /// </summary>
    void ClickRuChangQuanAdd(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;

            UIManager._instance.toHuoDeMenuType = UIType.GongNeng;
            UIManager._instance.toErciMenu = 0;
            UIManager._instance.toErciNum = UISelect.btn_num;
            UIManager._instance.ShowErci(true, "是否使用1000糖果购买10入场券");
            UISelect.btn_num = 0;
        }
    }
    void ClickMaoXianNull(GameObject go)
    {


    }
    /// <summary>
    /// Opens ShengCun with the current btn_num when the debug-level flag is on or when the unlock
    /// limit exceeds JieSuo. Otherwise it shows a tip naming JieSuo and leaves btn_num unchanged.
    /// The test is strict: with JieSuo at 10, a GetJieSuoMax() of 10 shows the tip and 11 opens the
    /// menu.
    /// </summary>
    void ClickMaoXian(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            //如果开启了解锁选择关卡，则直接传入关卡
            if (UIValue.GetInstance().IsDeBugLevel)
            {
                UIManager._instance.toShengCunNum = UISelect.btn_num;
                UIManager._instance.ShowShengCun(true);
                UISelect.btn_num = 0;
            }
            else
            {
                //如果已解锁
                if (UIValue.GetInstance().GetJieSuoMax() > UIValue.GetInstance().JieSuo)
                {
                    UIManager._instance.toShengCunNum = UISelect.btn_num;
                    UIManager._instance.ShowShengCun(true);
                    UISelect.btn_num = 0;
                }
                else
                {
                    UIManager._instance.ShowTishi("通过第[b]" + UIValue.GetInstance().JieSuo + "[/b]关后解锁");
                }
            }
        }
    }
    /// <summary>
    /// Hides this menu and shows the start menu. Unlike the other handlers, it sets btn_num to 1
    /// rather than 0 before calling ShowStart.
    /// </summary>
    void ClickClose(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            UIManager._instance.ShowGongNeng(false);
            UISelect.btn_num = 1;

            UIManager._instance.ShowStart(true);
        }
    }
    /// <summary>
    /// The store, gift pack, wheel, VIP, activity and ranking handlers share one pattern. Each sets
    /// its target menu field to 0, passes the current btn_num as that menu's number, opens the
    /// menu, then clears btn_num. The number has to be copied before the clear.
    /// </summary>
    void ClickStore(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            UIManager._instance.toStoreMenu = 0;
            UIManager._instance.toStoreNum = UISelect.btn_num;
            UIManager._instance.ShowStore(true);
            UISelect.btn_num = 0;
        }
    }
    void ClickLibao(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            UIManager._instance.toLiBaoMenu = 0;
            UIManager._instance.toLiBaoNum = UISelect.btn_num;
            UIManager._instance.ShowLiBao(true);
            UISelect.btn_num = 0;
        }
    }
    void ClickZhuanPan(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;

            UIManager._instance.toZhuanpanMenu = 0;
            UIManager._instance.toZhuanpanNum = UISelect.btn_num;
            UIManager._instance.ShowZhuanPan(true);
            UISelect.btn_num = 0;
        }
    }
    void ClickGuiZu(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;

            UIManager._instance.toVipMenu = 0;
            UIManager._instance.toVipNum = UISelect.btn_num;
            UIManager._instance.ShowVip(true);
            UISelect.btn_num = 0;
        }
    }
    void ClickHuoDong(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;

            UIManager._instance.toHuoDongMenu = 0;
            UIManager._instance.toHuoDongNum = UISelect.btn_num;
            // ShowHuodong is the only opener here that takes an extra argument, 1.
            UIManager._instance.ShowHuodong(true, 1);
            UISelect.btn_num = 0;
        }
    }
    void ClickPaiHang(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;

            UIManager._instance.topaihangMenu = 0;
            UIManager._instance.topaihangNum = UISelect.btn_num;
            UIManager._instance.ShowPaiHang(true);
            UISelect.btn_num = 0;
        }
    }

    /// <summary>
    /// With the debug-level flag on, any level starts. Otherwise a level starts only if it does not
    /// exceed GetJieSuoMax(), so with a maximum of 5, levels 1 to 5 start and level 6 shows a tip.
    /// This check is inclusive, unlike the strict one in ClickMaoXian. In both starting branches
    /// NowLevel is set right after SceneJumpToGame(0), and a refused level changes neither.
    /// </summary>
    void ToGame(int _lv)
    {
        if (UIValue.GetInstance().IsDeBugLevel)
        {
            UIManager._instance.SceneJumpToGame(0);//因为要保证不触发场景转场
            GameManager.GetInstance().NowLevel = _lv;
        }
        else
        {
            //如果已解锁
            if (UIValue.GetInstance().GetJieSuoMax() >= _lv)
            {
                UIManager._instance.SceneJumpToGame(0);
                GameManager.GetInstance().NowLevel = _lv;
            }
            else
            {
                UIManager._instance.ShowTishi("请先通过上一关");
            }
        }
    }
    /// <summary>
    /// Each ClickLevelN applies the shared 0.5 check and passes its own number N to ToGame. The
    /// timer is reset even when ToGame then refuses a locked level.
    /// </summary>
    void ClickLevel1(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            ToGame(1);
        }
    }
    void ClickLevel2(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            ToGame(2);
        }
    }
    void ClickLevel3(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            ToGame(3);
        }
    }
    void ClickLevel4(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            ToGame(4);
        }
    }
    void ClickLevel5(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            ToGame(5);
        }
    }
    void ClickLevel6(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            ToGame(6);
        }
    }
    void ClickLevel7(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            ToGame(7);
        }
    }
    void ClickLevel8(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            ToGame(8);
        }
    }
    void ClickLevel9(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            ToGame(9);
        }
    }
    void ClickLevel10(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            ToGame(10);
        }
    }
    void ClickLevel11(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            ToGame(11);
        }
    }
    void ClickLevel12(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            ToGame(12);
        }
    }
    void ClickLevel13(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            ToGame(13);
        }

    }
    void ClickLevel14(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            ToGame(14);
        }
    }
    void ClickLevel15(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            ToGame(15);
        }
    }
    void ClickLevel16(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            ToGame(16);
        }
    }
    void ClickLevel17(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            ToGame(17);
        }
    }
    void ClickLevel18(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            ToGame(18);
        }
    }
    void ClickLevel19(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            ToGame(19);
        }
    }
    void ClickLevel20(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            ToGame(20);
        }
    }
    void ClickLevel21(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            ToGame(21);
        }

    }
    void ClickLevel22(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            ToGame(22);
        }
    }
    void ClickLevel23(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            ToGame(23);
        }
    }
    void ClickLevel24(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            ToGame(24);
        }
    }
    void ClickLevel25(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            ToGame(25);
        }
    }
    void ClickLevel26(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            ToGame(26);
        }
    }
    void ClickLevel27(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            ToGame(27);
        }
    }
    void ClickLevel28(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            ToGame(28);
        }
    }
    void ClickLevel29(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            ToGame(29);
        }
    }
    /// <summary>
    /// This is the last level handler; level 30 is bound to btnArrays[33].
    /// </summary>
    void ClickLevel30(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            ToGame(30);
        }
    }

}
