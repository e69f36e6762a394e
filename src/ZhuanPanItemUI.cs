/*
 * Runs the spin wheel panel: payment, the draw, the wheel animation and prize delivery. BuyOne and
 * BuyTen, called from ZhuanPanMenu, either use a free spin or deduct candy by VIP tier, or, if
 * candy is short, open a purchase prompt through BuyTangGuo. A single spin goes to ShowOne, which
 * picks the common or jackpot table using a miss counter stored in UIValue. Each branch rotates
 * the wheel with iTween and starts Jiangli, which waits for the spin to finish before showing and
 * granting the prize. Ten spins reset the counter and grant one of three fixed bundles.
 * isRotateNow is true from the start of a spin until its reward coroutine ends, and the menu
 * refuses input meanwhile.
 */
using System.Collections;
using UnityEngine;

public class ZhuanPanItemUI : MonoBehaviour
{
    /// <summary>
    /// Label in the free-count panel. ShowMianFeiNum writes the number of remaining free spins into
    /// it.
    /// </summary>
    UILabel mianfeiNum;
    GameObject zhuandongObj; //转盘
    GameObject jiageObj; //价格的标签
    UILabel mianfeiNumBtn; //大按钮上面变为免费的
    /// <summary>
    /// Length of the wheel rotation in seconds. Jiangli waits this same time, so the prize appears
    /// when the wheel stops.
    /// </summary>
    float playTime = 5;

    /// <summary>
    /// Set by the buy paths and cleared by Jiangli or JiangliTen. ZhuanPanMenu ignores buy and
    /// close clicks while it is true.
    /// </summary>
    public bool isRotateNow;

    void Awake()
    {
        mianfeiNum = transform.Find ("mianfeiBg/num").GetComponent<UILabel>();
        zhuandongObj = transform.Find ("zhuandong").gameObject;
        jiageObj = transform.Find ("btn_one/jiage").gameObject;
        mianfeiNumBtn = transform.Find ("btn_one/mianfeiNum").GetComponent<UILabel>();
    }

    void OnEnable()
    {
        // Refreshes the free-spin display each time the panel is shown.
        ShowMianFeiNum ();
    }

    void Start()
    {

    }

    void Update()
    {

    }

    /// <summary>
    /// 对免费次数的显示
    /// </summary>
    void ShowMianFeiNum()
    {
        // Appending string.Empty turns the count into text.
        mianfeiNum.text = UIValue.GetInstance ().GetZhuanPanfreeNum () + string.Empty;
        //对大按钮的显示进行修改
        if(UIValue.GetInstance().GetZhuanPanfreeNum() > 0)
        {
            jiageObj.SetActive(false);
            mianfeiNumBtn.enabled = true;
            mianfeiNumBtn.text = "免费[b]X" + UIValue.GetInstance().GetZhuanPanfreeNum();
        }
        else
        {
            jiageObj.SetActive(true);
            mianfeiNumBtn.enabled = false;
        }
    }


    /// <summary>
    /// 糖果不足,询问是否购买
    /// </summary>
    /// <param name="_buyId">买的是哪一个 添加购买权由自己决定</param>
    void BuyTangGuo(int _buyId)
    {
        // Saves the return menu and the current selection index, then clears the index so the
        // prompt can restore it later.
        UIManager._instance.toHuoDeMenuType = UIType.ZhuanPan;
        UIManager._instance.toErciNum = UISelect.btn_num;
        UISelect.btn_num = 0;
        // Ids 1 to 4 offer 1000, 3200, 6000 and 12000 candy for 1, 3, 5 and 10 units, as prompt
        // ids 10 to 13. Any other id changes only the fields set above and shows no prompt.
        switch (_buyId)
        {
            case 1:
                UIManager._instance.toErciMenu = 10;
                UIManager._instance.ShowErci (true,"糖果不足是否使用[b]" + 1 + "[/b]" + UIValue.GetInstance().Danwei + "购买糖果" + "[b]"+ (1000));
                break;
            case 2:
                UIManager._instance.toErciMenu = 11;
                UIManager._instance.ShowErci(true, "糖果不足是否使用[b]" + 3 + "[/b]" + UIValue.GetInstance().Danwei + "购买糖果" + "[b]" + (3200));
                break;
            case 3:
                UIManager._instance.toErciMenu = 12;
                UIManager._instance.ShowErci(true, "糖果不足是否使用[b]" + 5 + "[/b]" + UIValue.GetInstance().Danwei + "购买糖果" + "[b]" + (6000));
                break;
            case 4:
                UIManager._instance.toErciMenu = 13;
                UIManager._instance.ShowErci(true, "糖果不足是否使用[b]" + 10 + "[/b]" + UIValue.GetInstance().Danwei + "购买糖果" + "[b]" + (12000));
                break;
        }
    }


