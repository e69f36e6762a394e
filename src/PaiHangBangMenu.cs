/*
 * Drives a panel with a single close button. Start caches the button, wires its onClick and hands
 * it to UIManager's Select. While NowUIType is PaiHangBang, each frame routes the selector's click
 * to the button and lets Escape close the panel.
 */
using UnityEngine;

public class PaiHangBangMenu : MonoBehaviour
{
    private GameObject btnClose;
	// Use this for initialization
	void Start ()
    {
        InIt();
        InItEvent();
        UIManager._instance.Select.PaihangbangBtn = btnClose;
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (UIManager._instance.NowUIType == UIType.PaiHangBang)
        {
            Click();
        }
	}
    void InIt()
    {
        btnClose = transform.Find("btn_close").gameObject;
    }

    void InItEvent()
    {
        UIEventListener.Get(btnClose).onClick = ClickClose;
    }

    void Click()
    {
        // When the selector sits exactly on the close button, its "click" child takes over the
        // button's onClick, so activating the selector closes the panel.
        if (UIManager._instance.SelectObj.transform.position == btnClose.transform.position)
        {
            UIManager._instance.SelectObj.transform.Find("click").GetComponent<UIEventListener>().onClick = btnClose.GetComponent<UIEventListener>().onClick;
        }
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            ClickClose(gameObject);
        }
    }

    void ClickClose(GameObject go)
    {
        // Clicks that come before JiShiTime reaches 0.5 are ignored; resetting it to 0 starts that
        // wait again. btn_num is then restored from topaihangNum.
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            UIManager._instance.ShowPaiHang(false);
            UISelect.btn_num = UIManager._instance.topaihangNum;
            UIManager._instance.NowUIType = UIType.GongNeng;
        }
    }
}
