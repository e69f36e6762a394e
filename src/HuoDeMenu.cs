/*
 * Shows a reward panel with up to five, or ten, icon-and-label slots, and closes it after a
 * countdown or on a key press. HuoDeItemUI caches every slot in Awake and fills one layout through
 * ShowOne to ShowTen. Its Update counts frame time until it calls Close, which hides the object,
 * sets NowUIType to UIManager.toHuoDeMenuType and re-enables the selection marker that OnEnable
 * hid. HuoDeMenu, on the same object, binds the btn_label child to a close handler. While
 * NowUIType is UIType.HuoDe, Escape, the arrows, Return or joystick button 0 call
 * HuoDeItemUI.Close, subject to the shared 0.5 debounce. The ten-slot layout has no countdown and
 * closes only by key.
 */
using UnityEngine;

public class HuoDeItemUI : MonoBehaviour
{
	/// <summary>
	/// Countdown length in seconds. Update closes the panel once jishiTime reaches showTime - 1.
	/// </summary>
	private int showTime = 4;
	/// <summary>
	/// Seconds elapsed since the panel was enabled; reset in OnEnable and after Close.
	/// </summary>
	float jishiTime;

	UILabel timeLabel;

	/// <summary>
	/// Parent of the ten-slot layout. After any Show call, only one of gridObj10 and gridObj5 is
	/// active.
	/// </summary>
	GameObject gridObj10;
	UISprite[] tenSprite;
	UILabel[] tenLabel;

	GameObject gridObj5;
	/// <summary>
	/// Slot roots of the five-slot layout, switched on or off to match the item count. The ten-slot
	/// layout has none, so its slots are never hidden one by one.
	/// </summary>
	GameObject[] fiveObj;
	UISprite[] fiveSprite;
	UILabel[] fiveLabel;
	/// <summary>
	/// Set by ShowTen and cleared by the other Show methods. While true, Update stops the countdown
	/// and drops the seconds from the label.
	/// </summary>
	bool isShowTen;

	#region Unity回调

