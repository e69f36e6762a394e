/*
 * Drives the player piece on a hexagon-style board. It keeps a selection frame on the player's own
 * cell or on one of that cell's six neighbours, moves the frame with the arrow keys, and on
 * confirm hands the framed cell's sweet to the GameController. The player's parent is a GameSweet
 * and its grandparent is a SweetBg cell. PanDuan reads that cell's row and line to fill six
 * neighbour pairs, and each Click method recomputes them before it picks the frame's next cell.
 * The framed cell is stored in GameManager's SelectKuangRowID and SelectKuangLineID, which other
 * code shares, and SetSelectPosition must run after every change to move the frame object there.
 * Move later reparents the player's GameSweet under the framed cell, and SetAnimation switches the
 * Spine animation and plays a matching sound.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Spine.Unity;
/// <summary>
/// Expects a SkeletonAnimation on the same object, a GameSweet on its parent and a SweetBg on its
/// grandparent. Every lookup below reaches them through the transform's parent chain, so this
/// component only works while it sits at that depth in a cell's hierarchy.
/// </summary>
public class PlayerMove : MonoBehaviour {

	/// <summary>
	/// Cached in Awake. mTransFrom.parent is the GameSweet that carries the player, and
	/// mTransFrom.parent.parent is the SweetBg cell whose rowIndex and lineIndex PanDuan and the
	/// Click methods use as the player's position.
	/// </summary>
	private Transform mTransFrom;

	/// <summary>
	/// Copied from the parent GameSweet at the start of every Update, so a value set in the
	/// Inspector is overwritten on the first frame.
	/// </summary>
	public int rowIndex;

	/// <summary>
	/// Kept in step with the parent GameSweet's lineIndex in the same way as rowIndex. Neighbour
	/// lookups do not read either field; they use the grandparent SweetBg instead.
	/// </summary>
	public int lineIndex;

	/// <summary>
	/// Resolved by object name in Start. It supplies sweetBgList, rowNum and lineNum for cell
	/// lookups, the isCanMove and IsCanEat gates, and the Select and ResXuanzeKuangPos calls.
	/// </summary>
	private GameController gameController;

	/// <summary>
	/// This component's own instance of the frame prefab. It is never parented; it is only placed
	/// at the world position of the cell named by GameManager's selected row and line.
	/// </summary>
	private GameObject selectKuang;

	//左上
	private int upLeftRow ;
	/// <summary>
	/// Each direction is a row/line pair written by PanDuan. It holds the neighbour cell's
	/// coordinates when that cell lies on the board and its object is active; otherwise both values
	/// are -1, and the Click methods test for that with row &gt;= 0.
	/// </summary>
	private int upLeftLine ;

	//左中
	private int midLeftRow ;
	private int midLeftLine ;

	//左下
	private int downLeftRow ;
	private int downLeftLine ;

	//右下
	private int downRightRow ;
	private int downRightLine ;

	//右中
	private int midRightRow;
	private int midRightLine ;

	//右上
	private int upRightRow ;
	private int upRightLine ;

	//开始移动标志
	private bool isStartLerp = false;

	//计时器
	private float jishiTime ;


	/// <summary>
	/// Fetched in Awake from the same object, so SetAnimation can run as early as Start.
	/// </summary>
	private SkeletonAnimation playerAnim;
	private PlayerZhuangTai playerZhuangTai;
	/// <summary>
	/// States passed to SetAnimation; each value selects one animation name and, apart from idle,
	/// one sound.
	/// </summary>
	public enum PlayerZhuangTai{
		idle = 0,
		eat = 1,
		happy = 2,
		cry = 3,
	}
	/// <summary>
	/// These strings must match animation names in the Spine skeleton data, because SetAnimation
	/// passes them unchanged to the animation state.
	/// </summary>
	private string animName_idle = "zhengchang";
	private string animName_eat = "chidangguo";
	private string animName_happy = "kaixin";
	private string animName_cry = "shangxin";

	/// <summary>
	/// The x scale the player had in Start. The facing methods write either this value or its
	/// negation, so flipping back and forth never compounds. For example, 0.8 gives 0.8 when facing
	/// one way and -0.8 when facing the other.
	/// </summary>
	private float starLocalScal_X;


	/// <summary>
	/// Runs before Start, so the transform and animation component are cached before Start calls
	/// SetAnimation.
	/// </summary>
	void Awake(){
		mTransFrom = this.transform ;
		playerAnim = this.GetComponent<SkeletonAnimation> ();

	}
	// Use this for initialization
	void Start () {
		// Find matches the scene object literally named GameController. It must run before
		// SetSelectPosition on the next lines, because GetGemstone reads
		// gameController.sweetBgList.
		gameController = GameObject.Find ("GameController").GetComponent<GameController>();
		// Each PlayerMove creates its own frame from the prefab held by GameManager, then snaps it
		// to the currently selected cell.
		selectKuang = Instantiate(GameManager.GetInstance().GameSelectKuang);
		SetSelectPosition ();
		this.SetAnimation (PlayerZhuangTai.idle);
		// Captured after Awake and before any facing change, so this is the unflipped scale that
		// SetTarward and SetTarWardForPhone mirror.
		starLocalScal_X = mTransFrom.localScale.x;
		// On phones the frame stays in place but its sprite is hidden. SetTarward also returns
		// early on phones, and facing there comes from SetTarWardForPhone instead.
		if (UIValue.GetInstance().IsPhone)
		{
			selectKuang.GetComponent<SpriteRenderer>().enabled = false;
		}
		else
		{
			selectKuang.GetComponent<SpriteRenderer>().enabled = true;
		}
	}
	/// <summary>
	/// Note the index order: the outer list is chosen by the second argument and the inner list by
	/// the first. For example, GetGemstone(2, 5) returns sweetBgList[5][2]. An index outside either
	/// list makes ArrayList throw, which is why PanDuan checks rowNum and lineNum before each call.
	/// </summary>
	private GameObject GetGemstone(int rowIndex, int columnIndex)
	{
		ArrayList sweetRow = gameController.sweetBgList[columnIndex] as ArrayList;
		return sweetRow[rowIndex] as GameObject;

	}
	/// <summary>
	/// Copies only the world position of the selected cell onto the frame. Changing the GameManager
	/// IDs alone does not move the frame, so each code path that changes them ends with this call.
	/// </summary>
	private void SetSelectPosition()
	{
		selectKuang.transform.position = this.GetGemstone(GameManager.GetInstance().SelectKuangRowID, GameManager.GetInstance().SelectKuangLineID).transform.position;
	}
	/// <summary>
	/// Looked up on every call rather than cached, so it follows the player if its parent GameSweet
	/// changes.
	/// </summary>
	private GameSweet GetSelfGameSweet()
	{
		return transform.parent.GetComponent<GameSweet>();
	}
	/// <summary>
	/// Blocks repeated confirms. It is set when a confirm is accepted and cleared by SetCanClick
	/// 0.8 seconds later.
	/// </summary>
	bool isMove = false;
	// Update is called once per frame
	void Update () {

		// Keeps the public indices equal to the parent GameSweet's, so other scripts that read
		// rowIndex and lineIndex see the carrier's coordinates.
		if (rowIndex != GetSelfGameSweet().rowIndex)
		{
			rowIndex = GetSelfGameSweet().rowIndex;
		}
		if (lineIndex != GetSelfGameSweet().lineIndex)
		{
			lineIndex = GetSelfGameSweet().lineIndex;
		}
		
		// Input and facing are handled only while the UI is in the game state; in any other state
		// the frame and the player's facing are left alone.
		if (GameUIManager._instance.gameType==GameUIManager.GameType.game)
		{
			//解谜或无线冒险模式下
			if (gameController.isCanMove == true)
			{
				//网页端操作
				//上
				if (Input.GetKeyUp(KeyCode.UpArrow))
				{
					//检测是不是新手引导
					if (GameUIManager._instance.isXinshouNum)
					{
						// Returning here ends the whole Update during the tutorial, so later keys
						// and the SetTarward call are also skipped for this frame. The other arrow
						// keys below use the same pattern.
						return;
					}
					// Arrows fire on key release, and each arrow is checked separately, so
					// releasing two arrows in one frame runs both Click methods in turn.
					ClickUp();
				}
				//下
				if (Input.GetKeyUp(KeyCode.DownArrow))
				{
					//检测是不是新手引导
					if (GameUIManager._instance.isXinshouNum)
					{
						// During the tutorial this exits Update for the rest of the frame, the
						// same way as the up arrow.
						return;
					}
					// Runs ClickDown on release of the down arrow when not in the tutorial.
					ClickDown();
				}
				//左
				if (Input.GetKeyUp(KeyCode.LeftArrow))
				{
					//检测是不是新手引导
					if (GameUIManager._instance.isXinshouNum)
					{
						// During the tutorial this exits Update for the rest of the frame, the
						// same way as the other arrows.
						return;
					}
					// Runs ClickLeft on release of the left arrow when not in the tutorial.
					ClickLeft();
				}
				//右
				if (Input.GetKeyUp(KeyCode.RightArrow))
				{
					//检测是不是新手引导
					if (GameUIManager._instance.isXinshouNum)
					{
						// During the tutorial this exits Update for the rest of the frame, the
						// same way as the other arrows.
						return;
					}
					// Runs ClickRight on release of the right arrow when not in the tutorial.
					ClickRight();
				}
				// Confirm fires on key press, not on release, from Return, joystick button 0 or
				// the key returned by UIValue.SureKey. Unlike the arrows it has no tutorial
				// return, because ClickOk itself drives the tutorial steps.
				if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.JoystickButton0) || Input.GetKeyDown(UIValue.GetInstance().SureKey()))
				{
					// If confirm is pressed at time 0 and again at 0.5 seconds, the second press
					// is ignored; a press at 0.9 seconds is accepted.
					if (!isMove)
					{
						// The flag is set before ClickOk, so a confirm in the same frame from
						// another key source cannot enter twice.
						isMove = true;
						//确定
						ClickOk();
						// Starts the 0.8 second timer that reopens confirm input. The timer runs
						// even when ClickOk selected nothing.
						StartCoroutine(SetCanClick());
					}
				}
			}
			//根据选择框的坐标调整朝向
			SetTarward();
		}
		
		
	}
	/// <summary>
	/// Uses scaled time, so the 0.8 second lockout follows Time.timeScale.
	/// </summary>
	IEnumerator SetCanClick()
	{
		yield return new WaitForSeconds(0.8f);
		isMove = false;
	}
	/// <summary>
	/// Faces the player toward the frame by the sign of its x scale. With starLocalScal_X = 1, a
	/// frame at x = 3 and a player at x = 1, the scale x becomes -1. With the frame at x = 0 it
	/// stays 1, and equal x also keeps the original facing.
	/// </summary>
	private void SetTarward()
	{
		if (UIValue.GetInstance().IsPhone)
		{
			return;
		}
		if (selectKuang.transform.position.x > this.gameObject.transform.position.x)
		{
			mTransFrom.localScale = new Vector3(-starLocalScal_X, mTransFrom.localScale.y, mTransFrom.localScale.z);
		}
		else
		{
			mTransFrom.localScale = new Vector3(starLocalScal_X, mTransFrom.localScale.y, mTransFrom.localScale.z);
		}
	}

	/// <summary>
	/// Same facing rule as SetTarward, but measured against a given sweet instead of the frame, and
	/// without the phone check. Update never calls it; the caller decides when it applies.
	/// </summary>
	public void SetTarWardForPhone(GameSweet _sweet)
	{
		if (_sweet.gameObject.transform.position.x > this.gameObject.transform.position.x)
		{
			mTransFrom.localScale = new Vector3(-starLocalScal_X, mTransFrom.localScale.y, mTransFrom.localScale.z);
		}
		else
		{
			mTransFrom.localScale = new Vector3(starLocalScal_X, mTransFrom.localScale.y, mTransFrom.localScale.z);
		}
	}
	/// <summary>
	/// After 5 seconds of scaled time, moves the parent's local position one step toward the
	/// origin. The step is Time.deltaTime as a fraction, taken from the frame on which the wait
	/// ends.
	/// </summary>
	IEnumerator setLerp()
	{
		yield return new WaitForSeconds(5);
		mTransFrom.parent.transform.localPosition = Vector3.Lerp(mTransFrom.parent.transform.localPosition, new Vector3(0, 0, 0), Time.deltaTime);
	}

	/// <summary>
	/// Fills the six neighbour pairs for the player's current cell on an offset hex grid, where row
	/// + 1 is up and the line offset depends on whether the row is odd or even. Each candidate is
	/// first bounds-checked against rowNum and lineNum, so GetGemstone is never asked for an index
	/// off the board. It is then rejected if its cell object is inactive, which lets a board leave
	/// holes.
	/// </summary>
	private void PanDuan()
	{
		//奇数行
		if (mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex % 2 != 0)
		{
			//左上
			if (mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex + 1 <= gameController.rowNum - 1)
			{
				if (GetGemstone(mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex + 1, mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex).activeSelf)
				{
					
					upLeftRow = mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex + 1;
					upLeftLine = mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex;
				}
				else
				{
					// An inactive cell is stored as -1 just like an off-board one, so the Click
					// methods cannot tell a hole from the board edge.
					upLeftRow = -1;
					upLeftLine = -1;
				}
			}
			else
			{
				
				// With row + 1 past rowNum - 1, the top row has no upper neighbours. For example,
				// with rowNum 7, row 6 gets -1 here.
				upLeftRow = -1;
				upLeftLine = -1;
			}
			//左中
			if (mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex - 1 >= 0)
			{
				if (GetGemstone(mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex , mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex - 1).activeSelf)
				{

					midLeftRow = mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex ;
					midLeftLine = mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex - 1;
				}
				else
				{
					midLeftRow = -1;
					midLeftLine = -1;
				}
			}
			else
			{
				
				midLeftRow = -1;
				midLeftLine = -1;
			}
			//左下
			if (mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex - 1 >=0)
			{
				if (GetGemstone(mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex - 1, mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex).activeSelf)
				{

					downLeftRow = mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex - 1;
					downLeftLine = mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex;
				}
				else
				{
					downLeftRow = -1;
					downLeftLine = -1;
				}
			}
			else
			{
				
				downLeftRow = -1;
				downLeftLine = -1;
			}
			//右下
			if (mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex - 1 >= 0 && mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex + 1 <= gameController.lineNum - 1)
			{
				// The odd-row lower-right neighbour is one row down and one line right, so both
				// bounds are checked before the lookup.
				if (GetGemstone(mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex - 1, mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex + 1).activeSelf)
				{

					downRightRow = mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex - 1;
					downRightLine = mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex + 1;
				}
				else
				{
					downRightRow = -1;
					downRightLine = -1;
				}
			}
			else
			{
				
				downRightRow = -1;
				downRightLine = -1;
			}
			//右中
			if (mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex + 1 <= gameController.lineNum - 1)
			{
				// midRight and midLeft are the same for both row parities: the same row, one line
				// over.
				if (GetGemstone(mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex , mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex + 1).activeSelf)
				{

					midRightRow = mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex ;
					midRightLine = mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex + 1;
				}
				else
				{
					midRightRow = -1;
					midRightLine = -1;
				}
			}
			else
			{
				midRightRow = -1;
				midRightLine = -1;
			}
			//右上
			if (mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex + 1 <= gameController.rowNum - 1 && mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex + 1 <= gameController.lineNum - 1)
			{
				// The odd-row upper-right neighbour needs both the row bound and the line bound,
				// because it shifts in both directions.
				if (GetGemstone(mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex + 1, mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex + 1).activeSelf)
				{

					upRightRow = mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex + 1;
					upRightLine = mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex + 1;
				}
				else
				{
					upRightRow = -1;
					upRightLine = -1;
				}
			}
			else
			{
				upRightRow = -1;
				upRightLine = -1;
			}
		}
		//偶数行
		else
		{
			//左上
			if (mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex + 1 <= gameController.rowNum - 1 && mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex - 1 >= 0)
			{
				if (GetGemstone(mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex + 1, mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex - 1).activeSelf)
				{

					upLeftRow = mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex + 1;
					upLeftLine = mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex - 1;
				}
				else
				{
					upLeftRow = -1;
					upLeftLine = -1;
				}
			}
			else
			{
				
				upLeftRow = -1;
				upLeftLine = -1;
			}
			//左中
			if (mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex - 1 >= 0)
			{
				if (GetGemstone(mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex, mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex - 1).activeSelf)
				{

					midLeftRow = mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex ;
					midLeftLine = mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex - 1;
				}
				else
				{
					midLeftRow = -1;
					midLeftLine = -1;
				}
			}
			else
			{
				
				midLeftRow = -1;
				midLeftLine = -1;
			}
			//左下
			if (mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex - 1 >= 0 && mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex - 1 >= 0)
			{
				if (GetGemstone(mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex - 1, mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex - 1).activeSelf)
				{

					downLeftRow = mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex - 1;
					downLeftLine = mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex - 1;
				}
				else
				{
					downLeftRow = -1;
					downLeftLine = -1;
				}
			}
			else
			{
				
				downLeftRow = -1;
				downLeftLine = -1;
			}
			//右下
			if (mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex - 1 >= 0)
			{
				// The even-row lower-right neighbour keeps the same line, so only the row bound is
				// checked.
				if (GetGemstone(mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex - 1, mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex).activeSelf)
				{

					downRightRow = mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex - 1;
					downRightLine = mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex;
				}
				else
				{
					downRightRow = -1;
					downRightLine = -1;
				}
			}
			else
			{
				
				downRightRow = -1;
				downRightLine = -1;
			}
			//右中
			if (mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex + 1 <= gameController.lineNum - 1)
			{
				if (GetGemstone(mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex, mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex + 1).activeSelf)
				{

					midRightRow = mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex ;
					midRightLine = mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex + 1;
				}
				else
				{
					midRightRow = -1;
					midRightLine = -1;
				}
			}
			else
			{
				midRightRow = -1;
				midRightLine = -1;
			}
			//右上
			if (mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex +1 <= gameController.rowNum - 1)
			{
				// The even-row upper-right neighbour keeps the same line, so only rowNum limits
				// it.
				if (GetGemstone(mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex + 1, mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex).activeSelf)
				{

					upRightRow = mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex + 1;
					upRightLine = mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex ;
				}
				else
				{
					upRightRow = -1;

					upRightLine = -1;
				}
			}
			else
			{
				upRightRow = -1;
				upRightLine = -1;
			}
		}
	}
	//初始化
	private void InitNum()
	{
	}
	//点击上
	private void ClickUp()
	{
		// Neighbours are recomputed on every press, because the player may have moved since the
		// last one. The frame's current cell is then matched against the player's own cell and the
		// six neighbours, in that order. Each match tries a fixed list of targets and takes the
		// first valid one. If the frame sits on none of these seven cells, the IDs stay as they
		// are and the frame is only re-snapped.
		PanDuan();
		//当前格子

		if (mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex == GameManager.GetInstance().SelectKuangRowID && mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex == GameManager.GetInstance().SelectKuangLineID)
		{
			//左上格子
			if (upLeftRow >= 0 )
			{
				// From the player's own cell, Up tries upLeft, midLeft, downLeft, downRight,
				// midRight, then upRight. If no neighbour is valid, the frame stays on the player.
				GameManager.GetInstance().SelectKuangRowID = upLeftRow;
				GameManager.GetInstance().SelectKuangLineID = upLeftLine;
			}
			//左中格子
			else if (midLeftRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = midLeftRow;
				GameManager.GetInstance().SelectKuangLineID = midLeftLine;
			}
			//左下格子
			else if(downLeftRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = downLeftRow;
				GameManager.GetInstance().SelectKuangLineID = downLeftLine;
			}
			//右下格子
			else if(downRightRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = downRightRow;
				GameManager.GetInstance().SelectKuangLineID = downRightLine;
			}
			//右中格子
			else if (midRightRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = midRightRow;
				GameManager.GetInstance().SelectKuangLineID = midRightLine;
			}
			//右上格子
			else if (upRightRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = upRightRow;
				GameManager.GetInstance().SelectKuangLineID = upRightLine;
			}
		}
		//左上格子
		else if (upLeftRow == GameManager.GetInstance().SelectKuangRowID && upLeftLine == GameManager.GetInstance().SelectKuangLineID )
		{
			//左下格子
			if (downLeftRow >= 0)
			{
				// From upLeft, Up goes to the lower side first: downLeft, downRight, midLeft,
				// midRight, upRight. Last it tries upLeft, its own cell, which keeps the frame in
				// place when nothing else is valid.
				GameManager.GetInstance().SelectKuangRowID = downLeftRow;
				GameManager.GetInstance().SelectKuangLineID = downLeftLine;
			}
			//右下格子
			else if (downRightRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = downRightRow;
				GameManager.GetInstance().SelectKuangLineID = downRightLine;
			}
			//左中格子
			else if (midLeftRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = midLeftRow;
				GameManager.GetInstance().SelectKuangLineID = midLeftLine;
			}
			//右中格子
			else if (midRightRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = midRightRow;
				GameManager.GetInstance().SelectKuangLineID = midRightLine;
			}
			//右上格子
			else if (upRightRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = upRightRow;
				GameManager.GetInstance().SelectKuangLineID = upRightLine;
			}
			//左上格子
			else if (upLeftRow >= 0)
			{
				// upLeft already passed the match above, so this fallback keeps the current
				// selection.
				GameManager.GetInstance().SelectKuangRowID = upLeftRow;
				GameManager.GetInstance().SelectKuangLineID = upLeftLine;
			}
		}
		//左中格子
		else if (midLeftRow == GameManager.GetInstance().SelectKuangRowID && midLeftLine == GameManager.GetInstance().SelectKuangLineID )
		{
			//左上格子
			if (upLeftRow >= 0)
			{
				// From midLeft, Up tries upLeft, upRight, downLeft, downRight, midRight, and
				// finally midLeft itself.
				GameManager.GetInstance().SelectKuangRowID = upLeftRow;
				GameManager.GetInstance().SelectKuangLineID = upLeftLine;
			}
			//右上格子
			else if (upRightRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = upRightRow;
				GameManager.GetInstance().SelectKuangLineID = upRightLine;
			}
			//左下格子
			else if (downLeftRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = downLeftRow;
				GameManager.GetInstance().SelectKuangLineID = downLeftLine;
			}
			//右下格子
			else if (downRightRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = downRightRow;
				GameManager.GetInstance().SelectKuangLineID = downRightLine;
			}
			//右中格子
			else if (midRightRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = midRightRow;
				GameManager.GetInstance().SelectKuangLineID = midRightLine;
			}
			//左中格子
			else if (midLeftRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = midLeftRow;
				GameManager.GetInstance().SelectKuangLineID = midLeftLine;
			}
		}
		//左下格子
		else if (downLeftRow == GameManager.GetInstance().SelectKuangRowID && downLeftLine == GameManager.GetInstance().SelectKuangLineID)
		{
			//左中格子
			if (midLeftRow >= 0)
			{
				// From downLeft, Up tries midLeft, upLeft, midRight, upRight, downRight, and
				// finally downLeft itself.
				GameManager.GetInstance().SelectKuangRowID = midLeftRow;
				GameManager.GetInstance().SelectKuangLineID = midLeftLine;
			}
			//左上格子
			else if (upLeftRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = upLeftRow;
				GameManager.GetInstance().SelectKuangLineID = upLeftLine;
			}
			//右中格子
			else if (midRightRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = midRightRow;
				GameManager.GetInstance().SelectKuangLineID = midRightLine;
			}
			//右上格子
			else if (upRightRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = upRightRow;
				GameManager.GetInstance().SelectKuangLineID = upRightLine;
			}
			//右下格子
			else if (downRightRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = downRightRow;
				GameManager.GetInstance().SelectKuangLineID = downRightLine;
			}
			//左下格子
			else if (downLeftRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = downLeftRow;
				GameManager.GetInstance().SelectKuangLineID = downLeftLine;
			}
		}
		//右下格子
		else if (downRightRow == GameManager.GetInstance().SelectKuangRowID && downRightLine == GameManager.GetInstance().SelectKuangLineID)
		{
			//右中格子
			if (midRightRow >= 0)
			{
				// From downRight, Up tries midRight, upRight, downLeft, midLeft, upLeft, and
				// finally downRight itself.
				GameManager.GetInstance().SelectKuangRowID = midRightRow;
				GameManager.GetInstance().SelectKuangLineID = midRightLine;
			}
			//右上格子
			else if (upRightRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = upRightRow;
				GameManager.GetInstance().SelectKuangLineID = upRightLine;
			}
			//左下格子
			else if (downLeftRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = downLeftRow;
				GameManager.GetInstance().SelectKuangLineID = downLeftLine;
			}
			//左中格子
			else if (midLeftRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = midLeftRow;
				GameManager.GetInstance().SelectKuangLineID = midLeftLine;
			}
			//左上格子
			else if (upLeftRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = upLeftRow;
				GameManager.GetInstance().SelectKuangLineID = upLeftLine;
			}
			//右下格子
			else if (downRightRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = downRightRow;
				GameManager.GetInstance().SelectKuangLineID = downRightLine;
			}
		}
		//右中格子
		else if (midRightRow == GameManager.GetInstance().SelectKuangRowID && midRightLine == GameManager.GetInstance().SelectKuangLineID)
		{
			//右上格子
			if (upRightRow >= 0)
			{
				// From midRight, Up tries upRight, upLeft, downRight, downLeft, midLeft, and
				// finally midRight itself.
				GameManager.GetInstance().SelectKuangRowID = upRightRow;
				GameManager.GetInstance().SelectKuangLineID = upRightLine;
			}
			//左上格子
			else if (upLeftRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = upLeftRow;
				GameManager.GetInstance().SelectKuangLineID = upLeftLine;
			}
			//右下格子
			else if (downRightRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = downRightRow;
				GameManager.GetInstance().SelectKuangLineID = downRightLine;
			}
			//左下格子
			else if (downLeftRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = downLeftRow;
				GameManager.GetInstance().SelectKuangLineID = downLeftLine;
			}
			//左中格子
			else if (midLeftRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = midLeftRow;
				GameManager.GetInstance().SelectKuangLineID = midLeftLine;
			}
			//右中格子
			else if(midRightRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = midRightRow;
				GameManager.GetInstance().SelectKuangLineID = midRightLine;
			}
		}
		//右上格子
		else if (upRightRow == GameManager.GetInstance().SelectKuangRowID && upRightLine == GameManager.GetInstance().SelectKuangLineID)
		{
			//右下格子
			if (downRightRow >= 0)
			{
				// From upRight, Up goes to the lower side first: downRight, midRight, downLeft,
				// midLeft, upLeft, and finally upRight itself.
				GameManager.GetInstance().SelectKuangRowID = downRightRow;
				GameManager.GetInstance().SelectKuangLineID = downRightLine;
			}
			//右中格子
			else if (midRightRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = midRightRow;
				GameManager.GetInstance().SelectKuangLineID = midRightLine;
			}
			//左下格子
			else if (downLeftRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = downLeftRow;
				GameManager.GetInstance().SelectKuangLineID = downLeftLine;
			}
			//左中格子
			else if (midLeftRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = midLeftRow;
				GameManager.GetInstance().SelectKuangLineID = midLeftLine;
			}
			//左上格子
			else if (upLeftRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = upLeftRow;
				GameManager.GetInstance().SelectKuangLineID = upLeftLine;
			}
			else if (upRightRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = upRightRow;
				GameManager.GetInstance().SelectKuangLineID = upRightLine;
			}
		}
		// Moves the frame object to the cell now held in GameManager; this also runs when no
		// branch matched.
		SetSelectPosition();
	}
	//点击下
	private void ClickDown()
	{
		// Same structure as ClickUp, with Down's own priority lists: recompute the neighbours,
		// find where the frame sits, then take the first valid target.
		PanDuan();
		//当前格子
		if (mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex == GameManager.GetInstance().SelectKuangRowID && mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex == GameManager.GetInstance().SelectKuangLineID)
		{
			//左下格子
			if (downLeftRow >= 0)
			{
				// From the player's cell, Down tries downLeft, downRight, upLeft, upRight,
				// midLeft, then midRight.
				GameManager.GetInstance().SelectKuangRowID = downLeftRow;
				GameManager.GetInstance().SelectKuangLineID = downLeftLine;
			}
			//右下格子
			else if (downRightRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = downRightRow;
				GameManager.GetInstance().SelectKuangLineID = downRightLine;
			}
			//左上格子
			else if (upLeftRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = upLeftRow;
				GameManager.GetInstance().SelectKuangLineID = upLeftLine;
			}
			//右上格子
			else if (upRightRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = upRightRow;
				GameManager.GetInstance().SelectKuangLineID = upRightLine;
			}
			//左中格子
			else if (midLeftRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = midLeftRow;
				GameManager.GetInstance().SelectKuangLineID = midLeftLine;
			}
			//右中格子
			else if (midRightRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = midRightRow;
				GameManager.GetInstance().SelectKuangLineID = midRightLine;
			}
		}
		//左上格子
		else if (upLeftRow == GameManager.GetInstance().SelectKuangRowID && upLeftLine == GameManager.GetInstance().SelectKuangLineID)
		{
			//左中格子
			if (midLeftRow >= 0)
			{
				// From upLeft, Down tries midLeft, downLeft, downRight, midRight, upRight, and
				// finally upLeft itself.
				GameManager.GetInstance().SelectKuangRowID = midLeftRow;
				GameManager.GetInstance().SelectKuangLineID = midLeftLine;
			}
			//左下格子
			else if (downLeftRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = downLeftRow;
				GameManager.GetInstance().SelectKuangLineID = downLeftLine;
			}
			//右下格子
			else if (downRightRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = downRightRow;
				GameManager.GetInstance().SelectKuangLineID = downRightLine;
			}
			//右中格子
			else if (midRightRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = midRightRow;
				GameManager.GetInstance().SelectKuangLineID = midRightLine;
			}
			//右上格子
			else if (upRightRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = upRightRow;
				GameManager.GetInstance().SelectKuangLineID = upRightLine;
			}
			//左上格子
			else if (upLeftRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = upLeftRow;
				GameManager.GetInstance().SelectKuangLineID = upLeftLine;
			}
		}
		//左中格子
		else if (midLeftRow == GameManager.GetInstance().SelectKuangRowID && midLeftLine == GameManager.GetInstance().SelectKuangLineID)
		{
			//左下格子
			if (downLeftRow >= 0)
			{
				// From midLeft, Down tries downLeft, downRight, upLeft, upRight, midRight, and
				// finally midLeft itself.
				GameManager.GetInstance().SelectKuangRowID = downLeftRow;
				GameManager.GetInstance().SelectKuangLineID = downLeftLine;
			}
			//右下格子
			else if (downRightRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = downRightRow;
				GameManager.GetInstance().SelectKuangLineID = downRightLine;
			}
			//左上格子
			else if (upLeftRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = upLeftRow;
				GameManager.GetInstance().SelectKuangLineID = upLeftLine;
			}
			//右上格子
			else if (upRightRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = upRightRow;
				GameManager.GetInstance().SelectKuangLineID = upRightLine;
			}
			//右中格子
			else if (midRightRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = midRightRow;
				GameManager.GetInstance().SelectKuangLineID = midRightLine;
			}
			//左中格子
			else if (midLeftRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = midLeftRow;
				GameManager.GetInstance().SelectKuangLineID = midLeftLine;
			}
		}
		//左下格子
		else if (downLeftRow == GameManager.GetInstance().SelectKuangRowID && downLeftLine == GameManager.GetInstance().SelectKuangLineID)
		{
			//左上格子
			if (upLeftRow >= 0)
			{
				// From downLeft, Down goes to the upper side first: upLeft, midLeft, upRight,
				// midRight, downRight, and finally downLeft itself.
				GameManager.GetInstance().SelectKuangRowID = upLeftRow;
				GameManager.GetInstance().SelectKuangLineID = upLeftLine;
			}
			//左中格子
			else if (midLeftRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = midLeftRow;
				GameManager.GetInstance().SelectKuangLineID = midLeftLine;
			}
			//右上格子
			else if (upRightRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = upRightRow;
				GameManager.GetInstance().SelectKuangLineID = upRightLine;
			}
			//右中格子
			else if (midRightRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = midRightRow;
				GameManager.GetInstance().SelectKuangLineID = midRightLine;
			}
			//右下格子
			else if (downRightRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = downRightRow;
				GameManager.GetInstance().SelectKuangLineID = downRightLine;
			}
			//左下格子
			else if (downLeftRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = downLeftRow;
				GameManager.GetInstance().SelectKuangLineID = downLeftLine;
			}
		}
		//右下格子
		else if (downRightRow == GameManager.GetInstance().SelectKuangRowID && downRightLine == GameManager.GetInstance().SelectKuangLineID)
		{
			//右上格子
			if (upRightRow >= 0)
			{
				// From downRight, Down goes to the upper side first: upRight, midRight, upLeft,
				// midLeft, downLeft, and finally downRight itself.
				GameManager.GetInstance().SelectKuangRowID = upRightRow;
				GameManager.GetInstance().SelectKuangLineID = upRightLine;
			}
			//右中格子
			else if (midRightRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = midRightRow;
				GameManager.GetInstance().SelectKuangLineID = midRightLine;
			}
			//左上格子
			else if (upLeftRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = upLeftRow;
				GameManager.GetInstance().SelectKuangLineID = upLeftLine;
			}
			//左中格子
			else if (midLeftRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = midLeftRow;
				GameManager.GetInstance().SelectKuangLineID = midLeftLine;
			}
			//左下格子
			else if(downLeftRow >=0)
			{
				GameManager.GetInstance().SelectKuangRowID = downLeftRow;
				GameManager.GetInstance().SelectKuangLineID = downLeftLine;
			}
			//右下格子
			else if (downRightRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = downRightRow;
				GameManager.GetInstance().SelectKuangLineID = downRightLine;
			}
		}
		//右中格子
		else if (midRightRow == GameManager.GetInstance().SelectKuangRowID && midRightLine == GameManager.GetInstance().SelectKuangLineID)
		{
			//右下格子
			if (downRightRow >= 0)
			{
				// From midRight, Down tries downRight, upRight, downLeft, upLeft, midLeft, and
				// finally midRight itself.
				GameManager.GetInstance().SelectKuangRowID = downRightRow;
				GameManager.GetInstance().SelectKuangLineID = downRightLine;
			}
			//右上格子
			else if (upRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = upRightRow;
				GameManager.GetInstance().SelectKuangLineID = upRightLine;
			}
			//左下格子
			else if (downLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = downLeftRow;
				GameManager.GetInstance().SelectKuangLineID = downLeftLine;
			}
			//左上格子
			else if (upLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = upLeftRow;
				GameManager.GetInstance().SelectKuangLineID = upLeftLine;
			}
			//左中格子
			else if (midLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = midLeftRow;
				GameManager.GetInstance().SelectKuangLineID = midLeftLine;
			}
			//右中格子
			else if (midRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = midRightRow;
				GameManager.GetInstance().SelectKuangLineID = midRightLine;
			}
		}
		//右上格子
		else if (upRightRow == GameManager.GetInstance().SelectKuangRowID && upRightLine == GameManager.GetInstance().SelectKuangLineID)
		{
			//右中格子
			if (midRightRow >= 0)
			{
				// From upRight, Down tries midRight, downRight, downLeft, midLeft, upLeft, and
				// finally upRight itself.
				GameManager.GetInstance().SelectKuangRowID = midRightRow;
				GameManager.GetInstance().SelectKuangLineID = midRightLine;
			}
			//右下格子
			else if (downRightRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = downRightRow;
				GameManager.GetInstance().SelectKuangLineID = downRightLine;
			}
			//左下格子
			else if (downLeftRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = downLeftRow;
				GameManager.GetInstance().SelectKuangLineID = downLeftLine;
			}
			//左中格子
			else if (midLeftRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = midLeftRow;
				GameManager.GetInstance().SelectKuangLineID = midLeftLine;
			}
			//左上格子
			else if (upLeftRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = upLeftRow;
				GameManager.GetInstance().SelectKuangLineID = upLeftLine;
			}
			//右上格子
			else if (upRightRow >= 0)
			{
				GameManager.GetInstance().SelectKuangRowID = upRightRow;
				GameManager.GetInstance().SelectKuangLineID = upRightLine;
			}
		}
		// Re-snaps the frame to the stored cell after any change.
		SetSelectPosition();
	}
	//点击左
	private void ClickLeft()
	{
		// Same structure as ClickUp, using Left's priority lists. From the right-hand cells it
		// favours the left side, and from the left-hand cells it goes across to the right side.
		PanDuan();
		//当前格子
		if (mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex == GameManager.GetInstance().SelectKuangRowID && mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex == GameManager.GetInstance().SelectKuangLineID)
		{
			//左中格子
			if (midLeftRow >= 0 )
			{
				// From the player's cell, Left tries midLeft, upLeft, downLeft, then midRight,
				// upRight and downRight.
				GameManager.GetInstance().SelectKuangRowID = midLeftRow;
				GameManager.GetInstance().SelectKuangLineID = midLeftLine;
			}
			//左上格子
			else if (upLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = upLeftRow;
				GameManager.GetInstance().SelectKuangLineID = upLeftLine;
			}
			//左下格子
			else if (downLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = downLeftRow;
				GameManager.GetInstance().SelectKuangLineID = downLeftLine;
			}
			//右中格子
			else if (midRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = midRightRow;
				GameManager.GetInstance().SelectKuangLineID = midRightLine;
			}
			//右上格子
			else if (upRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID =upRightRow;
				GameManager.GetInstance().SelectKuangLineID = upRightLine;
			}
			//右下格子
			else if (downRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = downRightRow;
				GameManager.GetInstance().SelectKuangLineID = downRightLine;
			}
		}
		//左上格子
		else if (upLeftRow == GameManager.GetInstance().SelectKuangRowID && upLeftLine == GameManager.GetInstance().SelectKuangLineID)
		{
			//右上格子
			if (upRightRow >= 0 )
			{
				// From upLeft, Left goes across first: upRight, midLeft, midRight, downRight,
				// downLeft, and finally upLeft itself.
				GameManager.GetInstance().SelectKuangRowID = upRightRow;
				GameManager.GetInstance().SelectKuangLineID = upRightLine;
			}
			//左中格子
			else if (midLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = midLeftRow;
				GameManager.GetInstance().SelectKuangLineID = midLeftLine;
			}
			//右中格子
			else if (midRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = midRightRow;
				GameManager.GetInstance().SelectKuangLineID = midRightLine;
			}
			//右下格子
			else if (downRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = downRightRow;
				GameManager.GetInstance().SelectKuangLineID = downRightLine;
			}
			//左下格子
			else if (downLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = downLeftRow;
				GameManager.GetInstance().SelectKuangLineID = downLeftLine;
			}
			//左上格子
			else if (upLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = upLeftRow;
				GameManager.GetInstance().SelectKuangLineID = upLeftLine;
			}
		}
		//左中格子
		else if (midLeftRow == GameManager.GetInstance().SelectKuangRowID && midLeftLine == GameManager.GetInstance().SelectKuangLineID)
		{
			//右中格子
			if (midRightRow >= 0 )
			{
				// From midLeft, Left goes across first: midRight, upRight, downRight, upLeft,
				// downLeft, and finally midLeft itself.
				GameManager.GetInstance().SelectKuangRowID = midRightRow;
				GameManager.GetInstance().SelectKuangLineID = midRightLine;
			}
			//右上格子
			else if (upRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = upRightRow;
				GameManager.GetInstance().SelectKuangLineID = upRightLine;
			}
			//右下格子
			else if (downRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = downRightRow;
				GameManager.GetInstance().SelectKuangLineID = downRightLine;
			}
			//左上格子
			else if (upLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = upLeftRow;
				GameManager.GetInstance().SelectKuangLineID = upLeftLine;
			}
			//左下格子
			else if (downLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = downLeftRow;
				GameManager.GetInstance().SelectKuangLineID = downLeftLine;
			}
			//左中格子
			else if (midLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = midLeftRow;
				GameManager.GetInstance().SelectKuangLineID = midLeftLine;
			}
		}
		//左下格子
		else if (downLeftRow == GameManager.GetInstance().SelectKuangRowID && downLeftLine == GameManager.GetInstance().SelectKuangLineID)
		{
			//右下格子
			if (downRightRow >= 0 )
			{
				// From downLeft, Left goes across first: downRight, midRight, midLeft, upRight,
				// upLeft, and finally downLeft itself.
				GameManager.GetInstance().SelectKuangRowID = downRightRow;
				GameManager.GetInstance().SelectKuangLineID = downRightLine;
			}
			//右中格子
			else if (midRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = midRightRow;
				GameManager.GetInstance().SelectKuangLineID = midRightLine;
			}
			//左中格子
			else if (midLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = midLeftRow;
				GameManager.GetInstance().SelectKuangLineID = midLeftLine;
			}
			//右上格子
			else if (upRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = upRightRow;
				GameManager.GetInstance().SelectKuangLineID = upRightLine;
			}
			//左上格子
			else if (upLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = upLeftRow;
				GameManager.GetInstance().SelectKuangLineID = upLeftLine;
			}
			//左下格子
			else if (downLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = downLeftRow;
				GameManager.GetInstance().SelectKuangLineID = downLeftLine;
			}
		}
		//右下格子
		else if (downRightRow == GameManager.GetInstance().SelectKuangRowID && downRightLine == GameManager.GetInstance().SelectKuangLineID)
		{
			//左下格子
			if (downLeftRow >= 0 )
			{
				// From downRight, Left tries downLeft, midLeft, upLeft, upRight, midRight, and
				// finally downRight itself.
				GameManager.GetInstance().SelectKuangRowID = downLeftRow;
				GameManager.GetInstance().SelectKuangLineID = downLeftLine;
			}
			//左中格子
			else if (midLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = midLeftRow;
				GameManager.GetInstance().SelectKuangLineID = midLeftLine;
			}
			//左上格子
			else if (upLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = upLeftRow;
				GameManager.GetInstance().SelectKuangLineID = upLeftLine;
			}
			//右上格子
			else if (upRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = upRightRow;
				GameManager.GetInstance().SelectKuangLineID = upRightLine;
			}
			//右中格子
			else if (midRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = midRightRow;
				GameManager.GetInstance().SelectKuangLineID = midRightLine;
			}
			//右下格子
			else if (downRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = downRightRow;
				GameManager.GetInstance().SelectKuangLineID = downRightLine;
			}
		}
		//右中格子
		else if (midRightRow == GameManager.GetInstance().SelectKuangRowID && midRightLine == GameManager.GetInstance().SelectKuangLineID)
		{
			//左中格子
			if (midLeftRow >= 0 )
			{
				// From midRight, Left tries midLeft, upLeft, downLeft, upRight, downRight, and
				// finally midRight itself.
				GameManager.GetInstance().SelectKuangRowID = midLeftRow;
				GameManager.GetInstance().SelectKuangLineID = midLeftLine;
			}
			//左上格子
			else if (upLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = upLeftRow;
				GameManager.GetInstance().SelectKuangLineID = upLeftLine;
			}
			//左下格子
			else if (downLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = downLeftRow;
				GameManager.GetInstance().SelectKuangLineID = downLeftLine;
			}
			//右上格子
			else if (upRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = upRightRow;
				GameManager.GetInstance().SelectKuangLineID = upRightLine;
			}
			//右下格子
			else if (downRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = downRightRow;
				GameManager.GetInstance().SelectKuangLineID = downRightLine;
			}
			//右中格子
			else if (midRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = midRightRow;
				GameManager.GetInstance().SelectKuangLineID = midRightLine;
			}
		}
		//右上格子
		else if (upRightRow == GameManager.GetInstance().SelectKuangRowID && upRightLine == GameManager.GetInstance().SelectKuangLineID)
		{
			//左上格子
			if (upLeftRow >= 0 )
			{
				// From upRight, Left tries upLeft, midLeft, downLeft, downRight, midRight, and
				// finally upRight itself.
				GameManager.GetInstance().SelectKuangRowID = upLeftRow;
				GameManager.GetInstance().SelectKuangLineID = upLeftLine;
			}
			//左中格子
			else if (midLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = midLeftRow;
				GameManager.GetInstance().SelectKuangLineID = midLeftLine;
			}
			//左下格子
			else if (downLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = downLeftRow;
				GameManager.GetInstance().SelectKuangLineID = downLeftLine;
			}
			//右下格子
			else if (downRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = downRightRow;
				GameManager.GetInstance().SelectKuangLineID = downRightLine;
			}
			//右中格子
			else if (midRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = midRightRow;
				GameManager.GetInstance().SelectKuangLineID = midRightLine;
			}
			//右上格子
			else if (upRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = upRightRow;
				GameManager.GetInstance().SelectKuangLineID = upRightLine;
			}
		}
		// Re-snaps the frame to the stored cell after any change.
		SetSelectPosition();
	}
	//点击右
	private void ClickRight()
	{
		// Same structure as ClickUp, using Right's priority lists. From the left-hand cells it
		// favours the right side, and from the right-hand cells it goes across to the left side.
		PanDuan();
		//当前格子
		if (mTransFrom.parent.parent.GetComponent<SweetBg>().rowIndex == GameManager.GetInstance().SelectKuangRowID && mTransFrom.parent.parent.GetComponent<SweetBg>().lineIndex == GameManager.GetInstance().SelectKuangLineID)
		{
			//右中格子
			if (midRightRow >= 0 )
			{
				// From the player's cell, Right tries midRight, upRight, downRight, then midLeft,
				// upLeft and downLeft.
				GameManager.GetInstance().SelectKuangRowID = midRightRow;
				GameManager.GetInstance().SelectKuangLineID = midRightLine;
			}
			//右上格子
			else if (upRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = upRightRow;
				GameManager.GetInstance().SelectKuangLineID = upRightLine;
			}
			//右下格子
			else if (downRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = downRightRow;
				GameManager.GetInstance().SelectKuangLineID = downRightLine;
			}
			//左中格子
			else if (midLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = midLeftRow;
				GameManager.GetInstance().SelectKuangLineID = midLeftLine;
			}
			//左上格子
			else if (upLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = upLeftRow;
				GameManager.GetInstance().SelectKuangLineID = upLeftLine;
			}
			//左下格子
			else if (downLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = downLeftRow;
				GameManager.GetInstance().SelectKuangLineID = downLeftLine;
			}
		}
		//左上格子
		else if (upLeftRow == GameManager.GetInstance().SelectKuangRowID && upLeftLine == GameManager.GetInstance().SelectKuangLineID)
		{
			//右上格子
			if (upRightRow >= 0 )
			{
				// From upLeft, Right tries upRight, midRight, downRight, downLeft, midLeft, and
				// finally upLeft itself.
				GameManager.GetInstance().SelectKuangRowID = upRightRow;
				GameManager.GetInstance().SelectKuangLineID = upRightLine;
			}
			//右中格子
			else if (midRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = midRightRow;
				GameManager.GetInstance().SelectKuangLineID = midRightLine;
			}
			//右下格子
			else if (downRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = downRightRow;
				GameManager.GetInstance().SelectKuangLineID = downRightLine;
			}
			//左下格子
			else if (downLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = downLeftRow;
				GameManager.GetInstance().SelectKuangLineID = downLeftLine;
			}
			//左中格子
			else if (midLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = midLeftRow;
				GameManager.GetInstance().SelectKuangLineID = midLeftLine;
			}
			//左上格子
			else if (upLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = upLeftRow;
				GameManager.GetInstance().SelectKuangLineID = upLeftLine;
			}
		}
		//左中格子
		else if (midLeftRow == GameManager.GetInstance().SelectKuangRowID && midLeftLine == GameManager.GetInstance().SelectKuangLineID)
		{
			//右中格子
			if (midRightRow >= 0 )
			{
				// From midLeft, Right tries midRight, upRight, downRight, upLeft, downLeft, and
				// finally midLeft itself.
				GameManager.GetInstance().SelectKuangRowID = midRightRow;
				GameManager.GetInstance().SelectKuangLineID = midRightLine;
			}
			//右上格子
			else if (upRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = upRightRow;
				GameManager.GetInstance().SelectKuangLineID = upRightLine;
			}
			//右下格子
			else if (downRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = downRightRow;
				GameManager.GetInstance().SelectKuangLineID = downRightLine;
			}
			//左上格子
			else if (upLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = upLeftRow;
				GameManager.GetInstance().SelectKuangLineID = upLeftLine;
			}
			//左下格子
			else if (downLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = downLeftRow;
				GameManager.GetInstance().SelectKuangLineID = downLeftLine;
			}
			//左中格子
			else if (midLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = midLeftRow;
				GameManager.GetInstance().SelectKuangLineID = midLeftLine;
			}
		}
		//左下格子
		else if (downLeftRow == GameManager.GetInstance().SelectKuangRowID && downLeftLine == GameManager.GetInstance().SelectKuangLineID)
		{
			//右下格子
			if (downRightRow >= 0 )
			{
				// From downLeft, Right tries downRight, midRight, upRight, upLeft, midLeft, and
				// finally downLeft itself.
				GameManager.GetInstance().SelectKuangRowID = downRightRow;
				GameManager.GetInstance().SelectKuangLineID = downRightLine;
			}
			//右中格子
			else if (midRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = midRightRow;
				GameManager.GetInstance().SelectKuangLineID = midRightLine;
			}
			//右上格子
			else if (upRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = upRightRow;
				GameManager.GetInstance().SelectKuangLineID = upRightLine;
			}
			//左上格子
			else if (upLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = upLeftRow;
				GameManager.GetInstance().SelectKuangLineID = upLeftLine;
			}
			//左中格子
			else if (midLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = midLeftRow;
				GameManager.GetInstance().SelectKuangLineID = midLeftLine;
			}
			//左下格子
			else if (downLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = downLeftRow;
				GameManager.GetInstance().SelectKuangLineID = downLeftLine;
			}
		}
		//右下格子
		else if (downRightRow == GameManager.GetInstance().SelectKuangRowID && downRightLine == GameManager.GetInstance().SelectKuangLineID)
		{
			//左下格子
			if (downLeftRow >= 0 )
			{
				// From downRight, Right goes across first: downLeft, midLeft, upLeft, upRight,
				// midRight, and finally downRight itself. This is the same order that Left uses
				// from downRight.
				GameManager.GetInstance().SelectKuangRowID = downLeftRow;
				GameManager.GetInstance().SelectKuangLineID = downLeftLine;
			}
			//左中格子
			else if (midLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = midLeftRow;
				GameManager.GetInstance().SelectKuangLineID = midLeftLine;
			}
			//左上格子
			else if (upLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = upLeftRow;
				GameManager.GetInstance().SelectKuangLineID = upLeftLine;
			}
			//右上格子
			else if (upRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = upRightRow;
				GameManager.GetInstance().SelectKuangLineID = upRightLine;
			}
			//右中格子
			else if (midRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = midRightRow;
				GameManager.GetInstance().SelectKuangLineID = midRightLine;
			}
			//右下格子
			else if (downRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = downRightRow;
				GameManager.GetInstance().SelectKuangLineID = downRightLine;
			}
		}
		//右中格子
		else if (midRightRow == GameManager.GetInstance().SelectKuangRowID && midRightLine == GameManager.GetInstance().SelectKuangLineID)
		{
			//左中格子
			if (midLeftRow >= 0 )
			{
				// From midRight, Right goes across first: midLeft, upLeft, downLeft, upRight,
				// downRight, and finally midRight itself.
				GameManager.GetInstance().SelectKuangRowID = midLeftRow;
				GameManager.GetInstance().SelectKuangLineID = midLeftLine;
			}
			//左上格子
			else if (upLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = upLeftRow;
				GameManager.GetInstance().SelectKuangLineID = upLeftLine;
			}
			//左下格子
			else if (downLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = downLeftRow;
				GameManager.GetInstance().SelectKuangLineID = downLeftLine;
			}
			//右上格子
			else if (upRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = upRightRow;
				GameManager.GetInstance().SelectKuangLineID = upRightLine;
			}
			//右下格子
			else if (downRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = downRightRow;
				GameManager.GetInstance().SelectKuangLineID = downRightLine;
			}
			//右中格子
			else if (midRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = midRightRow;
				GameManager.GetInstance().SelectKuangLineID = midRightLine;
			}
		}
		//右上格子
		else if (upRightRow == GameManager.GetInstance().SelectKuangRowID && upRightLine == GameManager.GetInstance().SelectKuangLineID)
		{
			//左上格子
			if (upLeftRow >= 0 )
			{
				// From upRight, Right tries upLeft, midRight, midLeft, downRight, downLeft, and
				// finally upRight itself.
				GameManager.GetInstance().SelectKuangRowID = upLeftRow;
				GameManager.GetInstance().SelectKuangLineID = upLeftLine;
			}
			//右中格子
			else if (midRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = midRightRow;
				GameManager.GetInstance().SelectKuangLineID = midRightLine;
			}
			//左中格子
			else if (midLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = midLeftRow;
				GameManager.GetInstance().SelectKuangLineID = midLeftLine;
			}
			//右下格子
			else if (downRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = downRightRow;
				GameManager.GetInstance().SelectKuangLineID = downRightLine;
			}
			//左下格子
			else if (downLeftRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = downLeftRow;
				GameManager.GetInstance().SelectKuangLineID = downLeftLine;
			}
			//右上格子
			else if (upRightRow >= 0 )
			{
				GameManager.GetInstance().SelectKuangRowID = upRightRow;
				GameManager.GetInstance().SelectKuangLineID = upRightLine;
			}
		}
		// Re-snaps the frame to the stored cell after any change.
		SetSelectPosition();
	}
	//点击确定
	public void ClickOk()
	{
		// Game mode 0, level 1 runs the tutorial path; every other mode or level goes straight to
		// the IsCanEat check below. This method is public, so callers other than Update reach the
		// same rules.
		if  (GameManager.GetInstance().GameMode == 0 && GameManager.GetInstance().NowLevel == 1 )
		{
			//新手引导
			if (GameUIManager._instance.isXinshouNum)
			{
				// Each confirm during the tutorial advances one step and shows it. When the
				// counter is already 9 or more, the confirm hides the guide and ends tutorial mode
				// instead.
				if (GameUIManager._instance.xinshouNum < 9)
				{
					// For example, at step 8 a confirm raises the counter to 9, shows the guide,
					// and then also reaches Select below, because 9 > 8. The next confirm closes
					// the guide.
					GameUIManager._instance.xinshouNum++;
					GameUIManager._instance.ShowXinShouYindao(true);
				}
				else
				{
					GameUIManager._instance.ShowXinShouYindao(false);
					GameUIManager._instance.isXinshouNum = false;
				}
			}
			// This check runs after the tutorial step above, so the counter value it sees already
			// includes this press's increment.
			if (GameUIManager._instance.xinshouNum > 8)
			{
				//检测新手引导阶段
				Select();
			}
		}
		else
		{	
			//解谜和闯关模式下
			if (gameController.IsCanEat)
			{
				// Outside the tutorial level, selection also depends on the controller's IsCanEat
				// flag; when that flag is false, confirm does nothing.
				Select();
			}

		}
	}
	//选择
	private void Select()
	{
		// Transform.Find looks up the framed cell's child named GameSweet(Clone), the default name
		// Unity gives an instance of a GameSweet prefab. If the cell has no such child, the
		// confirm ends here.
		if (GetGemstone(GameManager.GetInstance().SelectKuangRowID, GameManager.GetInstance().SelectKuangLineID).transform.Find("GameSweet(Clone)") == null)
		{
			return;
		}
		// Hands the found GameSweet to the controller, which decides what selecting it means.
		this.gameController.Select(GetGemstone(GameManager.GetInstance().SelectKuangRowID, GameManager.GetInstance().SelectKuangLineID).transform.Find("GameSweet(Clone)").GetComponent<GameSweet>());

	}
	//走
	public void Move()
	{
		// Counts the move in GameManager immediately; the visual relocation happens 0.3 seconds
		// later in resPos.
		GameManager.GetInstance().HaveUseTakeNum += 1;



		// Started on this component, so disabling or destroying the player before the delay ends
		// stops the relocation.
		StartCoroutine(resPos());
	}
	/// <summary>
	/// Moves the player's carrying GameSweet under the cell that is framed when the delay ends, not
	/// when Move was called. PanDuan then treats that cell as the player's position.
	/// </summary>
	IEnumerator resPos()
	{
		yield return new WaitForSeconds(0.3f);
		// Reparenting the GameSweet rather than the player keeps the player attached to its
		// carrier, and the SweetBg lookups now resolve to the new cell.
		mTransFrom.parent.parent = this.GetGemstone(GameManager.GetInstance().SelectKuangRowID, GameManager.GetInstance().SelectKuangLineID).transform;
		mTransFrom.position = selectKuang.transform.position;
		// Zeroing the carrier's local position centres it on its new cell.
		mTransFrom.parent.transform.localPosition = new Vector3(0, 0, 0);
		isStartLerp = true;
		// Sets the player's offset inside the carrier: 0.4 units below the carrier's origin on
		// local y.
		mTransFrom.localPosition = new Vector3(0,-0.4f,0);
		//检测边框对不对
		SetSelectPosition();
		// The frame is snapped, then the controller may change the selected IDs, then the frame is
		// snapped again. The second call keeps the frame on whatever cell ResXuanzeKuangPos chose.
		gameController.ResXuanzeKuangPos();
		SetSelectPosition();
	}

	/// <summary>
	/// Plays on Spine track 0, so each call replaces whatever is playing there. Eat and cry play
	/// once and then queue idle to loop after them; idle and happy loop until the next call. Every
	/// state except idle also plays a sound through GameUIManager.
	/// </summary>
	public void SetAnimation(PlayerZhuangTai _zhaungtai){
		this.playerZhuangTai = _zhaungtai;
		switch (playerZhuangTai) {
		case PlayerZhuangTai.idle:
			playerAnim.state.SetAnimation (0, animName_idle, true);
			break;
		case PlayerZhuangTai.eat:
			// The sound is triggered before the animation starts; the number is passed unchanged
			// to PlaySoundElse.
			GameUIManager._instance.PlaySoundElse (7);
			playerAnim.state.SetAnimation (0, animName_eat, false);
			// AddAnimation with delay 0 queues idle to start when the one-shot eat animation ends,
			// so the player returns to idle with no further call.
			playerAnim.state.AddAnimation (0, animName_idle, true, 0);
			break;
		case PlayerZhuangTai.happy:
			GameUIManager._instance.PlaySoundElse (9);
			// Happy loops until something calls SetAnimation again, unlike eat and cry.
			playerAnim.state.SetAnimation (0, animName_happy, true);
			break;
		case PlayerZhuangTai.cry:
			GameUIManager._instance.PlaySoundElse (8);
			playerAnim.state.SetAnimation (0, animName_cry, false);
			// Like eat, cry plays once and then returns to the looping idle animation.
			playerAnim.state.AddAnimation (0, animName_idle, true, 0);
			break;
		default:
			break;

		}

	}





}
