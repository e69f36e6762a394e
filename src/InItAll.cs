/*
 * Runs a scene's start-up checks. Awake sets windowed mode, keeps the screen awake and makes
 * FlileData load Data.txt. Start assigns a player id on the first play, then either shows the logo
 * or opens the GongNeng panel with a chosen button index. Start always ends with InItAllRestart,
 * which resets daily counters when the day of the year changes and sign-in days when the month
 * changes. All saved state is read and written through UIValue.
 */
using UnityEngine;
using System;

public class InItAll : MonoBehaviour {

    private int namePlayer;
    private int linshi;
    private void Awake()
    {
        Screen.fullScreen = false;
        //设置屏幕不锁定
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // Reading id "1001" makes FlileData.GetInstance create and parse the data file during
        // Awake, before Start.
        linshi = FlileData.GetInstance().LoadData("1001").num1;
    }


    void Start()
    {
        InIt();
        //第一次进入游戏
        if (UIValue.GetInstance().GameNum == 0)
        {
            // Setting GameNum to 1 sends later Starts on this instance of UIValue to the panel
            // branch instead of the logo.
            UIValue.GetInstance().GameNum = 1;
            UIManager._instance.ShowLogo();

            // The half screen sizes are stored only in this branch.
            GameManager.GetInstance().WidthScreenHalf = Screen.width / 2;
            GameManager.GetInstance().HeighScreenHalf = Screen.height / 2;
        }
        else
        {
            UIManager._instance.ShowGongNeng(true);
            UIManager._instance.NowUIType = UIType.GongNeng;
            // Only the day of the year is compared with the saved sign-in day, so the same date in
            // a later year matches it.
            if (DateTime.Now.DayOfYear != UIValue.GetInstance().GetQianDaoDate())
            {			
				UIManager._instance.ShowHuodong(true,1);
				// A new day selects button 3 and stores in toHuoDongNum the button for after the
				// Huodong panel: GetJieSuoMax()+3 in mode 0, else 40.
				UISelect.btn_num = 3;
				if(GameManager.GetInstance().GameMode == 0)
				{
					UIManager._instance.toHuoDongNum = UIValue.GetInstance().GetJieSuoMax()+3;
				}
				else
				{
					UIManager._instance.toHuoDongNum = 40;
				}
            }
            else
            {
                if (GameManager.GetInstance().GameMode == 0)
                {
                    if (UIValue.GetInstance().GetJieSuoMax() < 30)
                    {
                        // Mode 0 selects GetJieSuoMax()+3 while that value is below 30, else 40:
                        // 12 gives 15, 29 gives 32 and 30 gives 40.
                        UISelect.btn_num = UIValue.GetInstance().GetJieSuoMax() + 3;
                    }
                    else
                    {
                        UISelect.btn_num = 40;
                    }
                }
                else
                {
                    UISelect.btn_num = 40;
                }
            }       
        }
        InItAllRestart();
    }

       
    // Update is called once per frame
    void Update () {

	}
    /// <summary>
    /// 初始化，第一次进入的时候设置为1
    /// </summary>
    void InIt()
    {
        // A GetPlayNum() of 0 marks the first play. Writing 1 straight away means the player id is
        // created only once.
        if (UIValue.GetInstance().GetPlayNum() == 0)
        {
            UIValue.GetInstance().WritePlayNum(1);          
            GetName();
            UIValue.GetInstance().WritePlayerID(namePlayer);
        }
    }

