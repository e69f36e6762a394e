/*
 * Flies a projectile toward the board cell set by SetTargetPos, covering half the remaining
 * distance each frame: 160 units becomes 80, 40, 20, 10 and 5, landing on the fifth frame. At 5
 * units or less it destroys itself and calls gameController.ChangeAffterZDFly for that cell.
 */
using UnityEngine;

public class ZDFly : MonoBehaviour {

	private GameController gameController;
	
	private Vector2 targetPos;
	private Transform mTram;
	
	private int rowNum;
	private int lineNum;
	
	private bool isHaveDes;
	
	public void SetTargetPos(int _rowNum, int _lineNum)
	{
		rowNum = _rowNum;
		lineNum = _lineNum;
		
		targetPos = GameUIManager._instance.GetPointPos [_rowNum, _lineNum];
	}
	
	void Awake () 
	{
		mTram = this.transform;
		gameController = GameObject.Find("GameController").GetComponent<GameController>();
	}
	
	void Start ()
	{
		GameUIManager._instance.PlaySoundElse(15);
	}

	void Update ()
	{
		mTram.localPosition = Vector2.Lerp(mTram.localPosition, targetPos, 0.5f);
		
		Change();
	}
	
	private void Change()
	{
		// isHaveDes stops a second call in the same frame, because Destroy only takes effect at
		// the end of the frame.
		if (Vector3.Distance(this.transform.localPosition, targetPos) <= 5.0f && !isHaveDes)
		{
			isHaveDes = true;
			
			Destroy(this.gameObject);
			
			gameController.ChangeAffterZDFly(rowNum, lineNum);
		}
	}
}
