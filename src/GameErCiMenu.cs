/*
 * Runs a two-button confirmation dialog whose action depends on
 * GameUIManager._instance.toerciMenu. Start hands the button pair to GameSelect so its cursor can
 * move between them. While the game is in the erCi state, Update copies the hovered button's click
 * handler onto the cursor, so confirming with the cursor fires that button. Both handlers use
 * GameSelect.JishiTime as a debounce and reset it to zero.
 */
using UnityEngine;

public class GameErCiMenu : MonoBehaviour {
	//前两个是继续的按钮，后两个是结束的按钮
	private GameObject[] btnArrays;
	//购买
	private BuyWithMoney buyWithMoney;
	
	void Awake()
	{
		buyWithMoney = Camera.main.GetComponent<BuyWithMoney>();
	}
	
	// Use this for initialization
	void Start () {
		
		InIt();
		InItEvent();
		
		GameUIManager._instance.gameSelect.ErCiBtn = btnArrays;
	}
	
	// Update is called once per frame
	void Update () {
		
		if (GameUIManager._instance.gameType == GameUIManager.GameType.erCi) {
			
			Click();
		}
	}
	
	void InIt()
	{
		btnArrays = new GameObject[2];
		btnArrays[0] = transform.Find("bg/erciBg/btnOk").gameObject;
		btnArrays[1] = transform.Find("bg/erciBg/btnNo").gameObject;
	}
	
	void InItEvent()
	{
		UIEventListener.Get(btnArrays[0]).onClick = ClickOk;
		UIEventListener.Get(btnArrays[1]).onClick = ClickNo;
	}
	
	/// <summary>
	/// 玩家选择
	/// </summary>
	void Click()
	{
		for (int i = 0; i < btnArrays.Length; i++)
		{
			// A button counts as hovered only when the cursor's position equals its own exactly;
			// GameSelect.MoveForErCi snaps the cursor onto that position.
			if(GameUIManager._instance.GameSelectObj.transform.position == btnArrays[i].transform.position)
			{
				GameUIManager._instance.GameSelectObj.transform.Find("click").GetComponent<UIEventListener>().onClick = btnArrays[i].GetComponent<UIEventListener>().onClick;
			}
		}
		
		// Escape acts the same as the No button.
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			ClickNo(this.gameObject);
		}
	}
	
	void ClickOk(GameObject obj) 
	{
		if(GameUIManager._instance.gameSelect.JishiTime >= 0.5f)
		{
			GameUIManager._instance.gameSelect.JishiTime = 0;
			
			// Modes 0 and 2 both close the dialog and hand over to buyWithMoney. Mode 1 trades
			// 1000 TangGuo for 10 Ruchangquan, or, when there is too little TangGuo, reopens the
			// dialog in mode 2 as a purchase offer.
			switch (GameUIManager._instance.toerciMenu)
			{
			case 0:
				Close();
				buyWithMoney.ClickBuygame();
				break;
			case 1:
				if (UIValue.GetInstance().GetTangGuoNum() >= 1000)
				{
					GameUIManager._instance.ShowTishi("入场券","[b]X10");
					UIValue.GetInstance().WriteTangGuoNum(-1000);
					UIValue.GetInstance().WriteRuchangquanNum(10);
					GameSelect.btnNum = 2;
					GameUIManager._instance.gameType = GameUIManager.GameType.stop;
				}
				else
				{
					BuyTangGuo();
				}
				
				break;
			case 2:
				Close();
				buyWithMoney.ClickBuygame();
				break;
			default:
				break;
			}
			
		}
	}
	
	void ClickNo(GameObject obj)
	{
		if(GameUIManager._instance.gameSelect.JishiTime >= 0.5f)
		{
			GameUIManager._instance.gameSelect.JishiTime = 0;
			
			Close();
		}
	}
	
	void Close()
	{
		// Mode 0 puts the cursor back on GameUIManager._instance.toerciNum and returns to the
		// start state; modes 1 and 2 put it on index 2 and return to the stop state.
		switch (GameUIManager._instance.toerciMenu)
		{
		case 0:
			GameSelect.btnNum = GameUIManager._instance.toerciNum;
			GameUIManager._instance.ShowErCi(false, string.Empty);
			GameUIManager._instance.gameType = GameUIManager.GameType.start;
			break;
		case 1:
		case 2:
			GameSelect.btnNum = 2;
			GameUIManager._instance.ShowErCi(false, string.Empty);
			GameUIManager._instance.gameType = GameUIManager.GameType.stop;
			break;
		default:
			break;
		}
	}
	
	void BuyTangGuo()
	{
		GameUIManager._instance.toerciMenu = 2;
		GameUIManager._instance.ShowErCi(true, "糖果不足，是否花费[b]1[/b]"+UIValue.GetInstance().Danwei+"购买1000糖果");
		GameUIManager._instance.gameType = GameUIManager.GameType.erCi;
	}
}
