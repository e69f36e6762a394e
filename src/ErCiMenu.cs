/*
 * Drives a two-button confirm dialog. On Start it finds the btn_ok and btn_no children, binds them
 * to ClickOK and ClickClose, and gives the pair to UIManager's selector. While NowUIType is
 * UIType.ErCi, each frame copies the handler of the button under the shared selection marker into
 * the marker's click child, and Escape acts as No. Both handlers read UIManager.toErciMenu to
 * decide what to do: buy through BuyWithMoney, change counts in UIValue, reopen the dialog with
 * new text, or quit. Afterwards they set NowUIType to the screen that takes input next.
 */
using UnityEngine;

public class ErCiMenu : MonoBehaviour
{
	/// <summary>
	/// Index 0 is the OK button and index 1 the No button. InItEvent relies on this order, and the
	/// same array is shared with the selector as ErciBtnArrays.
	/// </summary>
	GameObject[] btnArrays = null;
	/// <summary>
	/// BuyWithMoney component taken from the main camera; every purchase case sets
	/// UIManager.buyWithMonenyID and then calls ClickBuyUI on it.
	/// </summary>
	BuyWithMoney buyWithMoneny;

	// Use this for initialization
	void Start ()
	{
		InIt ();
		InItEvent ();
		// Must follow InIt, or the selector would receive a null array.
		UIManager._instance.Select.ErciBtnArrays = btnArrays;

	}

	// Update is called once per frame
	void Update ()
	{
		if (UIManager._instance.NowUIType == UIType.ErCi) {
			// Polls only while this dialog owns input, so keys pressed on other screens do not
			// reach it.
			Click ();
		}
	}

	private void InIt ()
	{
		btnArrays = new GameObject[2];
		btnArrays [0] = transform.Find ("btn_ok").gameObject;
		btnArrays [1] = transform.Find ("btn_no").gameObject;
		// Camera.main must carry a BuyWithMoney component, or every purchase case throws a null
		// reference.
		buyWithMoneny = Camera.main.GetComponent<BuyWithMoney>();
	}

	private void InItEvent ()
	{
		UIEventListener.Get (btnArrays [0]).onClick = ClickOK;
		UIEventListener.Get (btnArrays [1]).onClick = ClickClose;
	}

	private void Click ()
	{
		for (int i = 0; i < btnArrays.Length; i++) {
			// The marker is matched to a button by exact world position, so it must sit exactly on
			// a button for that button's handler to be copied.
			if (UIManager._instance.SelectObj.transform.position == btnArrays [i].transform.position) {
				// Copies the delegate, so pressing the marker's click child runs the handler of
				// whichever button the marker is on.
				UIManager._instance.SelectObj.transform.Find ("click").GetComponent<UIEventListener> ().onClick = btnArrays [i].GetComponent<UIEventListener> ().onClick;
			}
		}
		if (Input.GetKeyUp (KeyCode.Escape)) {
			// Escape behaves like pressing No; the handlers ignore their GameObject argument.
			ClickClose (this.gameObject);
		}
	}