     /// <summary>
    /// 每日重置任务
    /// </summary>
    void InItAllRestart()
    {
        // Day rollover, also by day of year. Storing today first makes this block run once per
        // day.
        if (DateTime.Now.DayOfYear != UIValue.GetInstance().GetDataLast())
        {
            UIValue.GetInstance().WriteDataLast(DateTime.Now.DayOfYear);
            UIValue.GetInstance().WriteTask1(0);
            UIValue.GetInstance().WriteTask2(0);
            UIValue.GetInstance().WriteTask3(0);
            UIValue.GetInstance().WriteTask4(0);
            UIValue.GetInstance().WriteTask5(0);
            UIValue.GetInstance().WriteTaskHuoYue(0);
            UIValue.GetInstance().WriteTaskBox1(0);
            UIValue.GetInstance().WriteTaskBox2(0);
            UIValue.GetInstance().WriteTaskBox3(0);
            UIValue.GetInstance().WriteTaskBox4(0);
            UIValue.GetInstance().WriteTaskBox5(0);
            UIValue.GetInstance().WriteVipJiangli(0);

            //转盘增加免费次数
            if (UIValue.GetInstance().GetVip() == 0)
            {
                UIValue.GetInstance().WriteZhuanPanfreeNum(UIValue.GetInstance().GetZhuanPanfreeNum() + 1);
            }
            else
            {
                UIValue.GetInstance().WriteZhuanPanfreeNum(UIValue.GetInstance().GetZhuanPanfreeNum() + 2); 
            }
            //ruchang
            if (UIValue.GetInstance().GetRuchangquanNum() < UIValue.GetInstance().GetCanPlayNum())
            { 
                // Passes the shortfall to WriteRuchangquanNum: with GetCanPlayNum() 5 and 2 held,
                // it writes 3. At or above the limit, nothing is written.
                UIValue.GetInstance().WriteRuchangquanNum(UIValue.GetInstance().GetCanPlayNum() - UIValue.GetInstance().GetRuchangquanNum()); 
            }
            //补签
            UIValue.GetInstance().WriteBuQianData(0);
        }

        //签到清空
        if (DateTime.Now.Month != UIValue.GetInstance().GetQiandaoYue())
        {
            // Only the month number is compared, and the stored month is not written in this
            // method, so the clearing repeats on every Start until that stored value equals the
            // current month.
            UIValue.GetInstance().WriteQiandaoDay1(0);
            UIValue.GetInstance().WriteQiandaoDay2(0);
            UIValue.GetInstance().WriteQiandaoDay3(0);
            UIValue.GetInstance().WriteQiandaoDay4(0);
            UIValue.GetInstance().WriteQiandaoDay5(0);
            UIValue.GetInstance().WriteQiandaoDay6(0);
            UIValue.GetInstance().WriteQiandaoDay7(0);
            UIValue.GetInstance().WriteQiandaoDay8(0);
            UIValue.GetInstance().WriteQiandaoDay9(0);
            UIValue.GetInstance().WriteQiandaoDay10(0);
            UIValue.GetInstance().WriteQiandaoDay11(0);
            UIValue.GetInstance().WriteQiandaoDay12(0);
            UIValue.GetInstance().WriteQiandaoDay13(0);
            UIValue.GetInstance().WriteQiandaoDay14(0);
            UIValue.GetInstance().WriteQiandaoDay15(0);
            UIValue.GetInstance().WriteQiandaoDay16(0);
            UIValue.GetInstance().WriteQiandaoDay17(0);
            UIValue.GetInstance().WriteQiandaoDay18(0);
            UIValue.GetInstance().WriteQiandaoDay19(0);
            UIValue.GetInstance().WriteQiandaoDay20(0);
            UIValue.GetInstance().WriteQiandaoDay21(0);
            UIValue.GetInstance().WriteQiandaoDay22(0);
            UIValue.GetInstance().WriteQiandaoDay23(0);
            UIValue.GetInstance().WriteQiandaoDay24(0);
            UIValue.GetInstance().WriteQiandaoDay25(0);
            UIValue.GetInstance().WriteQiandaoDay26(0);
            UIValue.GetInstance().WriteQiandaoDay27(0);
            UIValue.GetInstance().WriteQiandaoDay28(0);
            UIValue.GetInstance().WriteQiandaoDay29(0);
            UIValue.GetInstance().WriteQiandaoDay30(0);
            UIValue.GetInstance().WriteQiandaoDay31(0);

            UIValue.GetInstance().WriteLeijiQiandao(0);
        }

    }


    /// <summary>
    /// 获得玩家名字ID
    /// </summary>
    void GetName()
    {
     
        // The int Range excludes its maximum, so ids run from 100000 to 999999 and always have six
        // digits.
        int LinshiName = UnityEngine.Random.Range(100000, 1000000);

        //要去掉NPC名字
        if (LinshiName == UIValue.GetInstance().NpcID()[0]
            || LinshiName == UIValue.GetInstance().NpcID()[5]
            || LinshiName == UIValue.GetInstance().NpcID()[1]
            || LinshiName == UIValue.GetInstance().NpcID()[6]
            || LinshiName == UIValue.GetInstance().NpcID()[2]
            || LinshiName == UIValue.GetInstance().NpcID()[7]
            || LinshiName == UIValue.GetInstance().NpcID()[3]
            || LinshiName == UIValue.GetInstance().NpcID()[8]
            || LinshiName == UIValue.GetInstance().NpcID()[4]
            || LinshiName == UIValue.GetInstance().NpcID()[9])
        {
            // A draw equal to any of the ten NpcID() entries is redrawn by recursion. The result
            // goes into namePlayer rather than being returned.
            GetName();
        }
        else
        {
            namePlayer = LinshiName;            
        }

    }
}