	void Awake ()
	{
		// Every lookup needs the exact child path; a missing child makes Awake throw a null
		// reference.
		timeLabel = transform.Find ("btn_label").GetComponent<UILabel> ();

		gridObj10 = transform.Find ("Grid10").gameObject;
		tenSprite = new UISprite[10];
		// tenSprite[i] and tenLabel[i] both belong to huodeBg(i+1), so index i in the input arrays
		// fills the (i+1)-th slot.
		tenSprite [0] = transform.Find ("Grid10/huodeBg1/Sprite").GetComponent<UISprite> ();
		tenSprite [1] = transform.Find ("Grid10/huodeBg2/Sprite").GetComponent<UISprite> ();
		tenSprite [2] = transform.Find ("Grid10/huodeBg3/Sprite").GetComponent<UISprite> ();
		tenSprite [3] = transform.Find ("Grid10/huodeBg4/Sprite").GetComponent<UISprite> ();
		tenSprite [4] = transform.Find ("Grid10/huodeBg5/Sprite").GetComponent<UISprite> ();
		tenSprite [5] = transform.Find ("Grid10/huodeBg6/Sprite").GetComponent<UISprite> ();
		tenSprite [6] = transform.Find ("Grid10/huodeBg7/Sprite").GetComponent<UISprite> ();
		tenSprite [7] = transform.Find ("Grid10/huodeBg8/Sprite").GetComponent<UISprite> ();
		tenSprite [8] = transform.Find ("Grid10/huodeBg9/Sprite").GetComponent<UISprite> ();
		tenSprite [9] = transform.Find ("Grid10/huodeBg10/Sprite").GetComponent<UISprite> ();

		tenLabel = new UILabel[10];
		tenLabel [0] = transform.Find ("Grid10/huodeBg1/num").GetComponent<UILabel> ();
		tenLabel [1] = transform.Find ("Grid10/huodeBg2/num").GetComponent<UILabel> ();
		tenLabel [2] = transform.Find ("Grid10/huodeBg3/num").GetComponent<UILabel> ();
		tenLabel [3] = transform.Find ("Grid10/huodeBg4/num").GetComponent<UILabel> ();
		tenLabel [4] = transform.Find ("Grid10/huodeBg5/num").GetComponent<UILabel> ();
		tenLabel [5] = transform.Find ("Grid10/huodeBg6/num").GetComponent<UILabel> ();
		tenLabel [6] = transform.Find ("Grid10/huodeBg7/num").GetComponent<UILabel> ();
		tenLabel [7] = transform.Find ("Grid10/huodeBg8/num").GetComponent<UILabel> ();
		tenLabel [8] = transform.Find ("Grid10/huodeBg9/num").GetComponent<UILabel> ();
		tenLabel [9] = transform.Find ("Grid10/huodeBg10/num").GetComponent<UILabel> ();

		gridObj5 = transform.Find ("Grid5").gameObject;
		fiveObj = new GameObject[5];
		fiveObj [0] = transform.Find ("Grid5/huodeBg1").gameObject;
		fiveObj [1] = transform.Find ("Grid5/huodeBg2").gameObject;
		fiveObj [2] = transform.Find ("Grid5/huodeBg3").gameObject;
		fiveObj [3] = transform.Find ("Grid5/huodeBg4").gameObject;
		fiveObj [4] = transform.Find ("Grid5/huodeBg5").gameObject;

		fiveSprite = new UISprite[5];
		fiveSprite [0] = transform.Find ("Grid5/huodeBg1/Sprite").GetComponent<UISprite> ();
		fiveSprite [1] = transform.Find ("Grid5/huodeBg2/Sprite").GetComponent<UISprite> ();
		fiveSprite [2] = transform.Find ("Grid5/huodeBg3/Sprite").GetComponent<UISprite> ();
		fiveSprite [3] = transform.Find ("Grid5/huodeBg4/Sprite").GetComponent<UISprite> ();
		fiveSprite [4] = transform.Find ("Grid5/huodeBg5/Sprite").GetComponent<UISprite> ();

		fiveLabel = new UILabel[5];
		fiveLabel [0] = transform.Find ("Grid5/huodeBg1/num").GetComponent<UILabel> ();
		fiveLabel [1] = transform.Find ("Grid5/huodeBg2/num").GetComponent<UILabel> ();
		fiveLabel [2] = transform.Find ("Grid5/huodeBg3/num").GetComponent<UILabel> ();
		fiveLabel [3] = transform.Find ("Grid5/huodeBg4/num").GetComponent<UILabel> ();
		fiveLabel [4] = transform.Find ("Grid5/huodeBg5/num").GetComponent<UILabel> ();
	}

	void OnEnable ()
	{
		jishiTime = 0;
		// Hides the marker's sprite while the panel is up; Close turns it back on.
		UIManager._instance.SelectObj.GetComponent<UISprite> ().enabled = false;
	}

	// Update is called once per frame
	void Update ()
	{
		if (!isShowTen) {
			timeLabel.text = "按任意键关闭(" + showTime + "s)";
		} else {
			// The ten-slot layout shows no seconds, because it never closes on a timer.
			timeLabel.text = "按任意键关闭";
		}

		if (isShowTen) {
			return;
		}
		
		// With showTime 4 the panel closes once jishiTime reaches 3, so it stays up about 3
		// seconds.
		if (jishiTime >= showTime - 1) {//关闭
			Close ();
			// Resets the timer so the next countdown starts from zero.
			jishiTime = 0;
		} else {
			jishiTime += Time.deltaTime;
			
			// At jishiTime 0.2, (int)(3.8) is 3, so the label shows "3s". At 2.5, (int)(1.5) is 1,
			// so this branch shows "1s" until the close.
			if (((int)(showTime - jishiTime)) <= 1) {//关闭提示
				timeLabel.text = "按任意键关闭(1s)";
			} else {
				timeLabel.text = "按任意键关闭(" + ((int)(showTime - jishiTime)) + "s)";
			}
			
		}
		
	}

	#endregion


	#region 内部调用

	/// <summary>
	/// 每次显示的时候都会重新刷新UI
	/// </summary>
	/// <param name="_sprite">把对应的图片给刷新上去</param>
	public void ShowOne (string[] _sprite, string[] _label)
	{
		// ShowOne to ShowFive follow one pattern: enable the first n slots, fill them from index
		// 0, and shift the grid 75 units left for each extra slot (0, -75, -150, -225, -300). Both
		// arrays need at least n entries.
		isShowTen = false;
		gridObj10.SetActive (false);
		gridObj5.SetActive (true);
		gridObj5.transform.localPosition = new Vector3 (0, -20, 0);
		fiveObj [0].SetActive (true);
		fiveObj [1].SetActive (false);
		fiveObj [2].SetActive (false);
		fiveObj [3].SetActive (false);
		fiveObj [4].SetActive (false);
		fiveSprite [0].spriteName = _sprite [0];
		// MakePixelPerfect resizes the sprite to the native size of the newly assigned image.
		fiveSprite [0].MakePixelPerfect ();
		fiveLabel [0].text = _label [0];
	}

