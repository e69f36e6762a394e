/*
 * Animates a pickup effect in one of two modes chosen by txType, and both modes wait for the
 * sprite animation to finish first. Mode 0 plays a sound, starts the rotation tween and moves to
 * the world point set by StartAnim over 2 seconds, then grants a reward on arrival and destroys
 * itself. Any other value glides toward the local point set by StartAnim2 and, once close, spawns
 * the effect at DesTxArrays[9] at the world point and passes it the row and line. StartAnim or
 * StartAnim2 must be called before the animation ends, or the move targets the zero vector.
 */
using UnityEngine;

public class DaojuTX : MonoBehaviour
{
	public int txType = 1;
	private int rowNum;
	private int lineNum;

	private UISpriteAnimation anim;
	private TweenRotation tweensR;

	private bool isHaveChange = false;
	private bool isHaveAdd = false;
	private bool isHaveEnd = false;
	 private bool isHavePlaySound = false;

	private Vector3 endPoint;//tx 0 time
	private Vector2 endPoint2;//tx 1 
	private Vector2 endPoint2World;
	// Use this for initialization
	void Awake()
	{
		anim = GetComponent<UISpriteAnimation>();
		tweensR = GetComponent<TweenRotation>();

	}

	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{
		if (txType == 0)
		{
			Move();
			Add0();
		}
		else
		{
			Move2();
			Change();
		}
	}

	public void StartAnim(Vector2 _target)
	{
		endPoint = _target;
	}

	public void StartAnim2(Vector2 _targetScreen, Vector2 _targetWord,int _rowNum,int _linNum)
	{
		endPoint2 = _targetScreen;
		endPoint2World = _targetWord;

		rowNum = _rowNum;
		lineNum = _linNum;

	}

	void Move()
	{
		// isHaveChange makes the sound, tween and iTween move start only once.
		if (!isHaveChange && !anim.isPlaying)
		{
			GameUIManager._instance.PlaySoundElse(15);
			isHaveChange = true;
			tweensR.PlayForward();
			iTween.MoveTo(this.gameObject, endPoint, 2);
		}
	}

	void Move2()
	{
		if (!tweensR.enabled) { tweensR.enabled = true; }
		if (!anim.isPlaying)
		{
			if (!isHavePlaySound) { 
				isHavePlaySound = true;
				GameUIManager._instance.PlaySoundElse(15);
			}
			// A factor of 0.5 halves the remaining distance each frame. For example, 100 units
			// becomes 50 and then 25, so Change's 5-unit threshold is reached in about five
			// frames.
			transform.localPosition = Vector3.Lerp(transform.localPosition, endPoint2, 0.5f);
		}
	}

	void Add0()
	{
		
		if (!isHaveAdd && this.gameObject.transform.position == endPoint)
		{
			isHaveAdd = true;
			if (GameManager.GetInstance().GameMode == 0)
			{
				// The per-level array is indexed from NowLevel - 1. An entry of 0 adds 3 to
				// DaojuAddBushu and calls ShowAddTime(false); otherwise it adds 10 to
				// DaojuAddTime.
				if (GameManager.GetInstance().IsTimeOrTake()[GameManager.GetInstance().NowLevel - 1] == 0)
				{
					GameUIManager._instance.ShowAddTime(false);
					GameManager.GetInstance().DaojuAddBushu += 3;
				}
				else
				{
					GameUIManager._instance.ShowAddTime(true);
					GameManager.GetInstance().DaojuAddTime += 10;
				}
			}
			else
			{
				GameUIManager._instance.ShowAddTime(true);
				GameManager.GetInstance().MaoxianStartTime += 10;
			}
			
			Destroy(this.gameObject);
		}
    }

	void Change()
	{
		if (Vector3.Distance(transform.localPosition, endPoint2) <= 5f && !isHaveEnd)
		{
			// Destroy only takes effect at the end of the frame, so the spawn below still runs,
			// and isHaveEnd keeps it to one spawn.
			isHaveEnd = true;
			Destroy(this.gameObject);
            GameObject desTx = Instantiate(GameManager.GetInstance().DesTxArrays[9], endPoint2World, Quaternion.identity);
            desTx.GetComponent<PlayAnimation>().SetChange(2, rowNum, lineNum);
		}
	}

}