	private void ClickOK (GameObject go)
	{
		// Debounce: a press is ignored unless the selector's JiShiTime is at least 0.5. Resetting
		// it to 0 blocks further presses until it is back at 0.5 or more.
		if (UIManager._instance.Select.JiShiTime >= 0.5f) {
			UIManager._instance.Select.JiShiTime = 0;
			// Values that match no case only reset JiShiTime and leave the dialog open.
			switch (UIManager._instance.toErciMenu) {
			case 0://糖果
				// With 1500, for example, the count drops by 1000 to 500, then 10 are added
				// through WriteRuchangquanNum and the result panel shows the reward.
				if (UIValue.GetInstance ().GetTangGuoNum () >= 1000) {
					UIValue.GetInstance ().WriteTangGuoNum (-1000);
					UIValue.GetInstance ().WriteRuchangquanNum (10);
					UIManager._instance.ShowHuoDe (new string[]{"入场券"}, new string[]{"x10"});
					Close ();
				} else {
					// When the count is too low the dialog is reused, not closed. toErciMenu
					// becomes 1 so the next OK reaches the purchase case, the text is replaced,
					// and UISelect.btn_num is reset to 0.
					UIManager._instance.toErciMenu = 1;
					UIManager._instance.ShowErci (true, "糖果不足，是否使用[b]1[/b]" + UIValue.GetInstance ().Danwei + "购买1000糖果");
					UISelect.btn_num = 0;
				}
				break;
			case 1://入场券
				// Each purchase case sets buyWithMonenyID before calling ClickBuyUI, then closes
				// the dialog and names the UIType that takes input next.
				UIManager._instance.buyWithMonenyID = 0;
				buyWithMoneny.ClickBuyUI ();
				Close ();
				UIManager._instance.NowUIType = UIType.GongNeng;
				break;
			case 2://商城
				UIManager._instance.buyWithMonenyID = 3;
				buyWithMoneny.ClickBuyUI ();
				Close ();
				UIManager._instance.NowUIType = UIType.Store;
				break;
			case 3://商城
				UIManager._instance.buyWithMonenyID = 2;
				buyWithMoneny.ClickBuyUI ();
				Close ();
				UIManager._instance.NowUIType = UIType.Store;
				break;
			case 4://商城
				UIManager._instance.buyWithMonenyID = 1;
				buyWithMoneny.ClickBuyUI ();
				UIManager._instance.NowUIType = UIType.Store;
				Close ();
				break;
			case 5://商城
				UIManager._instance.buyWithMonenyID = 0;
				buyWithMoneny.ClickBuyUI ();
				UIManager._instance.NowUIType = UIType.Store;
				Close ();
				break;
			case 6://商城
				UIManager._instance.buyWithMonenyID = 7;
				buyWithMoneny.ClickBuyUI ();
				Close ();
				UIManager._instance.NowUIType = UIType.Store;
				break;
			case Erci_Menu.Buy_LiBao1://礼包
				UIManager._instance.buyWithMonenyID = 4;
				buyWithMoneny.ClickBuyUI ();
				Close ();
				UIManager._instance.NowUIType = UIType.LiBao;
				break;
			case Erci_Menu.Buy_LiBao2://礼包
				UIManager._instance.buyWithMonenyID = 5;
				buyWithMoneny.ClickBuyUI ();
				Close ();
				UIManager._instance.NowUIType = UIType.LiBao;
				break;
			case Erci_Menu.Buy_LiBao3://礼包
				UIManager._instance.buyWithMonenyID = 6;
				buyWithMoneny.ClickBuyUI ();
				Close ();
				UIManager._instance.NowUIType = UIType.LiBao;
				break;
			case 10://转盘
				UIManager._instance.buyWithMonenyID = 0;
				buyWithMoneny.ClickBuyUI ();
				Close ();
				UIManager._instance.NowUIType = UIType.ZhuanPan;
				break;
			case 11://转盘
				UIManager._instance.buyWithMonenyID = 1;
				buyWithMoneny.ClickBuyUI ();
				Close ();
				UIManager._instance.NowUIType = UIType.ZhuanPan;
				break;
			case 12://转盘
				UIManager._instance.buyWithMonenyID = 2;
				buyWithMoneny.ClickBuyUI ();
				Close ();
				UIManager._instance.NowUIType = UIType.ZhuanPan;
				break;
			case 13://转盘
				UIManager._instance.buyWithMonenyID = 3;
				buyWithMoneny.ClickBuyUI ();
				Close ();
				UIManager._instance.NowUIType = UIType.ZhuanPan;
				break;
			case 14://vip
				UIManager._instance.buyWithMonenyID = 7;
				buyWithMoneny.ClickBuyUI ();
				Close ();
				UIManager._instance.NowUIType = UIType.Vip;
				break;
			case 15://vip
				UIManager._instance.buyWithMonenyID = 7;
				buyWithMoneny.ClickBuyUI ();
				Close ();
				UIManager._instance.NowUIType = UIType.QianDao;
				break;
			case Erci_Menu.CloseGame://退出
				// Quits the app; no screen is restored and Close is not called.
				CloseGame ();
				break;	
			case 17://生存糖果
				if (UIValue.GetInstance ().GetTangGuoNum () >= 1000) {
					UIValue.GetInstance ().WriteTangGuoNum (-1000);
					UIValue.GetInstance ().WriteRuchangquanNum (10);
					UIManager._instance.ShowHuoDe (new string[]{"入场券"}, new string[]{"x10"});
					Close ();
				} else {
					// Same fallback as case 0, but it chains to case 18, so the later purchase
					// returns to UIType.ShengCunMoShi.
					UIManager._instance.toErciMenu = 18;
					UIManager._instance.ShowErci (true, "糖果不足，是否使用[b]1[/b]" + UIValue.GetInstance ().Danwei + "购买[b]1000[/b]糖果");
					UISelect.btn_num = 0;
				}
				break;
			case 18://生存模式
				UIManager._instance.buyWithMonenyID = 0;
				buyWithMoneny.ClickBuyUI ();
				Close ();
				UIManager._instance.NowUIType = UIType.ShengCunMoShi;
				break;
			case 19://入场券
				UIManager._instance.buyWithMonenyID = 1;
				buyWithMoneny.ClickBuyUI ();
				Close ();
				UIManager._instance.NowUIType = UIType.GongNeng;
				break;
			case Erci_Menu.Buy_Vip://商城
				UIManager._instance.buyWithMonenyID = 7;
				buyWithMoneny.ClickBuyUI ();
				Close ();
				UIManager._instance.NowUIType = UIType.LiBao;
				break;	
			default:
				break;
			}
		}
	}

