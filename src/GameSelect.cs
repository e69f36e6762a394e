/*
 * Moves the selection cursor across whichever menu matches GameUIManager._instance.gameType, with
 * btnNum as the shared static index into the button set each menu registers through these
 * properties. Each frame it also advances jishiTime, which the menu handlers read as a debounce
 * and reset to zero after acting. During play states it gives the cursor's click listener an empty
 * handler and parks the cursor off screen, so confirm presses do nothing there. Arrow and confirm
 * keys play feedback sounds only in the menu states.
 */
using UnityEngine;

public class GameSelect : MonoBehaviour {
	
	//0-开始键 1-停止键  2-商店键  3-重新开始键  4-结束程序键
	[HideInInspector]
	public static int btnNum = 0;
	
	//记录时间
	private float jishiTime;
	
	//前面三个 开始菜单；中间3个 停止菜单；最后2个 结束菜单
	private GameObject[] startBtnArrays;
	private GameObject[] stopBtnArrays;
	//二次
	private GameObject[] erciBtnArrays;
	private GameObject overBtn;
	
	private Transform mTram;
	private GameObject kongObj;
	
	public GameObject[] StartBtnArrays
	{
		set { startBtnArrays = value;}
		get { return startBtnArrays;}
	}

	public GameObject[] StopBtnArrays
	{
		set { stopBtnArrays = value;}
		get { return stopBtnArrays;}
	}
	
	public GameObject[] ErCiBtn
	{
		set { erciBtnArrays = value;}
		get { return erciBtnArrays;}
	}
	
	
	
	public GameObject OverBtn
	{
		set { overBtn = value;}
		get { return overBtn;}
	}

	public float JishiTime
	{
		set { jishiTime = value;}
		get { return jishiTime;}
	}
	
	private UISprite select;
	
	void Awake()
	{
		mTram = transform;
	}
	
	// Use this for initialization
	void Start () {
		
		// This object's listener only supplies a do-nothing onClick, which Update copies onto the
		// cursor during play.
		kongObj = new GameObject();
		UIEventListener.Get(kongObj).onClick = KongFangfa;
		
		select = GetComponent<UISprite>();
		
		if(UIValue.GetInstance().IsPhone)
		{
			select.enabled = false;
		}
		else
		{
			select.enabled = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		switch(GameUIManager._instance.gameType) 
		{
		case GameUIManager.GameType.start:
			AddTime();
			MoveForStart();
			ShowMoveSound();
			break;
		case GameUIManager.GameType.waitForGame:
		case GameUIManager.GameType.game:
		case GameUIManager.GameType.waitForOver:
			//让选择点点击一个空键 使游戏开始阶段无响应
			GameUIManager._instance.GameSelectObj.transform.Find("click").GetComponent<UIEventListener>().onClick = kongObj.GetComponent<UIEventListener>().onClick;
			AddTime();
			MoveForGame();
			break;
		case GameUIManager.GameType.stop:
			AddTime();
			MoveForStop();
			ShowMoveSound();
			break;
		case GameUIManager.GameType.over:
			AddTime();
			MoveForOver();
			ShowMoveSound();
			break;
		case GameUIManager.GameType.erCi:
			AddTime();
			MoveForErCi();
			ShowMoveSound();
			break;
		default:
			break;
		}
	}

	void ShowMoveSound()
	{

		if (Input.GetKeyUp(KeyCode.UpArrow) || Input.GetKeyUp(KeyCode.DownArrow) ||
			Input.GetKeyUp(KeyCode.LeftArrow) || Input.GetKeyUp(KeyCode.RightArrow))
		{
			GameUIManager._instance.PlaySoundElse(2);
		}
		
		if (Input.GetKeyUp(KeyCode.Return) || Input.GetKeyUp(KeyCode.JoystickButton0) ||
			Input.GetKeyUp(UIValue.GetInstance().SureKey()))
		{
			GameUIManager._instance.PlaySoundElse(3);
		}
		
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			GameUIManager._instance.PlaySoundElse(3);
		}
	}
	
	void AddTime()
	{
		// Grows by frame time until it reaches 1 and is then held there. It can briefly overshoot:
		// 0.98 plus a 0.05 frame gives 1.03, which is clamped to 1.0 on the next frame. The
		// handlers only need it to be 0.5 or more.
		if(jishiTime >= 1)
		{
			jishiTime = 1.0f;
		}
		else
		{
			jishiTime += Time.deltaTime;
		}
	}
	