	/// <summary>
	/// 每次显示的时候都会重新刷新UI
	/// </summary>
	/// <param name="_sprite">把对应的图片给刷新上去</param>
	public void ShowTwo (string[] _sprite, string[] _label)
	{
		isShowTen = false;
		gridObj10.SetActive (false);
		gridObj5.SetActive (true);
		gridObj5.transform.localPosition = new Vector3 (-75, -20, 0);
		fiveObj [0].SetActive (true);
		fiveObj [1].SetActive (true);
		fiveObj [2].SetActive (false);
		fiveObj [3].SetActive (false);
		fiveObj [4].SetActive (false);
		fiveSprite [0].spriteName = _sprite [0];
		fiveSprite [0].MakePixelPerfect ();
		fiveLabel [0].text = _label [0];
		fiveSprite [1].spriteName = _sprite [1];
		fiveSprite [1].MakePixelPerfect ();
		fiveLabel [1].text = _label [1];
	}

	/// <summary>
	/// 每次显示的时候都会重新刷新UI
	/// </summary>
	/// <param name="_sprite">把对应的图片给刷新上去</param>
	public void ShowThree (string[] _sprite, string[] _label)
	{
		isShowTen = false;
		gridObj10.SetActive (false);
		gridObj5.SetActive (true);
		gridObj5.transform.localPosition = new Vector3 (-150, -20, 0);
		fiveObj [0].SetActive (true);
		fiveObj [1].SetActive (true);
		fiveObj [2].SetActive (true);
		fiveObj [3].SetActive (false);
		fiveObj [4].SetActive (false);
		fiveSprite [0].spriteName = _sprite [0];
		fiveSprite [0].MakePixelPerfect ();
		fiveLabel [0].text = _label [0];
		fiveSprite [1].spriteName = _sprite [1];
		fiveSprite [1].MakePixelPerfect ();
		fiveLabel [1].text = _label [1];
		fiveSprite [2].spriteName = _sprite [2];
		fiveSprite [2].MakePixelPerfect ();
		fiveLabel [2].text = _label [2];
	}

	/// <summary>
	/// 每次显示的时候都会重新刷新UI
	/// </summary>
	/// <param name="_sprite">把对应的图片给刷新上去</param>
	public void ShowFour (string[] _sprite, string[] _label)
	{
		isShowTen = false;
		gridObj10.SetActive (false);
		gridObj5.SetActive (true);
		gridObj5.transform.localPosition = new Vector3 (-225, -20, 0);
		fiveObj [0].SetActive (true);
		fiveObj [1].SetActive (true);
		fiveObj [2].SetActive (true);
		fiveObj [3].SetActive (true);
		fiveObj [4].SetActive (false);
		fiveSprite [0].spriteName = _sprite [0];
		fiveSprite [0].MakePixelPerfect ();
		fiveLabel [0].text = _label [0];
		fiveSprite [1].spriteName = _sprite [1];
		fiveSprite [1].MakePixelPerfect ();
		fiveLabel [1].text = _label [1];
		fiveSprite [2].spriteName = _sprite [2];
		fiveSprite [2].MakePixelPerfect ();
		fiveLabel [2].text = _label [2];
		fiveSprite [3].spriteName = _sprite [3];
		fiveSprite [3].MakePixelPerfect ();
		fiveLabel [3].text = _label [3];
	}

