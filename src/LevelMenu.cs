/*
 * Drives a level's in-game HUD: it fills labels for the level number, target score, ice count,
 * item counts and remaining moves or time, animates the shown score and the star row, and decides
 * when the level ends. Each frame, Update ticks the score; while gameType is game it calls Change
 * and JieShuPanDuan, and while it is waitForOver it redraws the counters itself. After that it
 * updates the stars, the final-moves warning and the end check. JieShuPanDuan switches to
 * waitForOver and starts ChangeSweet or ChangeSweetTime, which spend the leftover moves or time
 * through gameController.RandomChangeOne and then set isChangeOver. ShowSelfBaozhaOverWin waits
 * for that flag and an idle board, then showOver picks ShowWin or ShowLose.
 */
using UnityEngine;
using System.Collections;

public class LevelMenu : MonoBehaviour {
	private UILabel levelLabel;
	private UILabel scoreNow;
	private UILabel scoreMuBiao;
	private UILabel scoreStarMuBiao;
	private GameObject iceNumObj;
	private UILabel iceNum;
	
	private UILabel daojuNum1;
	private UILabel daojuNum2;
	
	private UILabel timeOrTake;
	private UILabel takeNum;
	
	private UISprite star1;
	private UISprite star2;
	private UISprite star3;
	private UISprite star4;
	
	/// <summary>
	/// Score currently drawn in scoreNow; Update moves it toward GameManager's NowScore a step at a
	/// time.
	/// </summary>
	private int scoreShow;	//显示的分数count
	
	public GameController gameController;
	/// <summary>
	/// Seconds of level time used so far. Remaining time everywhere is TimeAllNum for the level
	/// plus DaojuAddTime minus this value.
	/// </summary>
	private float jishitime = 0f;
	
	/// <summary>
	/// 胜利和失败过后是否只显示一次
	/// </summary>
	private bool isHaveShowWinOrLose = false;
	/// <summary>
	/// 换后续炸弹时和连击项目开始掉动画是否结束
	/// </summary>
	private bool isChangeOver = false;
	//结算判断是否已执行一次
	private bool isOverTakeLeftWin = false;
	/// <summary>
	/// Each end-of-level outcome (moves or time, with or without ice, moves/time left or used up,
	/// win or lose) has its own flag. The flag makes JieShuPanDuan start that outcome's coroutine
	/// only once.
	/// </summary>
	private bool isOverTakeOutWin = false;
	private bool isOverTakeOutLose = false;
	private bool isOverTimeLeftWin = false;
	private bool isOverTimeOutWin = false;
	private bool isOverTimeOutLose = false;
	private bool isOverIceTakeLeftWin = false;
	private bool isOverIceTakeOutWin = false;
	private bool isOverIceTakeOutLose = false;
	private bool isOverIceTimeLeftWin = false;
	private bool isOverIceTimeOutWin = false;
	private bool isOverIceTimeOutLose = false;
	
	/// <summary>
	/// Each star tier runs its label and SetStar update only once, the first frame its branch in
	/// Update is taken.
	/// </summary>
	private bool boolShowTixing1 = false;	//是否显示1星tixing
	private bool boolShowTixing2 = false;	//是否显示2星tixing
	private bool boolShowTixing3 = false;	//是否显示3星tixing
	private bool boolShowTixing4 = false;	//是否显示4星tixing
	/// <summary>
	/// Set once the final-moves or final-time warning has been handled, so ShowTixing(1) is called
	/// at most once per level.
	/// </summary>
	private bool boolShowTixing5 = false;	//显示最后步数或时间
	