	private void ClickClose (GameObject go)
	{
		if (UIManager._instance.Select.JiShiTime >= 0.5f) {
			UIManager._instance.Select.JiShiTime = 0;
			// For each purchase value, a cancel returns to the same UIType that ClickOK sets for
			// that value.
			switch (UIManager._instance.toErciMenu) {
			case 0:
			case 1:
			case 19:
				Close ();
				UIManager._instance.NowUIType = UIType.GongNeng;
				break;
			case 2:
			case 3:
			case 4:
			case 5:
			case 6:
				Close ();
				UIManager._instance.NowUIType = UIType.Store;
				break;
			case Erci_Menu.Buy_LiBao1:
			case Erci_Menu.Buy_LiBao2:
			case Erci_Menu.Buy_LiBao3:
			case Erci_Menu.Buy_Vip:
				Close ();
				UIManager._instance.NowUIType = UIType.LiBao;
				break;
			case 10:
			case 11:
			case 12:
			case 13:
				Close ();
				UIManager._instance.NowUIType = UIType.ZhuanPan;
				break;
			case 14:
				Close ();
				UIManager._instance.NowUIType = UIType.Vip;
				break;
			case 15:
				Close ();
				UIManager._instance.NowUIType = UIType.QianDao;
				break;
			case Erci_Menu.CloseGame:
				Close ();
				// Declining to quit returns to UIType.Start.
				UIManager._instance.NowUIType = UIType.Start;
				break;
			case 17:
			case 18:
				Close ();
				UIManager._instance.NowUIType = UIType.ShengCunMoShi;
				break;
			default:
				break;
			}
		}
	}

	void Close ()
	{
		// Hides the dialog through UIManager, passing empty text.
		UIManager._instance.ShowErci (false, string.Empty);
		// Sets UISelect.btn_num from UIManager.toErciNum rather than leaving it at the dialog's
		// value.
		UISelect.btn_num = UIManager._instance.toErciNum;
	}

	void CloseGame ()
	{

		// Calls exit on the current Android activity, reached through the UnityPlayer class,
		// before Application.Quit. AndroidJavaClass works only on Android.
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		jo.Call ("exit");
		Application.Quit ();

	}
}