    /// <summary>
    /// 购买一次
    /// </summary>
    public void BuyOne()
    {
        // A free spin is used first whatever the VIP tier, and no candy is deducted for it.
        UIManager._instance.toHuoDeMenuType = UIType.ZhuanPan;
        //1次非会员要1000 会员要600
        if(UIValue.GetInstance().GetZhuanPanfreeNum() > 0)
        {
            //吧免费次数减去1
            UIValue.GetInstance().WriteZhuanPanfreeNum(UIValue.GetInstance().GetZhuanPanfreeNum() - 1);
            // Refreshes right after the decrement, so the labels show the new count before the
            // spin starts.
            ShowMianFeiNum();
            isRotateNow = true;
            ShowOne();
            return;
        }

        // WriteTangGuoNum is passed a change (negative to spend, positive in the rewards), while
        // WriteZhuanPanfreeNum is passed the new total.
        if (UIValue.GetInstance().GetVip() == 0) //非会员
        {
            if (UIValue.GetInstance().GetTangGuoNum() >= 1000)
            {
                UIValue.GetInstance().WriteTangGuoNum(-1000);
                isRotateNow = true;
                ShowOne ();
            } else
            {
                // When candy is short for a single spin, the smallest pack (id 1) is always
                // offered.
                BuyTangGuo(1);
            }
        } else
        {
            if (UIValue.GetInstance().GetTangGuoNum() >= 600)
            {
                UIValue.GetInstance().WriteTangGuoNum(-600);
                isRotateNow = true;
                ShowOne ();
            } else
            {
                BuyTangGuo(1);
            }
        }
    }

    /// <summary>
    /// 购买10次
    /// </summary>
    public void BuyTen()
    {
        // Ten spins never use free spins.
        UIManager._instance.toHuoDeMenuType = UIType.ZhuanPan;
        //10次需要所有vip都要8000 和 5000
        if (UIValue.GetInstance().GetVip() == 0) //非会员
        {
            // When candy is short, the pack offered depends on the shortfall. At 1500 candy the
            // shortfall is 6500, which is above 6000, so pack 4 (12000) is offered. At 6000 the
            // shortfall is 2000, which gives pack 2 (3200).
            if (UIValue.GetInstance().GetTangGuoNum() >= 8000)
            {
                UIValue.GetInstance().WriteTangGuoNum(-8000);
                isRotateNow = true;
                ShowTen ();
            } else
            {
                //糖果不足
                if ((8000 - UIValue.GetInstance().GetTangGuoNum()) > 6000)
                {
                    BuyTangGuo(4);
                }
                else if ((8000 - UIValue.GetInstance().GetTangGuoNum()) > 3200)
                {
                    BuyTangGuo(3);
                }
                else if ((8000 - UIValue.GetInstance().GetTangGuoNum()) > 1000)
                {
                    BuyTangGuo(2);
                }
                else
                {
                    BuyTangGuo(1);
                }
            }
        } else
        {
            // The VIP branch never offers pack 4. The largest shortfall, 5000 at zero candy, is
            // above 3200 and gives pack 3 (6000).
            if (UIValue.GetInstance().GetTangGuoNum() >= 5000)
            {
                UIValue.GetInstance().WriteTangGuoNum(-5000);
                isRotateNow = true;
                ShowTen ();
            } else
            {
                //糖果不足
                if ((5000 - UIValue.GetInstance().GetTangGuoNum()) > 3200)
                {
                    BuyTangGuo(3);
                }
                else if ((5000 - UIValue.GetInstance().GetTangGuoNum()) > 1000)
                {
                    BuyTangGuo(2);
                }
                else
                {
                    BuyTangGuo(1);
                }
            }
        }
    }