	/// <summary>
	/// Caches the HUD widgets by child path, so renaming or moving any of these children under this
	/// object breaks the lookup.
	/// </summary>
	void Awake(){
		levelLabel = transform.Find("titleBg/Label").GetComponent<UILabel>();
		scoreNow = transform.Find("nowScoreBg/nowScore").GetComponent<UILabel>();
		scoreMuBiao = transform.Find("mubiaoScoreBg/score").GetComponent<UILabel>();
		scoreStarMuBiao = transform.Find("nextStarScore/mubiaoScore").GetComponent<UILabel>();
		iceNumObj = transform.Find("ice").gameObject;
		iceNum = transform.Find("ice/num").GetComponent<UILabel>();
		
		daojuNum1 = transform.Find("daojuJiashiqi/num").GetComponent<UILabel>();
		daojuNum2 = transform.Find("daojuBianshenka/num").GetComponent<UILabel>();
		
		timeOrTake = transform.Find("bushuBg/name").GetComponent<UILabel>();
		takeNum = transform.Find("bushuBg/num").GetComponent<UILabel>();
		
		star1 = transform.Find("starBg/star1").GetComponent<UISprite>();
		star2 = transform.Find("starBg/star2").GetComponent<UISprite>();
		star3 = transform.Find("starBg/star3").GetComponent<UISprite>();
		star4 = transform.Find("starBg/star4").GetComponent<UISprite>();
	}
	
	// Use this for initialization
	void Start () {
		// Per-level tables are indexed with NowLevel-1, so level 1 reads row 0.
		gameController = GameObject.Find("GameController").GetComponent<GameController>();
		
		levelLabel.text = "第[b]"+GameManager.GetInstance().NowLevel+"[/b]关";
		scoreMuBiao.text = "[b]"+GameManager.GetInstance().MuBiaoArrays()[GameManager.GetInstance().NowLevel-1,0];
		
		// A 0 in IshaveIceNum marks a level without ice; the ice counter widget is hidden for it.
		if(GameManager.GetInstance().IshaveIceNum()[GameManager.GetInstance().NowLevel-1] == 0){
			iceNumObj.SetActive(false);
		}
		else{
			iceNumObj.SetActive(true);
		}
		
		// IsTimeOrTake 0 means a move-limited level, so the name label reads the steps text. Any
		// other value means a timed level.
		if(GameManager.GetInstance().IsTimeOrTake()[GameManager.GetInstance().NowLevel-1] == 0){
			timeOrTake.text = "步数";
		}
		else{
			timeOrTake.text = "时间";
		}
		
		// Fills the counters once before the first frame, whatever gameType is.
		Change();
	}
	
