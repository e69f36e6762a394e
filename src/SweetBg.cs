/*
 * Represents one background cell of the board. It hides itself when the current map has a 0 at its
 * bgID, places itself on a staggered grid, and toggles the renderers for the highlight, ice, box
 * and ice box. The IsUse queries read the renderers' enabled flags, so what is shown also serves
 * as the cell's state.
 */
using UnityEngine;

public class SweetBg : MonoBehaviour
{
	/// <summary>
	/// 当前实体的Transform组件.
	/// </summary>
	private Transform mTransfrom;
	/// <summary>
	/// 行.
	/// </summary>
	public int rowIndex;
	/// <summary>
	/// 列.
	/// </summary>
	public int lineIndex;
	/// <summary>
	/// BgID
	/// </summary>
	public int bgID;
	/// <summary>
	/// X轴偏移量，用于控制格子间偏移量.
	/// </summary>
	public float xOffect = 3.0f;
	/// <summary>
	/// Y轴偏移量，用于控制格子间偏移量.
	/// </summary>
	public float yOffect = 3.0f;

	private SpriteRenderer sameTxRender;
	private TweenScale tweenScale;
	private SpriteRenderer sameTxRenderBg;
	private SpriteRenderer iceRender;
	private SpriteRenderer iceRender2;
	private SpriteRenderer boxRender;
	private SpriteRenderer iceBoxRender;
	public GameController gameController;
	
	//格子id
	public int gemstoneType;
	//冰层厚度
	private int iceLv;

	void Awake ()
	{
		mTransfrom = this.transform;
		sameTxRender = transform.Find("same_animation").GetComponent<SpriteRenderer>();
		tweenScale = transform.Find("same_animation").GetComponent<TweenScale>();
		sameTxRenderBg = transform.Find("liangBg").GetComponent<SpriteRenderer>();
		iceRender = transform.Find("ice").GetComponent<SpriteRenderer>();
		iceRender2 = transform.Find("ice/ice2").GetComponent<SpriteRenderer>();
		boxRender = transform.Find("box").GetComponent<SpriteRenderer>();
		iceBoxRender = transform.Find("iceBox").GetComponent<SpriteRenderer>();
		gameController = GameObject.Find("GameController").GetComponent<GameController>();
	}

	void Start ()
	{
		// Mode 0 reads map row NowLevel - 1, so level 1 uses row 0; other modes read the row for
		// gameController.maoxian_ID. Only the i equal to bgID is tested, so a bgID outside 0..71
		// leaves the cell active.
		if (GameManager.GetInstance().GameMode == 0) {
			for (int i = 0; i < 72; i ++)
			{
				if (i == bgID && LevelMapData.GetInstance().MapData()[GameManager.GetInstance().NowLevel - 1, i] == 0)
				{
					this.gameObject.SetActive(false);
				}
			}
		} else {
			for (int i = 0; i < 72; i ++)
			{
				if (i == bgID && LevelMapData.GetInstance().MaoxianMapData()[gameController.maoxian_ID, i] == 0)
				{
					this.gameObject.SetActive(false);
				}
			}
		}
	}

	void Update ()
	{

	}
	
	/// <summary>
	/// 设置对应地图格子所处位置.
	/// </summary>
	/// <param name="_rowNum">正在与Num的行.</param>
	/// <param name="_lineNum">正在与Num的列.</param>
	public void SetPosition(int _rowNum,int _lineNum){
		// The arguments are stored crossed: rowIndex takes _lineNum and lineIndex takes _rowNum.
		// rowIndex then drives y and the odd-row shift.
		rowIndex = _lineNum;
		lineIndex = _rowNum;

		// Odd rows shift right by 3 - 3/1.17 ≈ 0.44, about half the 0.85 spacing. With default
		// offsets, _rowNum 2 and _lineNum 1 give rowIndex 1, which is odd, so x = 1.7 - 2.564 ≈
		// -0.86 and y = 0.73 - 3 = -2.27.
		if(rowIndex % 2 == 0){
			mTransfrom.position = new Vector3 (lineIndex * 0.85f - xOffect,rowIndex * 0.73f - yOffect, 0);
		}else{
			mTransfrom.position = new Vector3 (lineIndex * 0.85f - xOffect/1.17f,rowIndex * 0.73f - yOffect, 0);
		}
	}
	
	/// <summary>
	/// 消除变亮显示
	/// </summary>
	public void ShowSameTX(bool _isShow)
	{
		SetBgSame(_isShow);
		if(_isShow){
			sameTxRender.enabled = true;
			tweenScale.enabled = true;
		}else{
			sameTxRender.enabled = false;
			tweenScale.enabled = false;
		}
	}
	
	public void SetBgSame(bool _isShow){
		if(_isShow){
			sameTxRenderBg.enabled = true;
		}else{
			sameTxRenderBg.enabled = false;
		}
	}

	public int IceLv
	{
		set {iceLv = value;}
		get {return iceLv;}
	}
	
	public bool IsUseBox()
	{
		if (boxRender.enabled)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	
	public bool IsUseIceBox()
	{
		if (iceBoxRender.enabled)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	
	public bool IsUseIce()
	{
		if (iceRender.enabled || iceRender2.enabled)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	
	public void ChangeIce()
	{
		iceRender.enabled = false;
		iceRender2.enabled = true;
	}
	
	
	public void ShowIce(bool _isShow)
	{
		if (_isShow)
		{
			// IceLv 2 shows the thick layer, 1 the thin one, and any other value neither.
			switch (IceLv)
			{
			case 1:
				iceRender.enabled = false;
				iceRender2.enabled = true;
				break;
			case 2:
				iceRender.enabled = true;
				iceRender2.enabled = false;
				break;
			default:
				iceRender.enabled = false;
				iceRender2.enabled = false;
				break;
			}
		}
		else
		{
			// Deactivating the ice object also hides its child ice2. Later calls with true only
			// set enabled flags, so they do not reactivate it.
			iceRender.gameObject.SetActive(false);
			iceRender.enabled = false;
			iceRender2.enabled = false;
		}
	}
	
	public void ShowIceBox(bool _isShow)
	{
		if (_isShow)
		{
			iceBoxRender.enabled = true;
		}
		else
		{
			iceBoxRender.enabled = false;
		}
	}
	
	public void ShowBox(bool _isShow)
	{
		if (_isShow)
		{
			boxRender.enabled = true;
		}
		else
		{
			boxRender.enabled = false;
		}
	}
}
