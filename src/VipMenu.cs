/*
 * Handles input for the three-button panel and forwards the two action buttons to the VipItemUI on
 * the same GameObject. Start caches the buttons, wires their onClick and hands the array to
 * UIManager's Select. While NowUIType is Vip, Update routes the selector's click to whichever
 * button shares its position and lets Escape close the panel. Each handler waits until JiShiTime
 * reaches 0.5 and then resets it.
 */
using UnityEngine;

public class VipMenu : MonoBehaviour
{
    /// <summary>
    /// Fixed order: 0 is btn_open, 1 is btn_lingqu and 2 is btn_close; the same array is handed to
    /// Select.
    /// </summary>
    private GameObject[] btnArrays;
    private VipItemUI itemUI;
	// Use this for initialization
	void Start ()
    {
        InIt();
        InItEvent();
        UIManager._instance.Select.VipBtnArrays = btnArrays;
	}
	
	// Update is called once per frame
	void Update ()
    {
	    if (UIManager._instance.NowUIType == UIType.Vip)
        {
            Click();
        }
	}
    void InIt()
    {
        btnArrays = new GameObject[3];
        btnArrays[0] = transform.Find("btn_open").gameObject;
        btnArrays[1] = transform.Find("btn_lingqu").gameObject;
        btnArrays[2] = transform.Find("btn_close").gameObject;
        // The buy and lingqu handlers call into this component, so VipItemUI must sit on the same
        // GameObject.
        itemUI = GetComponent<VipItemUI>();
    }

    void InItEvent()
    {
        UIEventListener.Get(btnArrays[0]).onClick = ClickBuy;
        UIEventListener.Get(btnArrays[1]).onClick = ClickLingqu;
        UIEventListener.Get(btnArrays[2]).onClick = ClickClose;
    }

    void Click()
    {
        for (int i = 0; i < btnArrays.Length; i++)
        {
            // Every button is checked; if two shared the selector's position, the later one's
            // handler would be the one left on "click".
            if (UIManager._instance.SelectObj.transform.position == btnArrays[i].transform.position)
            {
                UIManager._instance.SelectObj.transform.Find("click").GetComponent<UIEventListener>().onClick =
                    btnArrays[i].GetComponent<UIEventListener>().onClick;
            }
        }
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            ClickClose(gameObject);
        }
    }
    void ClickBuy(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            itemUI.ClickBuy();
        }
    }
    void ClickLingqu(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            itemUI.ClickLingQu();
        }
    }
    void ClickClose(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            // Only a toVipMenu of 0 leaves the panel: it returns to GongNeng, restores btn_num
            // from toVipNum and hides the panel. For any other value the click only resets the
            // timer.
            switch (UIManager._instance.toVipMenu)
            {
                case 0:
                    UIManager._instance.NowUIType = UIType.GongNeng;
                    UISelect.btn_num = UIManager._instance.toVipNum;
                    UIManager._instance.ShowVip(false);
                    break;
                case 1:
                    break;
                default:
                    break;
            }
        }
    }
}