	// Update is called once per frame
	void Update () {
		// Each frame the shown score rises by a tenth of the target, using integer division, and
		// snaps to the target if the next step would pass it. For example, with NowScore 1000 and
		// scoreShow 0 it goes 100, 200 … 1000 in ten frames. If the shown score is above the
		// target, it drops to it at once.
		if(scoreShow < GameManager.GetInstance().NowScore){
			if(scoreShow + (GameManager.GetInstance().NowScore/10) <= GameManager.GetInstance().NowScore){
					scoreShow += GameManager.GetInstance().NowScore/10;
			}
			else{
				scoreShow = GameManager.GetInstance().NowScore;
			}
		}
		else{
			scoreShow = GameManager.GetInstance().NowScore;
		}
		scoreNow.text = "[b]"+scoreShow;			
		
		// The counters and the end check run only during game (Start fills the labels once). Once
		// JieShuPanDuan sets waitForOver, the waitForOver branch below takes over the labels instead.
		if(GameUIManager._instance.gameType == GameUIManager.GameType.game){
			Change();
			JieShuPanDuan();
		}
		else if(GameUIManager._instance.gameType == GameUIManager.GameType.waitForOver){
			// In waitForOver Change no longer runs, so this branch redraws the ice and moves
			// counters while the leftover moves are spent.
			iceNum.text = "[b]"+GameManager.GetInstance().HaveDesIceNum + 
							"/"+GameManager.GetInstance().IceAllNum()[GameManager.GetInstance().NowLevel-1];
			if(GameManager.GetInstance().IsTimeOrTake()[GameManager.GetInstance().NowLevel-1] == 0){
				takeNum.text = "[b]"+(GameManager.GetInstance().TakeAllNum()[GameManager.GetInstance().NowLevel-1]
						+ GameManager.GetInstance().DaojuAddBushu - GameManager.GetInstance().HaveUseTakeNum);
			}
			else{
				// A negative remaining time shows 00:00. At exactly zero neither this test nor the
				// next runs, and the label keeps its last text.
				if(GameManager.GetInstance().TimeAllNum()[GameManager.GetInstance().NowLevel-1]
						+ GameManager.GetInstance().DaojuAddTime - jishitime < 0){
					takeNum.text = "[b]00:00";
				}
				if(GameManager.GetInstance().TimeAllNum()[GameManager.GetInstance().NowLevel-1]
						+ GameManager.GetInstance().DaojuAddTime - jishitime > 0){
					// After the level ends, the clock drains fifty times faster than real time, so
					// 10 seconds left run out after about 0.2 seconds of frames. ChangeSweetTime
					// stops when this drain brings the remaining time to zero.
					jishitime += Time.deltaTime*50;
					// Same mm:ss formatting as Change. Seconds of 10 or more are written as they
					// are, and smaller non-negative seconds get a leading 0. For example, 125.4
					// remaining gives "02:05".
					if(((GameManager.GetInstance().TimeAllNum()[GameManager.GetInstance().NowLevel-1]
						+ GameManager.GetInstance().DaojuAddTime - jishitime)%60)>=10){
						takeNum.text = "[b]0"+(int)((GameManager.GetInstance().TimeAllNum()[GameManager.GetInstance().NowLevel-1]
						+ GameManager.GetInstance().DaojuAddTime - jishitime)/60)+":"
								+(int)((GameManager.GetInstance().TimeAllNum()[GameManager.GetInstance().NowLevel-1]
						+ GameManager.GetInstance().DaojuAddTime - jishitime)%60);
					}
					else if((int)((GameManager.GetInstance().TimeAllNum()[GameManager.GetInstance().NowLevel-1]
						+ GameManager.GetInstance().DaojuAddTime - jishitime)%60)>=0){
						takeNum.text = "[b]0"+(int)((GameManager.GetInstance().TimeAllNum()[GameManager.GetInstance().NowLevel-1]
						+ GameManager.GetInstance().DaojuAddTime - jishitime)/60)+":0"
								+(int)((GameManager.GetInstance().TimeAllNum()[GameManager.GetInstance().NowLevel-1]
						+ GameManager.GetInstance().DaojuAddTime - jishitime)%60);
					}
					else{
						takeNum.text = "[b]0"+(int)((GameManager.GetInstance().TimeAllNum()[GameManager.GetInstance().NowLevel-1]
						+ GameManager.GetInstance().DaojuAddTime - jishitime)/60)+":"+"00";
					}
				}
			}
		}
		
		//星级显示
		if(GameManager.GetInstance().NowScore >= GameManager.GetInstance().MuBiaoArrays()[GameManager.GetInstance().NowLevel-1,3]){
			if(!boolShowTixing4){
				boolShowTixing4 = true;
				scoreStarMuBiao.text = "[b]"+GameManager.GetInstance().MuBiaoArrays()[GameManager.GetInstance().NowLevel-1,3];
				GameManager.GetInstance().StarNum = 4;
				SetStar(4);
			}
		}
		else if(GameManager.GetInstance().NowScore >= GameManager.GetInstance().MuBiaoArrays()[GameManager.GetInstance().NowLevel-1,2]){
			if(!boolShowTixing3){
				boolShowTixing3 = true;
				scoreStarMuBiao.text = "[b]"+GameManager.GetInstance().MuBiaoArrays()[GameManager.GetInstance().NowLevel-1,3];
				GameManager.GetInstance().StarNum = 3;
				SetStar(3);
			}
		}
		else if(GameManager.GetInstance().NowScore >= GameManager.GetInstance().MuBiaoArrays()[GameManager.GetInstance().NowLevel-1,1]){
			if(!boolShowTixing2){
				boolShowTixing2 = true;
				scoreStarMuBiao.text = "[b]"+GameManager.GetInstance().MuBiaoArrays()[GameManager.GetInstance().NowLevel-1,2];
				GameManager.GetInstance().StarNum = 2;
				SetStar(2);
			}
		}
		else if(GameManager.GetInstance().NowScore >= GameManager.GetInstance().MuBiaoArrays()[GameManager.GetInstance().NowLevel-1,0]){
			if(!boolShowTixing1){
				boolShowTixing1 = true;
				scoreStarMuBiao.text = "[b]"+GameManager.GetInstance().MuBiaoArrays()[GameManager.GetInstance().NowLevel-1,1];
				GameManager.GetInstance().StarNum = 1;
				SetStar(1);
			}
		}
		else {
			scoreStarMuBiao.text = "[b]"+GameManager.GetInstance().MuBiaoArrays()[GameManager.GetInstance().NowLevel-1,0];
			SetStar(0);
		}
		
		
		// Both checks run every frame in every gameType. Each guards itself with its own flags.
		ShowZuiHouChongCi();
		
		//发光球结束时判断游戏输赢
		ShowSelfBaozhaOverWin();
		
	}//update
	
