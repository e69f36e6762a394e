/*
 * Drives the gift pack screen: it wires the buy and close buttons and passes them to the shared
 * selector. Each frame while this screen is current, it copies the highlighted button's handler
 * onto the selector's click child. Buying is handed off to LiBaoItemUI on the same GameObject.
 */
using UnityEngine;

public class LiBaoMenu : MonoBehaviour {
    GameObject[] btnArrays;
    private LiBaoItemUI itemUI;
	void Start () {
        InIt();
        InItEvent();
        UIManager._instance.Select.LibaoBtnArrays = btnArrays;
    }

    void Update() {
        if (UIManager._instance.NowUIType == UIType.LiBao) {
            Click();
        }
    }
    //初始化
    private void InIt() {
        btnArrays = new GameObject[2];
        btnArrays[0] = transform.Find("blackBg/btn_buy").gameObject;
        btnArrays[1] = transform.Find("blackBg/btn_close").gameObject;
        itemUI = GetComponent<LiBaoItemUI>();
    }
    //事件监听初始化
    private void InItEvent() {
        UIEventListener.Get(btnArrays[0]).onClick = ClickLiBao1;
        UIEventListener.Get(btnArrays[1]).onClick = ClickClose;
    }
    private void Click() {
        for (int i = 0; i < btnArrays.Length; i++) {
            // A button counts as highlighted only when its world position exactly equals
            // SelectObj's.
            if (UIManager._instance.SelectObj.transform.position == btnArrays[i].transform.position) {
                UIManager._instance.SelectObj.transform.Find("click").GetComponent<UIEventListener>().onClick = btnArrays[i].GetComponent<UIEventListener>().onClick;
            }
        }
        if (Input.GetKeyUp(KeyCode.Escape)) {
            ClickClose(this.gameObject);
        }
    }
    //购买礼包
    private void ClickLiBao1(GameObject go) {
        // Both handlers ignore calls until Select.JiShiTime reaches 0.5 and then reset it to 0,
        // which spaces out repeated presses.
        if (UIManager._instance.Select.JiShiTime >= 0.5f) {
            UIManager._instance.Select.JiShiTime = 0;
            itemUI.ClickBuy1();
        }
    }
    //关闭
    private void ClickClose(GameObject go) {
        if (UIManager._instance.Select.JiShiTime >= 0.5f) {
            UIManager._instance.Select.JiShiTime = 0;
            // Closing returns control to the GongNeng screen and restores the selection index kept
            // in toLiBaoNum.
            UIManager._instance.NowUIType = UIType.GongNeng;
            UISelect.btn_num = UIManager._instance.toLiBaoNum;
            UIManager._instance.ShowLiBao(false);
        }
    }
}