    /// <summary>
    /// 对奖励的显示 _id为 奖励的id
    /// </summary>
    IEnumerator Jiangli(int _id)
    {
        // Holds the prize back until the wheel animation, which uses the same length, has
        // finished.
        yield return new WaitForSeconds(playTime);
        // Ids 1 to 3 are the jackpot prizes picked by OneJiPin and ids 4 to 8 the common prizes
        // from OnePutong. Each case shows the prize and adds the same amount to the stored total.
        switch (_id)
        {
        case 1:
            UIManager._instance.ShowHuoDe(new string[]{"加时器"},new string[]{"x15"});
            UIValue.GetInstance().WriteJiaShiqiNum(15);
            break;

        case 2:
            UIManager._instance.ShowHuoDe(new string[]{"糖果"},new string[]{"x5000"});
            UIValue.GetInstance().WriteTangGuoNum(5000);
            break;

        case 3:
            UIManager._instance.ShowHuoDe(new string[]{"变身卡"},new string[]{"x10"});
            UIValue.GetInstance().WriteBianshenKaNum(10);
            break;

        case 4:
            // Integer Random.Range excludes the upper bound, so this gives 200 to 600 candy.
            int s1 = Random.Range(200, 601);
            UIManager._instance.ShowHuoDe(new string[]{"糖果"},new string[]{"x"+s1});
            UIValue.GetInstance().WriteTangGuoNum(s1);
            break;

        case 5:
            UIManager._instance.ShowHuoDe(new string[]{"加时器"},new string[]{"x1"});
            UIValue.GetInstance().WriteJiaShiqiNum(1);
            break;

        case 6:
            UIManager._instance.ShowHuoDe(new string[]{"变身卡"},new string[]{"x1"});
            UIValue.GetInstance().WriteBianshenKaNum(1);
            break;

        case 7:
            UIManager._instance.ShowHuoDe(new string[]{"加时器"},new string[]{"x5"});
            UIValue.GetInstance().WriteJiaShiqiNum(5);
            break;

        case 8:
            UIManager._instance.ShowHuoDe(new string[]{"糖果"},new string[]{"x1000"});
            UIValue.GetInstance().WriteTangGuoNum(1000);
            break;
        }
        // Clearing the flag here lets the menu accept clicks again. An id outside 1 to 8 still
        // clears it after the wait, without any prize.
        isRotateNow = false;
    }


    /// <summary>
    /// 1次的显示 (内部调用)
    /// </summary>
    void OneJiPin()
    {
        //可以获得任意一个道具
        UIValue.GetInstance().WriteZhuanPanAllNum(0);
        // The miss counter has just been zeroed, so the next forced jackpot must be earned again.
        // Range(0, 3) picks one of the three jackpots with equal odds.
        switch (UnityEngine.Random.Range (0, 3))
        {
            case 0:
                // -1080 is three full turns. -1215 and -1350 add 135 and 270 degrees to it.
                iTween.RotateTo (zhuandongObj, new Vector3 (0, 0, -1080), playTime);
                StartCoroutine(Jiangli(1));
                break;

            case 1:
                iTween.RotateTo (zhuandongObj, new Vector3 (0, 0, -1215), playTime);
                StartCoroutine(Jiangli(2));    
                break;

            case 2:
                iTween.RotateTo (zhuandongObj, new Vector3 (0, 0, -1350), playTime);
                StartCoroutine(Jiangli(3));
                break;                
        }
    }

    /// <summary>
    /// 1次的显示 (内部调用)
    /// </summary>
    void OnePutong()
    {
        //可以获得任意
        UIValue.GetInstance().WriteZhuanPanAllNum(UIValue.GetInstance().GetZhuanPanAllNum() + 1);
        // Each common spin adds one to the miss counter before drawing a roll from 1 to 100. The
        // last branch catches every roll that remains.
        int s1 = UnityEngine.Random.Range (1, 101);
        if (s1<=50) //50%的可能性
        {
            // Common prizes stop 45, 90, 180, 225 and 315 degrees past three full turns, between
            // the angles of the jackpots.
            iTween.RotateTo (zhuandongObj, new Vector3 (0, 0, -1125), playTime);
            StartCoroutine(Jiangli(4));
        }
        else if (s1<=65) //15%的可能性
        {
            iTween.RotateTo (zhuandongObj, new Vector3 (0, 0, -1170), playTime);
            StartCoroutine(Jiangli(5));
        }
        else if (s1<=80) //15%的可能性
        {
            iTween.RotateTo (zhuandongObj, new Vector3 (0, 0, -1260), playTime);
            StartCoroutine(Jiangli(6));
        }
        else if (s1<=90) //10%的可能性
        {
            iTween.RotateTo (zhuandongObj, new Vector3 (0, 0, -1305), playTime);
            StartCoroutine(Jiangli(7));
        }
        else if (s1<=100) //10%的可能性
        {
            iTween.RotateTo (zhuandongObj, new Vector3 (0, 0, -1395), playTime);
            StartCoroutine(Jiangli(8));
        }
    }


