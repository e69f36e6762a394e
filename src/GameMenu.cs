/*
 * Drives the in-game HUD: it picks the level or maoxian background by game mode, opens the stop
 * menu on Escape, and spends props. In the waitForGame state it consumes one jiashiqi a single
 * time and sends an effect flying to endPoint. In the game state, while bianshenka is switched on
 * and at least one is owned, it spends a card every xianzhiTime seconds on a random eligible gem
 * and hands that gem to a DaojuTX effect. isXinshouNum, which StartDaojishi sets for the tutorial,
 * blocks both Escape and the card timer.
 */
using UnityEngine;

public class GameMenu : MonoBehaviour
{
    private GameObject levelBgObj;
    private GameObject maoxianObj;
	private GameObject jiashiqiPointObj;
	private GameObject bianshenkaPointObj;
	private Transform endPiont;
	
	private bool isHaveUseJiashiqi; 
	
	private GameController gameController;
	private float jishiTime = 0;
	private bool isChange = false;

	private Camera minCamera;
	
	/// <summary>
	/// Counts consecutive rejected picks in DaoJuChangeOne; it is reset on a hit or once it passes
	/// 1000.
	/// </summary>
	private int xianzhi = 0;
	
	private float xianzhiTime = 10;
	
	void Awake()
    {
      levelBgObj = transform.Find("LevelBg").gameObject;
      maoxianObj = transform.Find("maoxianBg").gameObject;
	  jiashiqiPointObj = transform.Find("daojuLeftPoint").gameObject;
	  bianshenkaPointObj = transform.Find("daojuRightPoint").gameObject;
	  endPiont = transform.Find("endPoint").GetComponent<Transform>();
      minCamera = Camera.main;
	  gameController = GameObject.Find("GameController").GetComponent<GameController>();
    }
	
	// Use this for initialization
	void Start () {
	
		if (GameManager.GetInstance().GameMode == 0) {
			levelBgObj.SetActive(true);
			maoxianObj.SetActive(false);
		} else {
			levelBgObj.SetActive(false);
			maoxianObj.SetActive(true);
		}
		
		// Task5 is set to 1 only once, and only when at least one owned prop is also switched on
		// for this game.
		if (UIValue.GetInstance().GetJiaShiqiNum() > 0 && GameManager.GetInstance().IsUseJiashiqi == true ||
			UIValue.GetInstance().GetBianshenKaNum() >0 && GameManager.GetInstance().IsUseBianshenka == true)
		{

			if(UIValue.GetInstance().GetTask5() == 0){
				UIValue.GetInstance().WriteTask5(1);
			}
		}	
		
		GameUIManager._instance.ShowJiashiqiUse(false);
		GameUIManager._instance.ShowBianshenKaUse(false);
	}
	
	// Update is called once per frame
	void Update () {
	
		if (GameUIManager._instance.gameType == GameUIManager.GameType.game) {
			Click();
			PanDuanDaoju2();
		}
		
		if (GameUIManager._instance.gameType == GameUIManager.GameType.waitForGame)
		{
			// isHaveUseJiashiqi limits this to one card per scene even though the waitForGame
			// state lasts many frames.
			if (!isHaveUseJiashiqi && GameManager.GetInstance().IsUseJiashiqi && UIValue.GetInstance().GetJiaShiqiNum() >= 1)
			{
				isHaveUseJiashiqi = true;
				UIValue.GetInstance().WriteJiaShiqiNum(-1);
				GameObject _tx = NGUITools.AddChild(jiashiqiPointObj, GameManager.GetInstance().DesTxArrays[8]);
				_tx.GetComponent<DaojuTX>().txType = 0;
				_tx.GetComponent<DaojuTX>().StartAnim(endPiont.position);
			}
		}
	}
	
	void Click()
	{
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			if (GameUIManager._instance.isXinshouNum)
			{
				return;
			}
			
			ClickStop(this.gameObject);
		}
	}

	void ClickStop(GameObject _obj)
	{
		if(GameUIManager._instance.gameSelect.JishiTime >= 0.5f)
		{
			GameUIManager._instance.gameSelect.JishiTime = 0;
			
			GameUIManager._instance.ShowStop(true);
			GameUIManager._instance.gameType = GameUIManager.GameType.stop;
		}
	}
	
	private void PanDuanDaoju2()
	{
		if (GameUIManager._instance.isXinshouNum)
		{
			return;
		}
		
		if (!GameManager.GetInstance().IsUseBianshenka)
		{
			return;
		}
		
		if(UIValue.GetInstance().GetBianshenKaNum() >= 1)
		{
			// jishiTime grows only on frames in the game state with a card in stock, so pauses
			// stop the clock. Once it reaches 10, the next frame fires one change and resets it,
			// and the frame after clears isChange.
			if (jishiTime < xianzhiTime)
			{
				jishiTime += Time.deltaTime;
				
				isChange = false;
			}
			else
			{
				if (!isChange)
				{
					isChange = true;
					jishiTime = 0;
					DaoJuChangeOne();
				}
			}
		}
	}
	
	public void DaoJuChangeOne()
	{
		// Random.Range with ints excludes the upper bound, so the pick stays within 0..rowNum-1
		// and 0..lineNum-1.
		int _rowNum = Random.Range(0, gameController.rowNum);
		int _lineNum = Random.Range(0, gameController.lineNum);
		
		if(gameController.GetGemstone(_rowNum,_lineNum) != null)
		{
			if(gameController.GetGemstone(_rowNum,_lineNum).gameObject.transform.parent.gameObject.activeSelf)
			{
				// Only types 0 to 3 and 15 qualify. An inactive parent or any other type leads to
				// another random pick by recursion, which gives up after 1001 misses in a row. A
				// null cell ends the search without touching xianzhi.
				if(gameController.GetGemstone(_rowNum,_lineNum).gemstoneType == 0 || gameController.GetGemstone(_rowNum,_lineNum).gemstoneType == 1 ||
					gameController.GetGemstone(_rowNum,_lineNum).gemstoneType == 2 || gameController.GetGemstone(_rowNum,_lineNum).gemstoneType == 3 || 
					gameController.GetGemstone(_rowNum,_lineNum).gemstoneType == 15)
				{
					gameController.IsCanEat = false;
					xianzhi = 0;
					UIValue.GetInstance().WriteBianshenKaNum(-1);

					GameObject _tx = NGUITools.AddChild(bianshenkaPointObj.transform.parent.gameObject,GameManager.GetInstance().DesTxArrays[8]);
					_tx.transform.position = bianshenkaPointObj.transform.position;//设置起始位置
			
					_tx.GetComponent<DaojuTX>().txType = 1;
					_tx.GetComponent<DaojuTX>().StartAnim2(ScreenPos(_rowNum,_lineNum), gameController.GetGemstone(_rowNum,_lineNum).transform.position, _rowNum, _lineNum);
				}
				else
				{
					xianzhi ++;
					
					if (xianzhi > 1000)
					{
						xianzhi = 0;
						return;
					}
					
					DaoJuChangeOne();
				}
			}
			else
			{
				xianzhi ++;
				
				if (xianzhi > 1000)
				{
					xianzhi = 0;
					return;
				}
				
				DaoJuChangeOne();
			}
		}
	}
	
	private Vector2 ScreenPos(int _row, int _line)
	{
		Vector2 _screenPos = GameUIManager._instance.GetPointPos[_row, _line];
		
		return _screenPos;
	}
}