	/// <summary>
	/// 每次显示的时候都会重新刷新UI
	/// </summary>
	/// <param name="_sprite">把对应的图片给刷新上去</param>
	public void ShowFive (string[] _sprite, string[] _label)
	{
		isShowTen = false;
		gridObj10.SetActive (false);
		gridObj5.SetActive (true);
		gridObj5.transform.localPosition = new Vector3 (-300, -20, 0);
		fiveObj [0].SetActive (true);
		fiveObj [1].SetActive (true);
		fiveObj [2].SetActive (true);
		fiveObj [3].SetActive (true);
		fiveObj [4].SetActive (true);
		fiveSprite [0].spriteName = _sprite [0];
		fiveSprite [0].MakePixelPerfect ();
		fiveLabel [0].text = _label [0];
		fiveSprite [1].spriteName = _sprite [1];
		fiveSprite [1].MakePixelPerfect ();
		fiveLabel [1].text = _label [1];
		fiveSprite [2].spriteName = _sprite [2];
		fiveSprite [2].MakePixelPerfect ();
		fiveLabel [2].text = _label [2];
		fiveSprite [3].spriteName = _sprite [3];
		fiveSprite [3].MakePixelPerfect ();
		fiveLabel [3].text = _label [3];
		fiveSprite [4].spriteName = _sprite [4];
		fiveSprite [4].MakePixelPerfect ();
		fiveLabel [4].text = _label [4];
	}

	/// <summary>
	/// 每次显示的时候都会重新刷新UI
	/// </summary>
	/// <param name="_sprite">把对应的图片给刷新上去</param>
	public void ShowTen (string[] _sprite, string[] _label)
	{
		// Fills as many slots as _sprite has entries, so _label needs at least that many. With
		// fewer than ten entries, the remaining slots keep whatever they showed before.
		isShowTen = true;
		gridObj5.SetActive (false);
		gridObj10.SetActive (true);
		for (int i = 0; i < _sprite.Length; i++) {
			tenSprite [i].spriteName = _sprite [i];
			tenSprite [i].MakePixelPerfect ();
			tenLabel [i].text = _label [i];
		}
	}

	public void Close ()
	{
		gameObject.SetActive (false);
		// Input returns to the screen stored in toHuoDeMenuType, which the caller must set before
		// showing the panel.
		UIManager._instance.NowUIType = UIManager._instance.toHuoDeMenuType;
		UIManager._instance.SelectObj.GetComponent<UISprite> ().enabled = true;
	}

	#endregion
}

public class HuoDeMenu : MonoBehaviour
{
	/// <summary>
	/// The btn_label child, whose label HuoDeItemUI also uses for the countdown text.
	/// </summary>
	GameObject btnArray;

	HuoDeItemUI itemUI;

	// Use this for initialization
	void Start ()
	{
		// Requires HuoDeItemUI on the same object; Close is routed through it.
		itemUI = GetComponent<HuoDeItemUI> ();
		InIt ();
		InItEvent ();
		// Gives the close button to the selector so the marker can be placed on it.
		UIManager._instance.Select.HuodeBtn = btnArray;
	}

	// Update is called once per frame
	void Update ()
	{
		if (UIManager._instance.NowUIType == UIType.HuoDe) {
			Click ();
		}
	}

	private void InIt ()
	{
		btnArray = transform.Find ("btn_label").gameObject;
	}

	private void InItEvent ()
	{
		UIEventListener.Get (btnArray).onClick = ClickClose;
	}

	private void Click ()
	{
		// Same exact-position match as the dialog: the marker's click child gets the close handler
		// only when it sits on the button.
		if (UIManager._instance.SelectObj.transform.position == btnArray.transform.position) {
			UIManager._instance.SelectObj.transform.Find ("click").GetComponent<UIEventListener> ().onClick = btnArray.GetComponent<UIEventListener> ().onClick;
		}

		// Any of these keys closes the panel, including the ten-slot layout, which has no timer.
		// Key-up is used, so the panel closes when the key is released.
		if (Input.GetKeyUp (KeyCode.Escape) ||
			Input.GetKeyUp (KeyCode.UpArrow) ||
			Input.GetKeyUp (KeyCode.DownArrow) ||
			Input.GetKeyUp (KeyCode.LeftArrow) ||
			Input.GetKeyUp (KeyCode.RightArrow) ||
			Input.GetKeyUp (KeyCode.Return) ||
			Input.GetKeyUp (KeyCode.Joystick1Button0)
		    ) {
			ClickClose (this.gameObject);
		}
	}

	private void ClickClose (GameObject go)
	{
		// Shares the selector's 0.5 debounce, so a press that has just been handled elsewhere does
		// not also close this panel.
		if (UIManager._instance.Select.JiShiTime >= 0.5f) {
			UIManager._instance.Select.JiShiTime = 0;
			itemUI.Close ();
		}
	}
}
