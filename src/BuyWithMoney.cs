/*
 * Grants lobby and in-game purchases. A click either calls the Android pay bridge with a product
 * id or, when UIValue's IsDeBug flag is set, goes straight to the success handler. SuccessBuyUI
 * and SuccessBuyGame pick a coroutine that waits 0.1 seconds, shows the reward through the UI
 * manager and writes the amounts to UIValue. The lobby path reads
 * UIManager._instance.buyWithMonenyID both at click time and when success runs, so it must still
 * hold the same product when SuccessBuyUI is called.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 购买接口
/// </summary>
public class BuyWithMoney : MonoBehaviour
 {
	// Use this for initialization
	void Start () 
	{
	
	}
	

    //大厅的确认购买
	public void ClickBuyUI()
	{

        // 调试        
        if (UIValue.GetInstance().IsDeBug)
        {
            //直接完成购买并加奖励
            SuccessBuyUI();
        }
        //连SDK
        else
        {
            // Only ids 0 to 7 reach the bridge, and any other value makes the click do nothing.
            // Each id is sent as its decimal string, so id 3 becomes "3".
            switch (UIManager._instance.buyWithMonenyID)
            {
                case 0:
                    AndroidSDK("0");
                    break;
                case 1:
                    AndroidSDK("1");
                    break;
                case 2:
                    AndroidSDK("2");
                    break;
                case 3:
                    AndroidSDK("3");
                    break;
                case 4:
                    AndroidSDK("4");
                    break;
                case 5:
                    AndroidSDK("5");
                    break;
                case 6:
                    AndroidSDK("6");
                    break;
                case 7:
                    AndroidSDK("7");
                    break;

            }
        }        
	}


	//大厅的购买成功
	public void SuccessBuyUI()
	{
		// Uses the same 0 to 7 numbering as ClickBuyUI, so product 2, sent as "2", is granted by
		// SuccessBuy6000. Other ids start no coroutine.
		switch (UIManager._instance.buyWithMonenyID) 
		{
		case 0:
			StartCoroutine (SuccessBuy1000());
			break;
		case 1:
			StartCoroutine (SuccessBuy3200());
			break;
		case 2:
			StartCoroutine (SuccessBuy6000());
			break;
		case 3:
			StartCoroutine (SuccessBuy12000());
			break;
		case 4:
			StartCoroutine (SuccessBuyXinshouLibao());
			break;
		case 5:
			StartCoroutine (SuccessBuyGuiZulibao());
			break;
		case 6:	
			StartCoroutine (SuccessBuyChaozhiLibao());
			break;
		case 7:
			StartCoroutine (SuccessBuyGuizu());
			break;

		}
	}

	IEnumerator SuccessBuy12000()
	{
		// Each grant coroutine waits 0.1 seconds before touching the UI or saved values, so
		// GetVip() below is read after that delay.
		yield return new WaitForSeconds(0.1f);
		// A GetVip() of 0 gives the base amount and any other value gives the larger one, here
		// 15000 instead of 12000.
		if(UIValue.GetInstance().GetVip() == 0)
		{
			UIManager._instance.ShowHuoDe(new string[]{"糖果"},new string[]{"x12000"});
			UIValue.GetInstance().WriteTangGuoNum(12000);
		}
		else
		{
			UIManager._instance.ShowHuoDe(new string[]{"糖果"},new string[]{"x15000"});
			UIValue.GetInstance().WriteTangGuoNum(15000);
		}
	}
	
	IEnumerator SuccessBuy6000()
	{
		yield return new WaitForSeconds(0.1f);
		if(UIValue.GetInstance().GetVip() == 0)
		{
			UIManager._instance.ShowHuoDe(new string[]{"糖果"},new string[]{"x6000"});
			UIValue.GetInstance().WriteTangGuoNum(6000);
		}
		else
		{
			// Example: with GetVip() nonzero, product 2 shows x7000 and passes 7000 to
			// WriteTangGuoNum.
			UIManager._instance.ShowHuoDe(new string[]{"糖果"},new string[]{"x7000"});
			UIValue.GetInstance().WriteTangGuoNum(7000);
		}
	}
	
	IEnumerator SuccessBuy3200()
	{
		yield return new WaitForSeconds(0.1f);
		if(UIValue.GetInstance().GetVip() == 0)
		{
			UIManager._instance.ShowHuoDe(new string[]{"糖果"},new string[]{"x3200"});
			UIValue.GetInstance().WriteTangGuoNum(3200);
		}
		else
		{
			UIManager._instance.ShowHuoDe(new string[]{"糖果"},new string[]{"x3700"});
			UIValue.GetInstance().WriteTangGuoNum(3700);
		}
	}
	
	IEnumerator SuccessBuy1000()
	{
		yield return new WaitForSeconds(0.1f);
		if(UIValue.GetInstance().GetVip() == 0)
		{
			UIManager._instance.ShowHuoDe(new string[]{"糖果"},new string[]{"x1000"});
			UIValue.GetInstance().WriteTangGuoNum(1000);
		}
		else
		{
			UIManager._instance.ShowHuoDe(new string[]{"糖果"},new string[]{"x1100"});
			UIValue.GetInstance().WriteTangGuoNum(1100);
		}
	}

	IEnumerator SuccessBuyXinshouLibao()
	{
		yield return new WaitForSeconds(0.1f);
		// The label and count arrays are paired by position, and the numbers written below must
		// match the shown counts.
		UIManager._instance.ShowHuoDe(new string[]{"糖果","变身卡","加时器"},new string[]{"x2000","x1","x1"});
		UIValue.GetInstance().WriteTangGuoNum(2000);
		UIValue.GetInstance().WriteBianshenKaNum(1);
		UIValue.GetInstance().WriteJiaShiqiNum(1);
	}

	IEnumerator SuccessBuyGuiZulibao()
	{
		yield return new WaitForSeconds(0.1f);
		UIManager._instance.ShowHuoDe(new string[]{"糖果","变身卡","加时器"},new string[]{"x6000","x2","x2"});
		UIValue.GetInstance().WriteTangGuoNum(6000);
		UIValue.GetInstance().WriteBianshenKaNum(2);
		UIValue.GetInstance().WriteJiaShiqiNum(2);
	}

	IEnumerator SuccessBuyChaozhiLibao()
	{
		yield return new WaitForSeconds(0.1f);
		UIManager._instance.ShowHuoDe(new string[]{"糖果","变身卡","加时器"},new string[]{"x10000","x3","x2"});
		UIValue.GetInstance().WriteTangGuoNum(10000);
		UIValue.GetInstance().WriteBianshenKaNum(3);
		UIValue.GetInstance().WriteJiaShiqiNum(2);
	}

	IEnumerator SuccessBuyGuizu()
	{
		yield return new WaitForSeconds(0.1f);
		UIManager._instance.ShowHuoDe(new string[]{"贵族"},new string[]{"贵族特权"});
		// Writes the flag 1 that the candy grants test with GetVip(), so later candy purchases pay
		// the larger amounts.
		UIValue.GetInstance().WriteVip(1);
        // The achievement state is only raised from 0 to 1, and a value already above 0 is left as
        // it is.
        if (UIValue.GetInstance().GetChengjiuState10() == 0)
        {
            UIValue.GetInstance().WriteChengJiuState10(1);
        }
	}



	//大厅的购买失败
	public void FailBuyUI()
	{
        
	}





    //游戏的确认购买
    public void ClickBuygame()
    {

        // 调试        
        if (UIValue.GetInstance().IsDeBug)
        {
            //直接完成购买并加奖励
            SuccessBuyGame();
        }
        //连SDK
        else
        {
            // The in-game button always sends product "0", whatever buyWithMonenyID holds.
            AndroidSDK("0");
        }
    }

    //游戏的购买成功
    public void SuccessBuyGame()
    {        
        StartCoroutine(SuccessBuyGame1000());        
    }

    IEnumerator SuccessBuyGame1000()
    {
        yield return new WaitForSeconds(0.1f);
        // Unlike SuccessBuy1000, this grant ignores GetVip() and always writes 1000, and it
        // reports through GameUIManager rather than UIManager.
        GameUIManager._instance.ShowTishi("糖果","[b]x1000");
        UIValue.GetInstance().WriteTangGuoNum(1000);
    }



    private void AndroidSDK(string _id)
    {
        // Gets the current Activity through the UnityPlayer Java class and invokes its pay method
        // with the id string. This only starts the payment; the reward is written by SuccessBuyUI
        // or SuccessBuyGame.
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("pay", _id);

       
    }  



}