    /// <summary>
    /// 1次的显示 (这个是调用方法)
    /// </summary>
    void ShowOne()
    {
        //先判断是否有不中次数
        if (UIValue.GetInstance().GetZhuanPanAllNum() >= 10)
        {
            // Ten or more common spins since the last jackpot force a jackpot.
            OneJiPin();
        }
        //普通奖励的可能性随不中次数减少
        // Integer division: jackpot odds grow with the counter, e.g. 0 gives a 95 limit (5%
        // jackpot), 9 gives 91 (9%).
        else if (UnityEngine.Random.Range (1, 101) <= 95-(UIValue.GetInstance().GetZhuanPanAllNum()/2))
        {
            // This branch raises the miss counter, so the jackpot odds keep rising until a jackpot
            // resets it.
            OnePutong();
        }
        else
        {
            OneJiPin();
        }

        //任务
        if(UIValue.GetInstance().GetTask2() == 0)
        {
            // Moves task 2 from 0 to 1 on a spin. Any other value is left unchanged.
            UIValue.GetInstance().WriteTask2(1);
        }
    }

    /// <summary>
    /// 10次的显示 (内部调用)
    /// </summary>
    void ShowTen()
    {
        // A ten-spin purchase zeroes the miss counter and grants one of three bundles with equal
        // odds. The wheel is not rotated.
        UIValue.GetInstance().WriteZhuanPanAllNum(0);
        //直接获得一套
        switch (UnityEngine.Random.Range (0, 3))
        {
            case 0:
                StartCoroutine (JiangliTen (1));
                break;

            case 1:
                StartCoroutine (JiangliTen (2));    
                break;

            case 2:
                StartCoroutine(JiangliTen(3));
                break;                
        }

        //任务
        if (UIValue.GetInstance().GetTask2() == 0)
        {
            UIValue.GetInstance().WriteTask2(1);
        }
    }

    /// <summary>
    /// 转10次的问题
    /// </summary>
    IEnumerator JiangliTen(int _id)
    {
        // A zero-second wait still yields, so the bundle is granted after the current call has
        // returned.
        yield return new WaitForSeconds(0);
        // s1 runs from 200 to 400. Each bundle's candy entries are built from it, and the total
        // granted equals their sum.
        int s1 = Random.Range (200, 401);
        switch (_id)
        {
            case 1:
                UIManager._instance.ShowHuoDe(new string[]{"糖果","变身卡","加时器","糖果","变身卡","加时器","糖果","变身卡","糖果","糖果"}, new string[]{"x"+(s1-20),"x1","x15","x"+(s1+20),"x1","x1","x"+s1,"x1","x"+(s1-50),"x"+(s1-100)});
                // For example, s1 = 300 shows candy 280, 320, 300, 250 and 200, and 5*300-150 =
                // 1350 is added. The other counts are the sums of their entries: 3 cards, 15+1 =
                // 16 timers.
                UIValue.GetInstance().WriteTangGuoNum(s1*5-150);
                UIValue.GetInstance().WriteBianshenKaNum(3);
                UIValue.GetInstance().WriteJiaShiqiNum(16);
                break;

            case 2:
                UIManager._instance.ShowHuoDe(new string[]{"糖果","变身卡","加时器","糖果","变身卡","加时器","糖果","变身卡","糖果","加时器"}, new string[]{"x"+(s1-20),"x1","x1","x"+(s1+20),"x1","x1","x5000","x1","x"+(s1-50),"x1"});
                // The candy entries (s1-20) + (s1+20) + 5000 + (s1-50) sum to this total.
                UIValue.GetInstance().WriteTangGuoNum(5000+s1*3-50);
                UIValue.GetInstance().WriteBianshenKaNum(3);
                UIValue.GetInstance().WriteJiaShiqiNum(3);
                break;

            case 3:
                UIManager._instance.ShowHuoDe(new string[]{"变身卡","糖果","加时器","糖果","变身卡","加时器","糖果","变身卡","糖果","糖果"}, new string[]{"x10","x"+(s1-20),"x1","x"+(s1+20),"x1","x1","x"+s1,"x1","x"+(s1-50),"x"+(s1-100)});
                UIValue.GetInstance().WriteTangGuoNum(s1*5-150);
                UIValue.GetInstance().WriteBianshenKaNum(12);
                UIValue.GetInstance().WriteJiaShiqiNum(2);
                break;
        }
        // Cleared without waiting, because ten-spin rewards have no wheel animation.
        isRotateNow = false;
    }
}