	/// <summary>
	/// Spawns a copy of GameManager's StarObj prefab as a child of this HUD. SetStar then tweens it
	/// onto the star slot.
	/// </summary>
	GameObject CreatStarObj(){
		return NGUITools.AddChild(gameObject,GameManager.GetInstance().StarObj);
	}
	
	/// <summary>
	/// Shows _num stars. Slots below _num are set to star1 straight away, and slots above it to
	/// star0. The slot for the newly reached star gets a flying star object that travels for 1
	/// second. Only after that second does its sprite change, through the matching moveStar
	/// coroutine.
	/// </summary>
	void SetStar(int _num){
		switch(_num){
		case 0:
			if(star1.spriteName!="star0")star1.spriteName = "star0";
			if(star2.spriteName!="star0")star2.spriteName = "star0";
			if(star3.spriteName!="star0")star3.spriteName = "star0";
			if(star4.spriteName!="star0")star4.spriteName = "star0";
			break;
		case 1:
			// This test reads the sprite before the delayed change lands. Repeated calls within
			// that second are prevented only by the boolShowTixing flags in Update.
			if(star1.spriteName!="star1"){
				iTween.MoveTo(CreatStarObj(),star1.transform.position,1f);
				StartCoroutine(moveStar1(1f));//延迟显示星星
			}
			if(star2.spriteName!="star0")star2.spriteName = "star0";
			if(star3.spriteName!="star0")star3.spriteName = "star0";
			if(star4.spriteName!="star0")star4.spriteName = "star0";
			break;
		case 2:
			if(star1.spriteName!="star1")star1.spriteName = "star1";
			if(star2.spriteName!="star1"){
				iTween.MoveTo(CreatStarObj(),star2.transform.position,1f);
				StartCoroutine(moveStar2(1f));//延迟显示星星
			}
			if(star3.spriteName!="star0")star3.spriteName = "star0";
			if(star4.spriteName!="star0")star4.spriteName = "star0";
			break;
		case 3:
			if(star1.spriteName!="star1")star1.spriteName = "star1";
			if(star2.spriteName!="star1")star2.spriteName = "star1";
			if(star3.spriteName!="star1"){
				iTween.MoveTo(CreatStarObj(),star3.transform.position,1f);
				StartCoroutine(moveStar3(1f));//延迟显示星星
			}
			if(star4.spriteName!="star0")star4.spriteName = "star0";
			break;
		case 4:
			if(star1.spriteName!="star1")star1.spriteName = "star1";
			if(star2.spriteName!="star1")star2.spriteName = "star1";
			if(star3.spriteName!="star1")star3.spriteName = "star1";
			if(star4.spriteName!="star1"){
				iTween.MoveTo(CreatStarObj(),star4.transform.position,1f);
				StartCoroutine(moveStar4(1f));//延迟显示星星
			}
			break;
		}
		
	}
	/// <summary>
	/// The four moveStar coroutines wait _time, the same 1 second as the tween in SetStar, so each
	/// slot lights as its flying star arrives.
	/// </summary>
	IEnumerator moveStar1(float _time){
		yield return new WaitForSeconds(_time);
		star1.spriteName = "star1";
	}
	IEnumerator moveStar2(float _time){
		yield return new WaitForSeconds(_time);
		star2.spriteName = "star1";
	}
	IEnumerator moveStar3(float _time){
		yield return new WaitForSeconds(_time);
		star3.spriteName = "star1";
	}
	IEnumerator moveStar4(float _time){
		yield return new WaitForSeconds(_time);
		star4.spriteName = "star1";
	}
	