	//开始界面移动
	void MoveForStart()
	{
		// Indices 1 and 2 form one row and 3 and 4 another, with 0 above them. From 0, for
		// example, Left gives 1, Right gives 2, Up gives 3 and Down gives 2. GameStartMenu.showID
		// follows btnNum only on moves that end on 1 or 2.
		if (Input.GetKeyUp(KeyCode.LeftArrow))
		{
			switch(btnNum)
			{
			case 0:
				btnNum = 1;
				GameStartMenu.showID = btnNum;
				break;
			case 1:
				btnNum = 2;
				GameStartMenu.showID = btnNum;
				break;
			case 2:
				btnNum = 1;
				GameStartMenu.showID = btnNum;
				break;
			case 3:
				btnNum = 4;
				break;
			case 4:
				btnNum = 3;
				break;
			default:
				break;
			}
		}
		
		if (Input.GetKeyUp(KeyCode.RightArrow))
		{
			switch(btnNum)
			{
			case 0:
				btnNum = 2;
				GameStartMenu.showID = btnNum;
				break;
			case 1:
				btnNum = 2;
				GameStartMenu.showID = btnNum;
				break;
			case 2:
				btnNum = 1;
				GameStartMenu.showID = btnNum;
				break;
			case 3:
				btnNum = 4;
				break;
			case 4:
				btnNum = 3;
				break;
			default:
				break;
			}
		}
		
		if (Input.GetKeyUp(KeyCode.UpArrow))
		{
			switch(btnNum)
			{
			case 0:
				btnNum = 3;
				break;
			case 1:
				btnNum = 0;
				break;
			case 2:
				btnNum = 0;
				break;
			case 3:
				btnNum = 1;
				GameStartMenu.showID = btnNum;
				break;
			case 4:
				btnNum = 2;
				GameStartMenu.showID = btnNum;
				break;
			default:
				break;
			}
		}
		
		if (Input.GetKeyUp(KeyCode.DownArrow))
		{
			switch(btnNum)
			{
			case 0:
				btnNum = 2;
				GameStartMenu.showID = btnNum;
				break;
			case 1:
				btnNum = 3;
				break;
			case 2:
				btnNum = 4;
				break;
			case 3:
			case 4:
				btnNum = 0;
				break;
			default:
				break;
			}
		}
		
		// Until a start menu registers its buttons, only btnNum changes and the cursor stays where
		// it is.
		if (StartBtnArrays == null)
		{
			return;
		}
		
		mTram.position = StartBtnArrays[btnNum].transform.position;
	}
	
	//停止界面移动
	void MoveForStop()
	{
		// Right or Down cycles 0→1→2→0 and Left or Up runs the reverse; any other index is left as
		// it is.
		if (Input.GetKeyUp(KeyCode.LeftArrow) || Input.GetKeyUp(KeyCode.UpArrow))
		{
			if (btnNum == 0)
			{
				btnNum = 2;
			}
			else if (btnNum == 1)
			{
				btnNum = 0;
			}
			else if (btnNum == 2)
			{
				btnNum = 1;
			}
		}
		
		if (Input.GetKeyUp(KeyCode.RightArrow) || Input.GetKeyUp(KeyCode.DownArrow))
		{
			if (btnNum == 0)
			{
				btnNum = 1;
			}
			else if (btnNum == 1)
			{
				btnNum = 2;
			}
			else if (btnNum == 2)
			{
				btnNum = 0;
			}
		}
		
		if (StopBtnArrays == null)
		{
			return;
		}
		//把小手移到特定位置
		mTram.position = StopBtnArrays[btnNum].transform.position;
	}
	void MoveForErCi()
	{
		// Any arrow key toggles between the two buttons, 0 and 1.
		if (Input.GetKeyUp(KeyCode.LeftArrow) || Input.GetKeyUp(KeyCode.UpArrow) || 
			Input.GetKeyUp(KeyCode.RightArrow) || Input.GetKeyUp(KeyCode.DownArrow))
		{
			if (btnNum == 0)
			{
				btnNum = 1;
			}
			else if (btnNum == 1)
			{
				btnNum = 0;
			}
		}
		
		if (ErCiBtn == null)
		{
			return;
		}
		//把小手移到特定位置
		mTram.position = ErCiBtn[btnNum].transform.position;
	}
	void MoveForOver()
	{
		if (OverBtn == null)
		{
			return;
		}
		//把小手移到特定位置
		mTram.position = OverBtn.transform.position;
	}

	void MoveForGame()
	{
		//指针移到界面外
		if (GameUIManager._instance.isXinshouNum)
		{
			return;
		}
		// Parks the cursor at local height 500, outside the view. During the tutorial it stays
		// where it is.
		mTram.localPosition = new Vector3(0, 500, 0);
	}
	
	void KongFangfa(GameObject _obj)
	{
		
	}
}