	/// <summary>
	/// Raises the final-moves or final-time warning once, while the level's goal is not yet met.
	/// The goal is the first score threshold and, for ice levels, all ice destroyed. Once the goal
	/// is met, nothing is shown.
	/// </summary>
	void ShowZuiHouChongCi(){
		if(GameManager.GetInstance().NowScore>=GameManager.GetInstance().MuBiaoArrays()[GameManager.GetInstance().NowLevel-1,0] &&
				GameManager.GetInstance().HaveDesIceNum>=GameManager.GetInstance().IceAllNum()[GameManager.GetInstance().NowLevel-1]){
		}
		else{			
			if(GameManager.GetInstance().IsTimeOrTake()[GameManager.GetInstance().NowLevel-1] == 0){
				if((GameManager.GetInstance().TakeAllNum()[GameManager.GetInstance().NowLevel-1] +
					GameManager.GetInstance().DaojuAddBushu - GameManager.GetInstance().HaveUseTakeNum) <= 5){
					if(!boolShowTixing5){
						boolShowTixing5 = true;
						// On levels 1 and 2 the flag is still set before returning, so the warning
						// is skipped for the rest of the level rather than delayed.
						if(GameManager.GetInstance().NowLevel <= 2)return;
						GameUIManager._instance.ShowTixing(1);
					}
				}
			}
			else{
				if((GameManager.GetInstance().TimeAllNum()[GameManager.GetInstance().NowLevel-1]
					+ GameManager.GetInstance().DaojuAddTime - jishitime) <= 10){
					if(!boolShowTixing5){
						boolShowTixing5 = true;
						GameUIManager._instance.ShowTixing(1);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// 显示界面数据的同步
	/// </summary>
	void Change(){
		// Refreshes the ice counter as destroyed/total, the two item counts from UIValue, and
		// either the remaining moves or the mm:ss clock.
		iceNum.text = "[b]"+GameManager.GetInstance().HaveDesIceNum + 
							"/"+GameManager.GetInstance().IceAllNum()[GameManager.GetInstance().NowLevel-1];
							
		daojuNum1.text = "[b]x"+UIValue.GetInstance().GetJiaShiqiNum();
		daojuNum2.text = "[b]x"+UIValue.GetInstance().GetBianshenKaNum();
		
		if(GameManager.GetInstance().IsTimeOrTake()[GameManager.GetInstance().NowLevel-1] == 0){
			takeNum.text = "[b]"+(GameManager.GetInstance().TakeAllNum()[GameManager.GetInstance().NowLevel-1]
					+ GameManager.GetInstance().DaojuAddBushu - GameManager.GetInstance().HaveUseTakeNum);
		}
		else{
			if(GameManager.GetInstance().TimeAllNum()[GameManager.GetInstance().NowLevel-1]
					+ GameManager.GetInstance().DaojuAddTime - jishitime <= 0){
				// Once the time is used up, the clock stops advancing and the label keeps its last
				// text.
				return;
			}
			// jishitime advances at real speed only while the level is in game, because Change is
			// called only then.
			jishitime += Time.deltaTime;
			// Remaining seconds modulo 60 decide padding. At 10 or more they are written as they
			// are; below that a 0 is inserted. For example, 75 remaining gives "01:15" and 64
			// gives "01:04".
			if(((GameManager.GetInstance().TimeAllNum()[GameManager.GetInstance().NowLevel-1]
						+ GameManager.GetInstance().DaojuAddTime - jishitime)%60)>=10){
						takeNum.text = "[b]0"+(int)((GameManager.GetInstance().TimeAllNum()[GameManager.GetInstance().NowLevel-1]
						+ GameManager.GetInstance().DaojuAddTime - jishitime)/60)+":"
								+(int)((GameManager.GetInstance().TimeAllNum()[GameManager.GetInstance().NowLevel-1]
						+ GameManager.GetInstance().DaojuAddTime - jishitime)%60);
					}
					else{
						takeNum.text = "[b]0"+(int)((GameManager.GetInstance().TimeAllNum()[GameManager.GetInstance().NowLevel-1]
						+ GameManager.GetInstance().DaojuAddTime - jishitime)/60)+":0"
								+(int)((GameManager.GetInstance().TimeAllNum()[GameManager.GetInstance().NowLevel-1]
						+ GameManager.GetInstance().DaojuAddTime - jishitime)%60);
					}
		}
	}

	#region 判断结算
	/// <summary>
	/// 判断结算
	/// </summary>
	void JieShuPanDuan(){
		// Four cases: with or without ice, each either move-limited or timed. In every case the
		// end waits until gameController.IsStartDown is false and selfBaoZhaList has at most one
		// entry. The end also fires early if the goal is met while moves or time are left. When
		// they run out, it fires whether the goal is met or not.
		if(GameManager.GetInstance().IshaveIceNum()[GameManager.GetInstance().NowLevel-1] == 0){
			if(GameManager.GetInstance().IsTimeOrTake()[GameManager.GetInstance().NowLevel-1] == 0){
				if((GameManager.GetInstance().TakeAllNum()[GameManager.GetInstance().NowLevel-1] +
						GameManager.GetInstance().DaojuAddBushu - GameManager.GetInstance().HaveUseTakeNum) > 0){
					if(GameManager.GetInstance().NowScore>=GameManager.GetInstance().MuBiaoArrays()[GameManager.GetInstance().NowLevel-1,0]
						&& !gameController.IsStartDown && gameController.selfBaoZhaList.Count <= 1 && !isOverTakeLeftWin){
						isOverTakeLeftWin = true;
						// Leaving the game state also stops Update from calling this method again.
						// The flag beside it guards the coroutine start as well.
						GameUIManager._instance.gameType = GameUIManager.GameType.waitForOver;
						StartCoroutine(ChangeSweet());
					}
				}
				else{
					if(GameManager.GetInstance().NowScore>=GameManager.GetInstance().MuBiaoArrays()[GameManager.GetInstance().NowLevel-1,0]){
						if(!gameController.IsStartDown && gameController.selfBaoZhaList.Count <= 1 && !isOverTakeOutWin){
							isOverTakeOutWin = true;
							GameUIManager._instance.gameType = GameUIManager.GameType.waitForOver;
							StartCoroutine(ChangeSweet());
						}
					}
					else{
						if(!gameController.IsStartDown && gameController.selfBaoZhaList.Count <= 1 && !isOverTakeOutLose){
							isOverTakeOutLose = true;
							GameUIManager._instance.gameType = GameUIManager.GameType.waitForOver;
							StartCoroutine(ChangeSweet());
						}
					}
				}
			}
			else{
				// A timed level still running ends early only on a met goal.
				if(GameManager.GetInstance().TimeAllNum()[GameManager.GetInstance().NowLevel-1]
					+ GameManager.GetInstance().DaojuAddTime - jishitime > 0){
					if(GameManager.GetInstance().NowScore>=GameManager.GetInstance().MuBiaoArrays()[GameManager.GetInstance().NowLevel-1,0]
						&& !gameController.IsStartDown && gameController.selfBaoZhaList.Count <= 1 && !isOverTimeLeftWin){
						isOverTimeLeftWin = true;
						GameUIManager._instance.gameType = GameUIManager.GameType.waitForOver;
						StartCoroutine(ChangeSweetTime());
					}
				}
				else{
					if(GameManager.GetInstance().NowScore>=GameManager.GetInstance().MuBiaoArrays()[GameManager.GetInstance().NowLevel-1,0]){
						if(!gameController.IsStartDown && gameController.selfBaoZhaList.Count <= 1 && !isOverTimeOutWin){
							isOverTimeOutWin = true;
							GameUIManager._instance.gameType = GameUIManager.GameType.waitForOver;
							StartCoroutine(ChangeSweetTime());
						}
					}
					else{
						if(!gameController.IsStartDown && gameController.selfBaoZhaList.Count <= 1 && !isOverTimeOutLose){
							isOverTimeOutLose = true;
							GameUIManager._instance.gameType = GameUIManager.GameType.waitForOver;
							StartCoroutine(ChangeSweetTime());
						}
					}
				}
			}
		}
		else{
			// Ice levels add the condition that HaveDesIceNum has reached IceAllNum for the level
			// before a win counts.
			if(GameManager.GetInstance().IsTimeOrTake()[GameManager.GetInstance().NowLevel-1] == 0){
				if((GameManager.GetInstance().TakeAllNum()[GameManager.GetInstance().NowLevel-1] 
					+ GameManager.GetInstance().DaojuAddBushu - GameManager.GetInstance().HaveUseTakeNum) > 0){
					if(GameManager.GetInstance().NowScore>=GameManager.GetInstance().MuBiaoArrays()[GameManager.GetInstance().NowLevel-1,0]
						&& GameManager.GetInstance().HaveDesIceNum>=GameManager.GetInstance().IceAllNum()[GameManager.GetInstance().NowLevel-1] &&
						!gameController.IsStartDown && gameController.selfBaoZhaList.Count <= 1 && !isOverIceTakeLeftWin){
						isOverIceTakeLeftWin = true;
						GameUIManager._instance.gameType = GameUIManager.GameType.waitForOver;
						StartCoroutine(ChangeSweet());
					}
				}
				else{
					if(GameManager.GetInstance().NowScore>=GameManager.GetInstance().MuBiaoArrays()[GameManager.GetInstance().NowLevel-1,0] &&
							GameManager.GetInstance().HaveDesIceNum>=GameManager.GetInstance().IceAllNum()[GameManager.GetInstance().NowLevel-1]){
						if(!gameController.IsStartDown && gameController.selfBaoZhaList.Count <= 1 && !isOverIceTakeOutWin){
							isOverIceTakeOutWin = true;
							GameUIManager._instance.gameType = GameUIManager.GameType.waitForOver;
							StartCoroutine(ChangeSweet());
						}
					}
					else{
						if(!gameController.IsStartDown && gameController.selfBaoZhaList.Count <= 1 && !isOverIceTakeOutLose){
							isOverIceTakeOutLose = true;
							GameUIManager._instance.gameType = GameUIManager.GameType.waitForOver;
							StartCoroutine(ChangeSweet());
						}
					}
				}
			}
			else{
				if(GameManager.GetInstance().TimeAllNum()[GameManager.GetInstance().NowLevel-1]
					+ GameManager.GetInstance().DaojuAddTime - jishitime > 0){
					if(GameManager.GetInstance().NowScore>=GameManager.GetInstance().MuBiaoArrays()[GameManager.GetInstance().NowLevel-1,0]&&
						GameManager.GetInstance().HaveDesIceNum>=GameManager.GetInstance().IceAllNum()[GameManager.GetInstance().NowLevel-1]
						&& !gameController.IsStartDown && gameController.selfBaoZhaList.Count <= 1 && !isOverIceTimeLeftWin){
						isOverIceTimeLeftWin = true;
						GameUIManager._instance.gameType = GameUIManager.GameType.waitForOver;
						StartCoroutine(ChangeSweetTime());
					}
				}
				else{
					if(GameManager.GetInstance().NowScore>=GameManager.GetInstance().MuBiaoArrays()[GameManager.GetInstance().NowLevel-1,0] &&
							GameManager.GetInstance().HaveDesIceNum>=GameManager.GetInstance().IceAllNum()[GameManager.GetInstance().NowLevel-1]){
						if(!gameController.IsStartDown && gameController.selfBaoZhaList.Count <= 1 && !isOverIceTimeOutWin){
							isOverIceTimeOutWin = true;
							GameUIManager._instance.gameType = GameUIManager.GameType.waitForOver;
							StartCoroutine(ChangeSweetTime());
						}
					}
					else{
						if(!gameController.IsStartDown && gameController.selfBaoZhaList.Count <= 1 && !isOverIceTimeOutLose){
							isOverIceTimeOutLose = true;
							GameUIManager._instance.gameType = GameUIManager.GameType.waitForOver;
							StartCoroutine(ChangeSweetTime());
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Waits for the leftover moves or time to be spent (isChangeOver) and for the board to settle,
	/// then starts showOver once. ChangeSweet and ChangeSweetTime set IsStartDown to true, and this
	/// class never clears it. showOver therefore starts only after IsStartDown reads false again.
	/// </summary>
	void ShowSelfBaozhaOverWin(){
		if(GameUIManager._instance.gameType == GameUIManager.GameType.waitForOver && isChangeOver && gameController.selfBaoZhaList.Count <= 1
			&& !gameController.IsStartDown && !isHaveShowWinOrLose){
			isHaveShowWinOrLose = true;
			
			if(UIValue.GetInstance().GetVip() == 1){
				
			}
			
			StartCoroutine(showOver());
		}
	}
	IEnumerator showOver(){
		yield return new WaitForSeconds(0.5f);
		// The result is decided here, 0.5 seconds after the board settles. It uses the same goal
		// test as the end check: the first score threshold, plus all ice destroyed.
		if(GameManager.GetInstance().NowScore>=GameManager.GetInstance().MuBiaoArrays()[GameManager.GetInstance().NowLevel-1,0] &&
						GameManager.GetInstance().HaveDesIceNum>=GameManager.GetInstance().IceAllNum()[GameManager.GetInstance().NowLevel-1]){
			StartCoroutine(ShowWin());
		}
		else{
			StartCoroutine(ShowLose());
		}
	}
	/// <summary>
	/// ShowWin and ShowLose each play the board animation, wait 2 seconds, then set gameType to
	/// over and open the result panel.
	/// </summary>
	IEnumerator ShowWin(){
		gameController.ShowWinAnim();//屏幕动画
		yield return new WaitForSeconds(2f);
		GameUIManager._instance.gameType = GameUIManager.GameType.over;
		GameUIManager._instance.ShowOver(true,true);
	}
	IEnumerator ShowLose(){
		gameController.ShowLoseAnim();//屏幕动画
		yield return new WaitForSeconds(2f);
		GameUIManager._instance.gameType = GameUIManager.GameType.over;
		GameUIManager._instance.ShowOver(false,false);
	}
	#endregion
	
	//以次廋动画自爆
	IEnumerator ChangeSweet(){
		yield return new WaitForSeconds(0.3f);
		if(GameManager.GetInstance().TakeAllNum()[GameManager.GetInstance().NowLevel-1] 
					+ GameManager.GetInstance().DaojuAddBushu - GameManager.GetInstance().HaveUseTakeNum > 0){
			GameManager.GetInstance().HaveUseTakeNum++;
			gameController.RandomChangeOne();
			StartCoroutine(ChangeSweet());
		}
		else{
			isChangeOver = true;
			gameController.IsStartDown = true;
			gameController.isHaveSelfBaozha = false;
		}
	}
	//以次廋动画自爆
	IEnumerator ChangeSweetTime(){
		yield return new WaitForSeconds(0.3f);
		if(GameManager.GetInstance().TimeAllNum()[GameManager.GetInstance().NowLevel-1]
					+ GameManager.GetInstance().DaojuAddTime - jishitime > 0){
			gameController.RandomChangeOne();
			StartCoroutine(ChangeSweetTime());
		}
		else{
			isChangeOver = true;
			gameController.IsStartDown = true;
			gameController.isHaveSelfBaozha = false;;
		}
	}

}
